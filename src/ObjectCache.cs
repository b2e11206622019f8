/*
 * A registry that maps a component type to the cache holding its instances, plus static query
 * helpers that forward to that cache. At startup and on each scene load, the registry is emptied
 * and refilled from the scene's ObjectCacheConfig. Each config entry names an item type and a
 * generic cache type; the cache is built by reflection and loaded with every object of the item
 * type in the scene, inactive ones included. Queries for a type with no matching cache return
 * false.
 */
using System;
using System.Collections.Generic;

using UnityEngine;
using UnityEngine.SceneManagement;

namespace Base {
    public class ObjectCache : Singleton<ObjectCache> {
        private readonly Dictionary<Type, IObjectCache> cacheList;

        public ObjectCache() {
            cacheList = new Dictionary<Type, IObjectCache>();
            // The sceneLoaded subscription lasts until the finalizer removes it.
            SceneManager.sceneLoaded += OnSceneLoaded;
        }

        ~ObjectCache() {
            SceneManager.sceneLoaded -= OnSceneLoaded;
        }

        /// <summary>
        /// Runs once at startup to load the first scene's config, since sceneLoaded may not fire
        /// for that scene. It may also have fired, when the cache was first used while the scene
        /// loaded, so the caches are dropped first, as on a scene load.
        /// </summary>
        [RuntimeInitializeOnLoadMethod]
        private static void InitialiseOnLoad() {
            Instance.cacheList.Clear();
            var sceneConfig = GameObject.FindObjectOfType<ObjectCacheConfig>();
            Instance.LoadConfig(sceneConfig);
        }

        private void OnSceneLoaded(Scene _, LoadSceneMode __) {
            cacheList.Clear();
            var sceneConfig = GameObject.FindObjectOfType<ObjectCacheConfig>();
            LoadConfig(sceneConfig);
        }

        private void LoadConfig(ObjectCacheConfig sceneConfig) {
            // A scene without a config leaves the registry empty.
            if (!sceneConfig) {
                return;
            }

            foreach (var item in sceneConfig.config.items) {
                RegisterInternal(item.ItemType, item.CacheType);
            }
        }

        public static void Register(string typeName, string cacheTypeName) {
            Instance.RegisterInternal(typeName, cacheTypeName);
        }

        public static void Register<T>(IObjectCache<T> cache) where T : Component {
            // Dictionary.Add throws if the type already has a cache, so each type can be
            // registered once until the next scene load clears the registry.
            Instance.cacheList.Add(typeof(T), cache);
        }

        private void RegisterInternal(string typeName, string cacheTypeName) {
            // Both names go through Type.GetType, so they must resolve from this assembly or be
            // assembly-qualified. The cache type must be an open generic with one parameter, which
            // is closed over the item type.
            var type = Type.GetType(typeName);
            var cacheType = Type.GetType(cacheTypeName).MakeGenericType(type);
            // Activator.CreateInstance needs a public parameterless constructor on the closed
            // cache type.
            var cache = (IObjectCache)Activator.CreateInstance(cacheType);
            // Passing true includes inactive objects.
            var preloaded = GameObject.FindObjectsOfType(type, true);
            cache.Load(preloaded);
            cacheList.Add(type, cache);
        }

        #region query
        public static bool QueryName<T>(string name, out T result) where T : UnityEngine.Object {
            // result is set first so that it is defined when no cache is found.
            result = default;
            return TryGetTypeCache(out IObjectCache<T> typeCache) && typeCache.QueryName(name, out result);
        }

        public static bool QueryClosest<T>(Vector3 location, out T result) where T : UnityEngine.Object {
            result = default;
            return TryGetTypeCache(out IObjectCache<T> typeCache) && typeCache.QueryClosest(location, out result);
        }

        public static bool QueryKNearest<T>(Vector3 location, int count, List<T> result) where T : UnityEngine.Object {
            return TryGetTypeCache(out IObjectCache<T> typeCache) && typeCache.QueryKNearest(location, count, result);
        }

        public static bool QueryRadius<T>(Vector3 location, float radius, List<T> result) where T : UnityEngine.Object {
            return TryGetTypeCache(out IObjectCache<T> typeCache) && typeCache.QueryRadius(location, radius, result);
        }

        public static bool QueryBounds<T>(Bounds bounds, List<T> result) where T : UnityEngine.Object {
            return TryGetTypeCache(out IObjectCache<T> typeCache) && typeCache.QueryBounds(bounds, result);
        }
        #endregion

        private void Update() {
            foreach (var cache in cacheList.Values) {
                cache.Update();
            }
        }

        public static bool TryGetTypeCache<T>(out IObjectCache<T> objectCache) where T : UnityEngine.Object {
            if (Instance.cacheList.TryGetValue(typeof(T), out IObjectCache cache)) {
                // A cache stored under T that does not implement IObjectCache<T> is treated as
                // absent.
                objectCache = cache is IObjectCache<T> iObjectCache ? iObjectCache : null;
            } else {
                objectCache = null;
            }
            return objectCache != null;
        }

        public class Builder {
            public void CreateStaticFromScene<T>() where T : UnityEngine.Component {
                T[] preloaded = GameObject.FindObjectsOfType<T>(true);
                var cacheAccess = new StaticComponentCache<T>();
                cacheAccess.Load(preloaded);
            }
        }
    }

    public static class ObjectCacheBuilder {
        /// <summary>
        /// Returns a name-keyed cache of every T in the scene, inactive ones included; the cache is
        /// not registered with ObjectCache.
        /// </summary>
        public static IObjectCache<T> CreateStaticFromScene<T>() where T : Component {
            T[] preloaded = GameObject.FindObjectsOfType<T>(true);
            var cacheAccess = new StaticComponentCache<T>();
            cacheAccess.Load(preloaded);

            return cacheAccess;
        }
    }
}
