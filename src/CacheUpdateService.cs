using System.Collections.Generic;

using UnityEngine;

namespace Base {
    /// <summary>
    /// Calls Update on every registered cache once per frame, and survives scene loads so
    /// registrations are kept.
    /// </summary>
    public class CacheUpdateService : MonoSingleton<CacheUpdateService> {
        public static void RegisterForUpdate(IObjectCache cache) {
            // Creates the host object on first registration, so callers never need one placed in
            // the scene.
            if (!Instance) {
                var go = new GameObject("__cacheService");
                go.AddComponent<CacheUpdateService>();
            }

            lock (Instance.container) {
                Instance.container.Add(cache);
            }
        }

        /// <summary>
        /// Does nothing when no instance exists, so it can run from finalizers after the service is
        /// gone. The container is locked, since a finalizer runs on its own thread while the frame
        /// loop walks the list.
        /// </summary>
        public static void CancelUpdate(IObjectCache cache) {
            if (Instance) {
                lock (Instance.container) {
                    Instance.container.Remove(cache);
                }
            }
        }

        private readonly List<IObjectCache> container = new();

        /// <summary>
        /// DontDestroyOnLoad keeps the container and its registrations alive across scene changes.
        /// </summary>
        public override void Awake() {
            base.Awake();
            DontDestroyOnLoad(gameObject);
        }

        private void Update() {
            lock (container) {
                foreach (var iObjectCache in container) {
                    iObjectCache.Update();
                }
            }
        }
    }
}
