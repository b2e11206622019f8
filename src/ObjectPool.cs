using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace Base
{
    /// <summary>
    /// Keeps named pools of GameObjects plus per-type stacks of plain objects. The shared raycast
    /// and overlap buffers hold 1000 entries, so queries that fill them drop any further hits.
    /// </summary>
    public class ObjectPool : Singleton<ObjectPool>
    {
        public static RaycastHit[] hitsPool = new RaycastHit[1000];
        public static Collider[] overlapPool = new Collider[1000];

        private static int _pid;
        private Dictionary<string, PoolInstance> _pools;
        private Transform _poolsParent;
        private Dictionary<Type, Stack<object>> _genericPool;

        /// <summary>
        /// Subscribes to scene events: every pre-pool request rebuilds the preloaded pools, and
        /// every load start destroys all pools.
        /// </summary>
        public ObjectPool() 
        {
            _pid = 0;
            _pools = new Dictionary<string, PoolInstance>(10);
            _genericPool = new Dictionary<Type, Stack<object>>(10);

            Events.Scene.OnPrePoolRequest += OnPrePoolRequest;
            Events.Scene.OnLoadStart += ClearPools;
        }
        ~ObjectPool()
        {
            Events.Scene.OnPrePoolRequest -= OnPrePoolRequest;
            Events.Scene.OnLoadStart -= ClearPools;
        }

        //HANDLERS
        private static void CreateInitialPools()
        {
            // Only configs flagged initializeAtStart are built here. The others are built lazily
            // by GetFromPool on their first request.
            List<ObjectPoolConfigInstance> configs = ObjectPoolConfig.Instance.GetInstancesToInitializeAtStart();
            
            for(int i=0; i<configs.Count; i++)
            {
                ObjectPoolConfigInstance config = configs[i];
                Transform poolParent = Instance.GetPoolCategoryParent(config.name);
                // Indexer assignment replaces any pool already registered under that name without
                // destroying it.
                Instance._pools[config.name] = new PrefabPoolInstance(config.name, poolParent, config.prefab, 
                    config.initialCount);
            }
        }        
        /// <summary>
        /// Clears first so preloading starts from an empty table and a fresh PID counter.
        /// </summary>
        private void OnPrePoolRequest()
        {
            ClearPools();
            CreateInitialPools();
        }

        /// <summary>
        /// Post-increment, so the first call after a clear returns 0, then 1, and so on. Used as a
        /// name prefix for pooled objects.
        /// </summary>
        public static int GetPID()
        {
            return _pid++;
        }
        /// <summary>
        /// A duplicate name only logs a warning and keeps the existing pool, so the new components
        /// and capacity are ignored.
        /// </summary>
        public static void CreatePool(string name, Type[] components, int capacity = 20, 
            Action<PoolableObject> customBehaviour = null)
        {
            if (Instance._pools.ContainsKey(name))
            {
                Debug.LogWarning("Trying to create pool with name " + name + " that already exists!");
                return;
            }

            Transform parent = Instance.GetPoolCategoryParent(name);
            Instance._pools[name] = new GenericPoolInstance(name, parent, components, capacity, customBehaviour);
        }
        public static void CreatePool(string name, GameObject prefab, int capacity = 20,
            Action<PoolableObject> customBehaviour = null)
        {
            if (Instance._pools.ContainsKey(name))
            {
                Debug.LogWarning("Trying to create pool with name " + name + " that already exists!");
                return;
            }

            Transform parent = Instance.GetPoolCategoryParent(name);
            Instance._pools[name] = new PrefabPoolInstance(name, parent, prefab, capacity, customBehaviour);
        }
        /// <summary>
        /// Destroys every pool, including objects handed out and not returned, then resets the PID
        /// counter to 0.
        /// </summary>
        public static void ClearPools()
        {
            foreach (var pair in Instance._pools)
            {
                pair.Value.Destroy();
            }

            Instance._pools.Clear();
            _pid = 0;
        }
        /// <summary>
        /// Throws KeyNotFoundException if no pool has this name.
        /// </summary>
        public static void DestroyPool(string name)
        {
            Instance._pools[name].Destroy();
            Instance._pools.Remove(name);
        }

        /// <summary>
        /// Every category shares one root object named "Pools". The pool name is not used. The root
        /// is recreated if it was destroyed.
        /// </summary>
        private Transform GetPoolCategoryParent(string poolName)
        {
            if (!_poolsParent)
            {
                _poolsParent = new GameObject("Pools").transform;
            }

            return _poolsParent;
        }

        /// <summary>
        /// Gets an object from the pool.
        /// </summary>
        /// <param name="name">name of the pool to get from</param>
        /// <returns>returns PoolableObject reference to object from pool</returns>
        public static PoolableObject GetFromPool(string name)
        {
            PoolInstance pool = null;
            if(Instance._pools.TryGetValue(name, out pool))
            {
                return pool.GetFromPool();
            }

            // For an unknown name, falls back to the config asset and creates the pool with its
            // initialCount. Returns null when no config matches.
            ObjectPoolConfigInstance config = ObjectPoolConfig.Instance.GetConfigWithName(name);
            if (config == null)
            {
                Debug.LogError("Can't find a pool named " + name);
                return null;
            }

            Transform poolParent = Instance.GetPoolCategoryParent(name);
            PrefabPoolInstance newPool =
                new PrefabPoolInstance(name, poolParent, config.prefab, config.initialCount);

            Debug.Log("<color=red>Created new pool: </color>" + name);

            Instance._pools[name] = newPool;
            return newPool.GetFromPool();
        }

        /// <summary>
        /// Returns object to its pool.
        /// </summary>
        /// <param name="autoPoolable">returning object</param>
        public static void ReturnToPool(IAutoPoolable autoPoolable)
        {
            ReturnToPool(autoPoolable.Poolable);
        }

        /// <summary>
        /// Returns an object to its pool.
        /// </summary>
        /// <param name="obj">returning object</param>
        public static void ReturnToPool(PoolableObject obj)
        {
            // Silently ignores null objects, objects whose pool no longer exists, and calls while
            // no pools exist, for example during teardown.
            if(obj == null)
            {
                return;
            }

            if(_instance == null || _instance._pools.Count == 0)
            {
                return;
            }

            PoolInstance pool = null;
            if (Instance._pools.TryGetValue(obj.PoolName, out pool))
            {
                pool.ReturnToPool(obj);
            }
        }

        /// <summary>
        /// Returns an object to its pool.
        /// </summary>
        /// <param name="name">name of the pool the object is in</param>
        /// <param name="obj">returning object</param>
        public static void ReturnToPool(string name, GameObject obj)
        {
            // Unlike the PoolableObject overload, an unknown name with other pools present throws
            // KeyNotFoundException.
            if (_instance == null || _instance._pools.Count == 0)
            {
                return;
            }

            Instance._pools[name].ReturnToPool(obj); 
        }

        /// <summary>
        /// Returns all objects to pool by pool name.
        /// </summary>
        /// <param name="name">name of the pool to return objects from</param>
        public static void ReturnAllToPool(string name)
        {
            // Throws KeyNotFoundException for an unknown name when other pools exist.
            if (_instance == null || _instance._pools.Count == 0)
            {
                return;
            }

            Instance._pools[name].ReturnAll();
        }

        //GENERIC POOL

        /// <summary>
        /// Get object from a generic pool. 
        /// </summary>
        /// <typeparam name="T">type of the object to get</typeparam>
        /// <param name="t">type of the object to get</param>
        /// <returns>returns object of type T</returns>
        public static T GetFromGenericPool<T>(out T t) where T : class, new()
        {
            t = GetFromGenericPool<T>();
            return t;
        }

        /// <summary>
        /// Get object from a generic pool. 
        /// </summary>
        /// <typeparam name="T">type of the object to get</typeparam>
        /// <returns>returns object of type T</returns>
        public static T GetFromGenericPool<T>() where T : class, new()
        {
            Stack<object> pool = EnsureGenericPoolExists<T>();

            T t;
            if (pool.Count > 0)
            {
                t = pool.Pop() as T;
            }
            else
            {
                t = new T();
            }

            return t;
        }

        /// <summary>
        /// Returns an object to its generic pool.
        /// </summary>
        /// <typeparam name="T">type of the object to return</typeparam>
        /// <param name="obj">object to return</param>
        public static void ReturnToGenericPool<T>(T obj)
        {
            // Lists and dictionaries are cleared so a reused instance comes back empty. Other
            // types keep their state.
            EnsureGenericPoolExists<T>().Push(obj);

            if (obj is IList)
            {
                (obj as IList).Clear();
                return;
            }

            if(obj is IDictionary)
            {
                (obj as IDictionary).Clear();
            }
        }

        /// <summary>
        /// Returns a stack to its generic pool.
        /// </summary>
        /// <typeparam name="T">type of the stack to return</typeparam>
        /// <param name="stack">stack object to return</param>
        public static void ReturnToGenericPool<T>(Stack<T> stack)
        {
            // Clears the stack, then pools it under the key Stack<T>, matching what
            // GetFromGenericPool<Stack<T>> looks up.
            stack.Clear();
            ReturnToGenericPool<Stack<T>>(stack);
        }

        /// <summary>
        /// Returns a HashSet to its generic pool.
        /// </summary>
        /// <typeparam name="T">type of the HashSet to return</typeparam>
        /// <param name="hashSet">HashSet object to return</param>
        public static void ReturnToGenericPool<T>(HashSet<T> hashSet)
        {
            hashSet.Clear();
            ReturnToGenericPool<HashSet<T>>(hashSet);
        }

        /// <summary>
        /// Pools are keyed by the exact static type T, so an object returned as a base type is not
        /// found when requesting the derived type.
        /// </summary>
        private static Stack<object> EnsureGenericPoolExists<T>()
        {
            Stack<object> pool;
            if (!Instance._genericPool.TryGetValue(typeof(T), out pool))
            {
                pool = new Stack<object>(10);
                Instance._genericPool[typeof(T)] = pool;
            }

            return pool;
        }
    }
}
