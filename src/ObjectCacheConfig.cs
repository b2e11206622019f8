/*
 * A scene component listing, as type name strings, which item types ObjectCache caches and which
 * generic cache type holds each one.
 */
using System;

using UnityEngine;

namespace Base {
    public class ObjectCacheConfig : MonoBehaviour {
        public Config config;

        [Serializable]
        public class Config {
            public ConfigItem[] items;
        }

        [Serializable]
        public struct ConfigItem {
            public string ItemType;
            public string CacheType;
        }
    }
}
