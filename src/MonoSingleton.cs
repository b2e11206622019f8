/*
 * Base for scene components that keep one static instance per concrete type. Awake registers the
 * instance and OnDestroy clears it. A second copy logs an error and stays unregistered.
 */
using UnityEngine;

namespace Base
{
    public abstract class MonoSingleton<T> : MonoBehaviour where T : MonoSingleton<T>
    {
        static T _instance;

        public static T Instance
        {
            get { return _instance; }
            protected set { _instance = value; }
        }

        public static bool Exists => _instance != null;

        public virtual void Awake()
        {
            // Subclasses that override Awake must call base.Awake, or they never register.
            if (_instance != null)
            {
                Debug.LogError(string.Format("Singleton {0} already initialized!", typeof(T)), this);
                return;
            }

            _instance = this as T;
        }

        public virtual void OnDestroy()
        {
            // Only the registered instance clears the slot, so destroying a rejected duplicate
            // leaves the original in place.
            if (_instance == this)
            {
                _instance = null;
            }
        }
    }
}
