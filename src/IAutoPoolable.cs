/*
 * Lets an object keep the PoolableObject assigned to it.
 */
using UnityEngine;

namespace Base
{
    public interface IAutoPoolable
    {
        PoolableObject Poolable { get; }
        void AssignPoolable(PoolableObject poolable);
    }
}
