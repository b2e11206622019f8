/*
 * Pools of reusable game objects: idle objects sit on a stack, deactivated under the pool's own
 * holder object, and handed-out ones are tracked in a list. GetFromPool pops an idle object, or
 * grows the pool by one through the subclass AddToPool when none is idle, then detaches and
 * activates it; returning reverses these steps. The two subclasses differ only in how a new object
 * is made, either a bare object given a set of component types or a copy of a prefab. Destroy
 * tears down the holder and every object the pool knows, idle or taken.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace Base
{
    abstract class PoolInstance
    {
        protected string _name;
        protected Stack<PoolableObject> _objects;
        protected List<PoolableObject> _takenObjects;
        protected Transform _poolParent;
        protected Action<PoolableObject> _customBehaviour;

        public PoolInstance(string name, Transform parent, int initialCapacity, 
            Action<PoolableObject> customBehaviour)
        {
            _name = name;
            _objects = new Stack<PoolableObject>(initialCapacity);
            _takenObjects = new List<PoolableObject>(initialCapacity);
            // Each pool gets its own holder, named after the pool and placed under the shared
            // parent; idle objects live beneath it.
            _poolParent = new GameObject(name).transform;
            _poolParent.transform.SetParent(parent);
            _customBehaviour = customBehaviour;
        }

        public void Destroy()
        {
            _customBehaviour = null;

            if (_poolParent == null)
            {
                Debug.LogError("Disposing " + _name + " pool without parent! Was it created when changing scenes?");
            }

            if (_poolParent)
            {
                MonoBehaviour.Destroy(_poolParent.gameObject);
            }

            while (_objects.Count > 0)
            {
                PoolableObject obj = _objects.Pop();
                obj.Dispose();
                MonoBehaviour.Destroy(obj.Parent);
            }

            for(int i=0 ; i<_takenObjects.Count; i++)
            {
                _takenObjects[i].Dispose();
                MonoBehaviour.Destroy(_takenObjects[i].Parent);
            }
        }

        public PoolableObject GetFromPool()
        {
            if (_objects.Count == 0)
            {
                // The base AddToPool does nothing, so the pool grows here only through a subclass
                // override.
                AddToPool();
            }

            PoolableObject obj = _objects.Pop();
            obj.Taken = true;
            _takenObjects.Add(obj);
            // Moved to the scene root so the object in use is no longer a child of the pool's
            // holder.
            obj.Parent.transform.SetParent(null);
            obj.Parent.SetActive(true);
            return obj;
        }
        public void ReturnToPool(PoolableObject obj, int takenListIndex = -1)
        {
            ReturnSingle(obj);

            // -1 means the caller did not know the position, so the taken list is searched;
            // callers that know it pass it to skip the search.
            if (takenListIndex == -1)
            {
                for (int i = 0; i < _takenObjects.Count; i++)
                {
                    if(_takenObjects[i] == obj)
                    {
                        takenListIndex = i;
                        break;
                    }
                }
            }

            // The bounds check keeps an object missing from the taken list, or a stale index, from
            // removing anything.
            if(takenListIndex > -1 && takenListIndex < _takenObjects.Count)
                _takenObjects.RemoveAt(takenListIndex);
        }
        public void ReturnToPool(GameObject obj)
        {
            for (int i = 0; i < _takenObjects.Count; i++)
            {
                if (_takenObjects[i].Parent == obj)
                {
                    ReturnToPool(_takenObjects[i], i);
                    return;
                }
            }
        }
        public void ReturnAll()
        {
            // Walks backwards so RemoveAt only shifts items already handled.
            for (int i = _takenObjects.Count - 1; i >= 0; i--) 
            {
                ReturnSingle(_takenObjects[i]);
                _takenObjects.RemoveAt(i);
            }
        }
        private void ReturnSingle(PoolableObject poolable)
        {
            // A destroyed game object compares equal to null in Unity, so such an entry is skipped
            // and never pushed back.
            if (poolable.Parent == null)
            {
                return;
            }

            // Refusing objects not marked taken keeps one object from being pushed onto the idle
            // stack twice.
            if (!poolable.Taken)
            {
                Debug.LogError(poolable.PoolName + " is being returned to the pool while in the pool!");
                return;
            }

            _objects.Push(poolable);
            poolable.Parent.name = poolable.PoolName;
            poolable.Parent.transform.SetParent(_poolParent.transform);
            poolable.Parent.transform.Reset();
            poolable.Taken = false;
            poolable.Parent.SetActive(false);
        }

        protected virtual void AddToPool() { }
        protected void AddPoolableObject(PoolableObject poolable)
        {
            if(_customBehaviour != null)
                _customBehaviour(poolable);

            poolable.Parent.name = ObjectPool.GetPID() + "_" + _poolParent.name;

            // Marked taken first because ReturnSingle rejects objects that are not; that call then
            // stacks, parents and deactivates the new object.
            poolable.Taken = true;
            ReturnSingle(poolable);
        }
    }




    /// <summary>
    /// Unity Object pool
    /// </summary>
    class GenericPoolInstance : PoolInstance
    {
        private Type[] _components;

        public GenericPoolInstance(string name, Transform parent, Type[] components, 
            int initialCapacity, Action<PoolableObject> customBehaviour = null) : 
            base(name, parent, initialCapacity, customBehaviour)
        {
            _name = name;
            _components = components;

            // Fills the pool to initialCapacity up front, using the stack and holder the base
            // constructor has already created.
            for (int i = 0; i < initialCapacity; i++)
            {
                AddToPool();
            }
        }

        protected override void AddToPool()
        {
            base.AddToPool();

            GameObject obj = new GameObject(_name);

            AddPoolableObject(new PoolableObject(_name, obj, _components));
        }
    }




    /// <summary>
    /// Pool for prefabs
    /// </summary>
    class PrefabPoolInstance : PoolInstance
    {
        GameObject _prefab;

        public PrefabPoolInstance(string name, Transform parent,
            GameObject prefab, int initialCapacity, Action<PoolableObject> customBehaviour = null) : 
            base(name, parent, initialCapacity, customBehaviour)
        {
            // Assigned before the loop because each AddToPool call instantiates _prefab.
            _prefab = prefab;

            for (int i = 0; i < initialCapacity; i++)
            {
                AddToPool();
            }
        }

        protected override void AddToPool()
        {
            base.AddToPool();

            GameObject obj = MonoBehaviour.Instantiate(_prefab);

            obj.name = ObjectPool.GetPID() + "_" + obj.name.Replace(" (Clone)", "");

            AddPoolableObject(new PoolableObject(_name, obj));
        }
    }
}
