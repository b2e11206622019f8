/*
 * Converts between dictionaries and the pair arrays, with one overload per value type plus
 * float-to-double and double-to-float variants. FromDictionary sizes the array to the dictionary
 * count and fills it in the dictionary's enumeration order. ToDictionary copies entries by indexer
 * assignment, so a repeated key keeps its last value. Most ToDictionary overloads turn a null
 * array into an empty dictionary.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Base
{
    public static class SpecificPairUtility
    {
        #region Pair - Dictionary Conversions

        /// <summary>
        /// The dictionary must be non-null, because its Count is read first. The array order
        /// follows the dictionary's enumeration, not key order.
        /// </summary>
        public static StringStringPair[] FromDictionary( Dictionary<string, string> dictionary )
        {
            StringStringPair[] result = new StringStringPair[dictionary.Count];
            int index = 0;

            foreach ( var keyPair in dictionary )
            {
                result[index++] = new StringStringPair( keyPair.Key, keyPair.Value );
            }

            return result;
        }

        /// <summary>
        /// Indexer assignment instead of Add lets duplicates overwrite. For example, [("a","1"),
        /// ("a","2")] gives {a: "2"}. Every element must be non-null, because p.key is read.
        /// </summary>
        public static Dictionary<string, string> ToDictionary( StringStringPair[] pairs )
        {
            if ( pairs == null )
            {
                return new Dictionary<string, string>();
            }

            // The array length is an upper bound on the capacity needed, since duplicate keys
            // collapse into one entry.
            var result = new Dictionary<string, string>( pairs.Length );
            foreach ( var p in pairs )
            {
                result[p.key] = p.value;
            }

            return result;
        }

        /// <summary>
        /// Same conversion for int values. The dictionary must be non-null.
        /// </summary>
        public static StringIntPair[] FromDictionary( Dictionary<string, int> dictionary )
        {
            StringIntPair[] result = new StringIntPair[dictionary.Count];
            int index = 0;

            foreach ( var keyPair in dictionary )
            {
                result[index++] = new StringIntPair( keyPair.Key, keyPair.Value );
            }

            return result;
        }

        /// <summary>
        /// A null array gives an empty dictionary. With duplicate keys, the last value wins.
        /// </summary>
        public static Dictionary<string, int> ToDictionary( StringIntPair[] pairs )
        {
            if ( pairs == null )
            {
                return new Dictionary<string, int>();
            }

            var result = new Dictionary<string, int>( pairs.Length );
            foreach ( var p in pairs )
            {
                result[p.key] = p.value;
            }

            return result;
        }

        /// <summary>
        /// Same conversion for float values, with no change of precision.
        /// </summary>
        public static StringFloatPair[] FromDictionary( Dictionary<string, float> dictionary )
        {
            var result = new StringFloatPair[dictionary.Count];
            int index = 0;

            foreach ( var keyPair in dictionary )
            {
                result[index++] = new StringFloatPair( keyPair.Key, keyPair.Value );
            }

            return result;
        }

        /// <summary>
        /// Each float widens to double exactly. For example, 0.1f becomes 0.100000001490116..., not
        /// 0.1.
        /// </summary>
        public static StringDoublePair[] FromDictionaryFloatToDouble( Dictionary<string, float> dictionary )
        {
            var result = new StringDoublePair[dictionary.Count];
            int index = 0;

            foreach ( var keyPair in dictionary )
            {
                result[index++] = new StringDoublePair( keyPair.Key, keyPair.Value );
            }

            return result;
        }

        /// <summary>
        /// Float values come back unchanged. A null array gives an empty dictionary.
        /// </summary>
        public static Dictionary<string, float> ToDictionary( StringFloatPair[] pairs )
        {
            if ( pairs == null )
            {
                return new Dictionary<string, float>();
            }

            var result = new Dictionary<string, float>( pairs.Length );
            foreach ( var p in pairs )
            {
                result[p.key] = p.value;
            }

            return result;
        }

        /// <summary>
        /// The array must be non-null. The narrowing cast rounds to the nearest float: 0.1 becomes
        /// 0.1f, and a value beyond float range, such as 1e300, becomes infinity.
        /// </summary>
        public static Dictionary<string, float> ToDictionaryDoubleToFloat( StringDoublePair[] pairs )
        {
            var result = new Dictionary<string, float>( pairs.Length );
            foreach ( var p in pairs )
            {
                result[p.key] = (float)p.value;
            }

            return result;
        }

        /// <summary>
        /// Same conversion for double values. The dictionary must be non-null.
        /// </summary>
        public static StringDoublePair[] FromDictionary( Dictionary<string, double> dictionary )
        {
            var result = new StringDoublePair[dictionary.Count];
            int index = 0;

            foreach ( var keyPair in dictionary )
            {
                result[index++] = new StringDoublePair( keyPair.Key, keyPair.Value );
            }

            return result;
        }

        /// <summary>
        /// A null array gives an empty dictionary. With duplicate keys, the last value wins.
        /// </summary>
        public static Dictionary<string, double> ToDictionary( StringDoublePair[] pairs )
        {
            if ( pairs == null )
            {
                return new Dictionary<string, double>();
            }

            var result = new Dictionary<string, double>( pairs.Length );
            foreach ( var p in pairs )
            {
                result[p.key] = p.value;
            }

            return result;
        }

        /// <summary>
        /// Only references are copied. The pairs point at the same Unity objects as the dictionary.
        /// </summary>
        public static StringObjectPair[] FromDictionary( Dictionary<string, Object> dictionary )
        {
            StringObjectPair[] result = new StringObjectPair[dictionary.Count];
            int index = 0;

            foreach ( var keyPair in dictionary )
            {
                result[index++] = new StringObjectPair( keyPair.Key, keyPair.Value );
            }

            return result;
        }

        /// <summary>
        /// Values are copied by reference. A null array gives an empty dictionary.
        /// </summary>
        public static Dictionary<string, Object> ToDictionary( StringObjectPair[] pairs )
        {
            if ( pairs == null )
            {
                return new Dictionary<string, Object>();
            }

            var result = new Dictionary<string, Object>( pairs.Length );
            foreach ( var p in pairs )
            {
                result[p.key] = p.value;
            }

            return result;
        }

        /// <summary>
        /// Vector3 is a struct, so each pair holds its own copy of the vector.
        /// </summary>
        public static StringVectorPair[] FromDictionary( Dictionary<string, Vector3> dictionary )
        {
            var result = new StringVectorPair[dictionary.Count];
            int index = 0;

            foreach ( var keyPair in dictionary )
            {
                result[index++] = new StringVectorPair( keyPair.Key, keyPair.Value );
            }

            return result;
        }

        /// <summary>
        /// The array must be non-null, because its Length is read before any entry is copied.
        /// </summary>
        public static Dictionary<string, Vector3> ToDictionary( StringVectorPair[] pairs )
        {
            var result = new Dictionary<string, Vector3>( pairs.Length );
            foreach ( var p in pairs )
            {
                result[p.key] = p.value;
            }

            return result;
        }

        /// <summary>
        /// Color is a struct, so each pair holds its own copy.
        /// </summary>
        public static StringColorPair[] FromDictionary( Dictionary<string, Color> dictionary )
        {
            var result = new StringColorPair[dictionary.Count];
            int index = 0;

            foreach ( var keyPair in dictionary )
            {
                result[index++] = new StringColorPair( keyPair.Key, keyPair.Value );
            }

            return result;
        }

        /// <summary>
        /// A null array gives an empty dictionary. With duplicate keys, the last colour wins.
        /// </summary>
        public static Dictionary<string, Color> ToDictionary( StringColorPair[] pairs )
        {
            if ( pairs == null )
            {
                return new Dictionary<string, Color>();
            }

            var result = new Dictionary<string, Color>( pairs.Length );
            foreach ( var p in pairs )
            {
                result[p.key] = p.value;
            }

            return result;
        }

        /// <summary>
        /// Textures are shared by reference with the dictionary.
        /// </summary>
        public static StringTexturePair[] FromDictionary( Dictionary<string, Texture> dictionary )
        {
            var result = new StringTexturePair[dictionary.Count];
            int index = 0;

            foreach ( var keyPair in dictionary )
            {
                result[index++] = new StringTexturePair( keyPair.Key, keyPair.Value );
            }

            return result;
        }

        /// <summary>
        /// A null array gives an empty dictionary. With duplicate keys, the last texture wins.
        /// </summary>
        public static Dictionary<string, Texture> ToDictionary( StringTexturePair[] pairs )
        {
            if ( pairs == null )
            {
                return new Dictionary<string, Texture>();
            }

            var result = new Dictionary<string, Texture>( pairs.Length );
            foreach ( var p in pairs )
            {
                result[p.key] = p.value;
            }

            return result;
        }

        #endregion
    }
}
