/*
 * Lazily created singleton that maps objects of one type to matching objects of another. All
 * access goes through static add, remove and lookup methods on the shared dictionary.
 */
using System.Collections.Generic;

namespace Base
{
    public abstract class ObjectsMatcher<T1, T2, T3> : Singleton<T3>
        where T3 : ObjectsMatcher<T1, T2, T3>, new()
        where T1 : class
        where T2 : class
    {
        Dictionary<T1, T2> _pairs;

        public ObjectsMatcher()
        {
            _pairs = new Dictionary<T1, T2>();
        }

        public static void AddPair(T1 obj, T2 match)
        {
            // Indexer assignment replaces any existing match for the same key instead of throwing
            // on a duplicate.
            Instance._pairs[obj] = match;
        }

        public static void RemovePair(T1 obj)
        {
            if (Instance._pairs.ContainsKey(obj))
            {
                Instance._pairs.Remove(obj);
            }
        }

        public static bool GetMatch(T1 obj, out T2 match)
        {
            // Returns false and a null match when no pair exists.
            return Instance._pairs.TryGetValue(obj, out match);
        }
    }
}
