/*
 * A spatial cache of components of one type, backed by a KD tree over their positions. The items
 * list and the tree's points share indices, so the index results of each query map straight back
 * to items; every mutation rewrites points and rebuilds the tree to keep that true. An updateable
 * cache is registered with CacheUpdateService so Update refreshes positions each frame. The
 * finalizer deregisters it and returns the pooled list.
 */
using System.Collections.Generic;
using System.Linq;

using DataStructures.ViliWonka.KDTree;

using UnityEngine;

namespace Base {
    public class KDTreeCache<TComponent> : IObjectCache<TComponent> where TComponent : Component {
        private readonly KDTree tree;
        private readonly List<TComponent> items;
        private readonly KDQuery query;

        public KDTreeCache(bool updateable) {
            // The list comes from the generic pool and is returned in the finalizer, so it must
            // not be handed out to callers.
            items = ObjectPool.GetFromGenericPool<List<TComponent>>();
            tree = new KDTree(maxPointsPerLeafNode: 32);
            query = new KDQuery(2048);
            if (updateable) {
                CacheUpdateService.RegisterForUpdate(this);
            }
        }

        public KDTreeCache(TComponent item, bool updateable = false) : this(updateable) {
            LoadSingle(item);
            Rebuild();
        }

        public KDTreeCache(List<TComponent> objects, bool updateable = false) : this(updateable) {
            Load(objects);
            Rebuild();
        }

        ~KDTreeCache() {
            CacheUpdateService.CancelUpdate(this);
            ObjectPool.ReturnToGenericPool(items);
        }

        #region query
        public bool QueryName(string name, out TComponent result) {
            result = items.FirstOrDefault(item => name == item.name);
            // Unity's object-to-bool conversion makes a missing or destroyed match return false.
            return result;
        }

        public bool QueryClosest(Vector3 location, out TComponent result) {
            var cacheResult = ObjectPool.GetFromGenericPool<List<int>>();
            query.ClosestPoint(tree, location, cacheResult);
            // Only the first index is used; an empty result leaves the output at default and
            // returns false.
            result = cacheResult.Count > 0 ? items[cacheResult[0]] : default;
            ObjectPool.ReturnToGenericPool(cacheResult);
            return result;
        }

        public bool QueryKNearest(Vector3 location, int count, List<TComponent> result) {
            // With count at or above the item total, every item is appended in list order rather
            // than by distance.
            if (count >= items.Count) {
                // just return the whole list
                result.AddRange(items);
                return true;
            }

            var cacheResult = ObjectPool.GetFromGenericPool<List<int>>();
            query.KNearest(tree, location, count, cacheResult);
            // hitCount guards against the query returning fewer indices than were asked for.
            var hitCount = Mathf.Min(count, cacheResult.Count);
            for (int i = 0; i < hitCount; i++) {
                int index = cacheResult[i];
                result.Add(items[index]);
            }

            ObjectPool.ReturnToGenericPool(cacheResult);
            return result.Count > 0;
        }

        public bool QueryRadius(Vector3 location, float radius, List<TComponent> result) {
            var cacheResult = ObjectPool.GetFromGenericPool<List<int>>();
            query.Radius(tree, location, radius, cacheResult);
            // Hits are appended to the caller's list, which is not cleared first, and the return
            // value reflects that list's whole count.
            for (int i = 0; i < cacheResult.Count; i++) {
                int index = cacheResult[i];
                result.Add(items[index]);
            }

            ObjectPool.ReturnToGenericPool(cacheResult);
            return result.Count > 0;
        }

        public bool QueryBounds(Bounds bounds, List<TComponent> result) {
            var cacheResult = ObjectPool.GetFromGenericPool<List<int>>();
            // Interval takes the box's min and max corners, so the search is an axis-aligned box.
            query.Interval(tree, bounds.min, bounds.max, cacheResult);
            for (int i = 0; i < cacheResult.Count; i++) {
                int index = cacheResult[i];
                result.Add(items[index]);
            }

            ObjectPool.ReturnToGenericPool(cacheResult);
            return result.Count > 0;
        }
        #endregion

        #region cache controls
        public void Add(TComponent item) {
            items.Add(item);
            // SetCount sizes the point array to the list, the new point goes at the last index,
            // and the whole tree is rebuilt, so each Add costs a full rebuild.
            tree.SetCount(items.Count);
            tree.Points[items.Count-1] = item.transform.position;
            tree.Rebuild(-1);
        }

        public void Remove(TComponent item) {
            // An item not in the cache leaves it as it is.
            if (!items.Contains(item)) {
                return;
            }

            var count = items.Count;
            // Swap-remove: the last item moves into the removed slot, so order is not preserved.
            if (count > 1) {
                var itemIdx = items.IndexOf(item);
                items[itemIdx] = items[count-1];
                items.RemoveAt(count-1);
            } else {
                items.Clear();
            }

            tree.SetCount(items.Count);
            // Every remaining point is rewritten, since the swapped item now sits at a new index.
            for (int index = 0; index < items.Count; index++) {
                tree.Points[index] = items[index].transform.position;
            }

            tree.Rebuild(-1);
        }

        public void Clear() {
            items.Clear();
            // The tree is not rebuilt here; only its count is set to zero to match the empty list.
            tree.SetCount(0);
        }

        /// <summary>
        /// Object casts to TComponent, Component or GameObject; anything else is skipped silently,
        /// as is an object without the component.
        /// </summary>
        public void Load(IEnumerable<Object> items) {
            foreach (var item in items) {
                LoadSingle(item);
            }
        }

        /// <summary>
        /// Loading only fills the list; the tree sees new items after Rebuild or Update.
        /// </summary>
        public void LoadSingle(Object item) {
            switch (item) {
                case TComponent component:
                    items.Add(component);
                    break;
                case Component comp: {
                    var cachedComponent = comp.GetComponent<TComponent>();
                    if (cachedComponent) {
                        items.Add(cachedComponent);
                    }
                    break;
                }
                case GameObject go: {
                    var comp = go.GetComponent<TComponent>();
                    if (comp) {
                        items.Add(comp);
                    }
                    break;
                }
            }
        }

        public void Update() {
            // Positions are read from live transforms, so moved objects are found at their new
            // place after this runs.
            for (int index = 0; index < items.Count; index++) {
                tree.Points[index] = items[index].transform.position;
            }

            tree.Rebuild(-1);
        }

        public void Rebuild() {
            tree.Build(items);
        }
        #endregion
    }
}
