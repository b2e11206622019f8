/*
 * A cache of components keyed by GameObject name, with no spatial index. Each spatial query walks
 * every entry and compares squared distances to the live transforms, so positions are always
 * current and Update has nothing to do.
 */
using System;
using System.Collections.Generic;

using UnityEngine;

namespace Base {
    public class StaticComponentCache<T> : IObjectCache<T> where T : Component {
        /// <summary>
        /// Names are the keys, so objects that share a name keep only one entry.
        /// </summary>
        private readonly Dictionary<string, T> cache;

        public StaticComponentCache() {
            cache = new Dictionary<string, T>();
        }

        #region query
        public bool QueryName(string name, out T result) {
            // This is an exact, case-sensitive match on the name.
            return cache.TryGetValue(name, out result);
        }

        public bool QueryClosest(Vector3 location, out T result) {
            // Comparing squared distances gives the same order as true distances without a square
            // root.
            var distance = float.MaxValue;
            result = default;

            foreach (var item in cache.Values) {
                var itemDist = (location - item.transform.position).sqrMagnitude;
                if (itemDist < distance) {
                    result = item;
                    distance = itemDist;
                }
            }

            // An empty cache leaves result null and returns false.
            return result != null;
        }

        public bool QueryKNearest(Vector3 location, int count, List<T> result) {
            var tempList = ObjectPool.GetFromGenericPool<LinkedList<T>>();

            // sort into list
            foreach (var item in cache.Values) {
                // This is an insertion sort into a linked list: nodes closer than the new item are
                // skipped, and the item goes before the first farther one, so the list ends
                // nearest first. For example, squared distances 4, then 1, then 9 end up ordered
                // 1, 4, 9.
                if (tempList.Count == 0) {
                    tempList.AddFirst(item);
                    continue;
                }

                var itemDist = (item.transform.position - location).sqrMagnitude;
                var current = tempList.First;
                while (current != null && IsInsideRadius(itemDist, location, current.Value)) {
                    current = current.Next;
                }

                if (current == null) {
                    tempList.AddLast(item);
                } else {
                    tempList.AddBefore(current, item);
                }
            }

            //select k
            var node = tempList.First;
            // At most count nodes are taken, fewer if the cache is smaller, and they are appended
            // to the caller's list.
            for (int i = 0; i < count && i < tempList.Count; i++) {
                result.Add(node.Value);
                node = node.Next;
            }

            // A LinkedList is not cleared by the generic pool, so it is emptied before going back.
            tempList.Clear();
            ObjectPool.ReturnToGenericPool(tempList);
            return result.Count > 0;
        }

        private bool IsInsideRadius(float radiusSqr, Vector3 location, T item) {
            return (location - item.transform.position).sqrMagnitude < radiusSqr;
        }

        public bool QueryRadius(Vector3 location, float radius, List<T> result) {
            // Both sides are squared, so radius 3 becomes 9 and an item at squared distance 8
            // counts as inside.
            float radiusSqr = radius * radius;
            foreach (var item in cache.Values) {
                if (IsInsideRadius(radiusSqr, location, item)) {
                    result.Add(item);
                }
            }

            return result.Count > 0;
        }

        public bool QueryBounds(Bounds bounds, List<T> result) {
            foreach (var item in cache.Values) {
                if (bounds.Contains(item.transform.position)) {
                    result.Add(item);
                }
            }

            return result.Count > 0;
        }
        #endregion

        #region cache controls
        public void Add(T item) {
            // Add throws on a name already present, whereas LoadSingle overwrites it.
            cache.Add(item.name, item);
        }

        public void Remove(T item) {
            // Removal is by name, so it drops whichever entry holds that name.
            cache.Remove(item.name);
        }

        public void Clear() {
            cache.Clear();
        }

        public void Load(IEnumerable<UnityEngine.Object> items) {
            foreach (var item in items) {
                LoadSingle(item);
            }
        }

        public void LoadSingle(UnityEngine.Object item) {
            // The cast throws if the object is not a T, and a later object with the same name
            // replaces an earlier one.
            cache[item.name] = (T)item;
        }
        #endregion

        // ReSharper disable once Unity.RedundantEventFunction
        public void Update() {
        }
    }
}
