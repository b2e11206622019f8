using UnityEngine;

namespace Base
{
    ///This script is ONLY for objects that require some return funcitonality and need PoolableObject as their component
    public class PoolableGameObject : MonoBehaviour, IAutoPoolable
    {
        public PoolableObject Poolable { get; private set; }
        public void AssignPoolable(PoolableObject poolable) { Poolable = poolable; }
    }

    
}
