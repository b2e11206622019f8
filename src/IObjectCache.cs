/*
 * A base cache of Unity objects that can be loaded, cleared and updated, and a typed layer that
 * adds lookups by name, nearest, k nearest, radius and bounds. Each query returns a bool and
 * writes its answer either to an out value or to a list the caller supplies.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Base
{
    public interface IObjectCache
    {
        void Clear();
        void Load(IEnumerable<UnityEngine.Object> items);
        void LoadSingle(UnityEngine.Object item);
        void Update();
    }

    public interface IObjectCache<T> : IObjectCache where T : UnityEngine.Object
    {
        bool QueryName(string name, out T result);
        bool QueryClosest(Vector3 location, out T result);
        bool QueryKNearest(Vector3 location, int count, List<T> result);
        bool QueryRadius(Vector3 location, float radius, List<T> result);
        bool QueryBounds(Bounds bounds, List<T> result);

        void Add(T item);
        void Remove(T item);
    }
}
