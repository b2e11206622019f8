/*
 * Lazily loads a ScriptableObject asset from the Singletons folder in Resources, named after the
 * type's short name. The first access caches the asset statically and calls Initialize once.
 */
using UnityEngine;

namespace Base
{
    public class ScriptableSingleton<T> : ScriptableObject where T : ScriptableSingleton<T>
    {
        static T _instance;

        public static T Instance
        {
            get
            {
                EnsureInstanceExists();
                return _instance;
            }
        }

        private static void EnsureInstanceExists()
        {
            if (_instance != null)
            {
                return;
            }

            var typeName = typeof(T).ToString();
            int index;
            // Strips the namespace. For example, Base.RandomFacesConfig becomes RandomFacesConfig,
            // which is loaded from Singletons/RandomFacesConfig.
            while ((index = typeName.IndexOf('.')) >= 0)
            {
                typeName = typeName.Substring(index + 1);
            }

            _instance = Resources.Load("Singletons/" + typeName, typeof(T)) as T;
            // An asset of that type must exist at the path; a failed load leaves _instance null,
            // and this call then throws.
            _instance.Initialize();
        }

        protected virtual void Initialize()
        {
        }
    }
}
