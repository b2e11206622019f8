/*
 * Gathers every component of type T under a singleton's hierarchy into a list on Awake, drops them
 * again on OnDestroy, and finds entries by name, logging an error and returning default when
 * nothing matches.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Base
{
    public class SceneObjectsCollection<T> : MonoSingleton<SceneObjectsCollection<T>>
    {
        public List<T> Objects
        {
            get;
            private set;
        }

        public virtual string objectType => "object";

        private string noObjectsFoundError => "Error while requesting {0} {1} - no {0}s found on scene!";
        private string objectNotFoundError => "Error while requesting {0} {1} - not found!";

        public override void Awake()
        {
            base.Awake();

            if (Objects == null)
                Objects = new List<T>(100);

            // GetComponentsInChildren is called without includeInactive, so only components on
            // active objects are collected.
            var objects = GetComponentsInChildren<T>();
            if (objects.Length == 0)
                return;

            Objects.AddRange(objects);
        }

        public override void OnDestroy()
        {
            base.OnDestroy();

            if (Objects == null || Objects.Count == 0)
                return;

            // Removes only the components currently found under this object; anything added to
            // Objects by other code stays in the list.
            var objects = GetComponentsInChildren<T>();
            if (objects.Length == 0)
                return;

            foreach (var item in objects)
            {
                Objects.Remove(item);
            }
        }

        /// <summary>
        /// Linear search returning the first match; the error messages fill {0} with objectType and
        /// {1} with the requested name.
        /// </summary>
        public T FindObject(string name, bool useCustomSearch = false)
        {
            if (Objects == null)
            {
                Debug.LogError(string.Format(noObjectsFoundError, objectType, name));
                return default;
            }

            for (int i = 0; i < Objects.Count; i++)
            {
                if (CompareObject(i, name, useCustomSearch))
                {
                    return Objects[i];
                }
            }

            Debug.LogError(string.Format(objectNotFoundError, objectType, name));
            return default;
        }

        /// <summary>
        /// The base compare ignores useCustomSearch and matches the Unity object's name exactly, so
        /// T needs to be a UnityEngine.Object; subclasses can override it.
        /// </summary>
        protected virtual bool CompareObject(int index, string name, bool useCustomSearch = false)
        {
            return (Objects[index] as UnityEngine.Object).name == name;
        }
    }

    public class SceneCollidersCollection : SceneObjectsCollection<Collider>
    {
        public override string objectType => "Collider";
    }
}
