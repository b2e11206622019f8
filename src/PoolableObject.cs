using System;
using System.Collections.Generic;
using TMPro;
using UnityEngine;

namespace Base
{
    /// <summary>
    /// Wraps a pooled GameObject with a cache of its components keyed by concrete type. While
    /// taken, it also keeps its TMP texts in step with the current language.
    /// </summary>
    public class PoolableObject
    {
        string _myPoolName;
        bool _taken;
        GameObject _gameObject;
        Dictionary<Type, Component> _components;

        //FONT STUFF
        TMP_Text[] _texts;
        bool _fetchedTexts;

        public string PoolName { get { return _myPoolName; } }
        public GameObject Parent { get { return _gameObject; } }
        public bool Taken 
        { 
            get => _taken;
            // Always unsubscribes first, so setting true repeatedly never adds more than one
            // language handler.
            set
            {
                Events.Generic.OnLanguageChanged -= RefreshFonts;
                _taken = value;

                if (value == true)
                {
                    RefreshFonts();
                    Events.Generic.OnLanguageChanged += RefreshFonts;
                }
            }
        }
        public void Dispose()
        {
            Events.Generic.OnLanguageChanged -= RefreshFonts;
            if(_texts != null && _texts.Length > 0)
                FontsManager.ClearCachedFontData(_texts);
        }

        /// <summary>
        /// Adds each requested component type to the object. Components that implement
        /// IAutoPoolable get a back-reference to this wrapper.
        /// </summary>
        public PoolableObject(string poolName, GameObject gameObject, Type[] components)
        {
            _myPoolName = poolName;
            _gameObject = gameObject;

            _components = new Dictionary<Type, Component>(components.Length);
            for (int i = 0; i < components.Length; i++)
            {
                Component component = _gameObject.AddComponent(components[i]);
                _components[components[i]] = component;

                if(component is IAutoPoolable)
                {
                    (component as IAutoPoolable).AssignPoolable(this);
                }
            }
        }

        public PoolableObject(string poolName, GameObject parent)
        {
            _myPoolName = poolName;
            _gameObject = parent;

            // Caches every component on the root only, one per concrete type. A later component of
            // the same type overwrites an earlier one.
            Component[] rootComponents = parent.GetComponents(typeof(Component));

            _components = new Dictionary<Type, Component>(rootComponents.Length);
            for (int i = 0; i < rootComponents.Length; i++)
            {
                _components[rootComponents[i].GetType()] = rootComponents[i];

                if (rootComponents[i] is IAutoPoolable)
                {
                    (rootComponents[i] as IAutoPoolable).AssignPoolable(this);
                }
            }
        }

        /// <summary>
        /// Lookup order: exact type, then any cached type assignable to it, then a live search. The
        /// live search result is cached under the type only when found on the root, so the cache
        /// answers both lookups and a miss searches again.
        /// </summary>
        public Component GetComponent(Type type, bool alsoInChildren = false)
        {
            Component component = null;
            _components.TryGetValue(type, out component);

            if (component == null)
            {
                foreach(KeyValuePair<Type, Component> pair in _components)
                {
                    if(type.IsAssignableFrom(pair.Key))
                    {
                        return pair.Value;
                    }
                }
            }

            if (component == null)
            {
                //get component name and see if we have it
                string typeName = type.ToString();
                // Strips the namespace up to the last dot of the full type name, for example
                // "UnityEngine.UI.Image" becomes "Image", for a lookup by name.
                typeName = typeName.Substring(typeName.LastIndexOf('.') + 1);

                if (alsoInChildren)
                {
                    component = Parent.GetComponentInChildren(type, true);
                }
                else
                {
                    component = Parent.GetComponent(typeName);
                }

                // A null result or one from a child is not cached: a later children lookup must
                // still search, a root lookup must not get a child's component, and AddComponent
                // must still take the type.
                if (component != null && component.gameObject == Parent)
                {
                    _components[type] = component;
                }

                if (component is IAutoPoolable)
                {
                    (component as IAutoPoolable).AssignPoolable(this);
                }
            }

            return component;
        }

        public T GetComponent<T>() where T : Component
        {
            return GetComponent(typeof(T)) as T;
        }
        public T GetComponentInChildren<T>() where T : Component
        {
            return GetComponent(typeof(T), true) as T;
        }

        public void AddComponent(Component component)
        {
            Type componentType = component.GetType();
            if(_components.ContainsKey(componentType))
            {
                Debug.LogWarning(string.Format("Poolable {0} already has a component {1}.", Parent.name, component));
                return;
            }

            _components[componentType] = component;
        }
        public override string ToString()
        {
            string name = Parent.ToString();
            foreach(var pair in _components)
            {
                name += " " + pair.Key.ToString();
            }

            return name;
        }
        private void RefreshFonts()
        {
            // Texts are gathered once, including inactive ones. Text objects added later are not
            // refreshed.
            if (!_fetchedTexts)
            {
                _texts = Parent.GetComponentsInChildren<TMP_Text>(true);
                _fetchedTexts = true;
            }

            foreach (var text in _texts)
            {
                FontsManager.RefreshFonts(text);
            }
        }
    }
}
