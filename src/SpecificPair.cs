/*
 * Defines string-keyed pairs: a generic abstract base holding a public key and value, and
 * subclasses marked Serializable that each fix the value type. SpecificPairUtility converts arrays
 * of these pairs to and from dictionaries.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Base
{
    public abstract class StringTPair<T>
    {
        public string key;
        public T value;

        public StringTPair( string key, T value )
        {
            this.key = key;
            this.value = value;
        }

        /// <summary>
        /// Copies the key and value from a dictionary entry. The subclasses expose only the
        /// two-argument constructor.
        /// </summary>
        public StringTPair( KeyValuePair<string, T> kvp )
        {
            this.key = kvp.Key;
            this.value = kvp.Value;
        }

        /// <summary>
        /// Joins key and value with a space. For example, key "hp" with value 5 gives "hp 5", and a
        /// null value gives "hp ".
        /// </summary>
        public override string ToString()
        {
            return string.Format( "{0} {1}", key, value );
        }
    }

    [System.Serializable]
    public class StringStringPair : StringTPair<string>
    {
        public StringStringPair( string key, string value ) : base( key, value ) { }
    }

    /// <summary>
    /// Object resolves to UnityEngine.Object, because this file imports UnityEngine and not System.
    /// </summary>
    [System.Serializable]
    public class StringObjectPair : StringTPair<Object>
    {
        public StringObjectPair( string key, Object value ) : base( key, value ) { }
    }

    [System.Serializable]
    public class StringIntPair : StringTPair<int>
    {
        public StringIntPair( string key, int value ) : base( key, value ) { }
    }

    [System.Serializable]
    public class StringFloatPair : StringTPair<float>
    {
        public StringFloatPair( string key, float value ) : base( key, value ) { }
    }

    [System.Serializable]
    public class StringDoublePair : StringTPair<double>
    {
        public StringDoublePair( string key, double value ) : base( key, value ) { }
    }

    [System.Serializable]
    public class StringVectorPair : StringTPair<Vector3>
    {
        public StringVectorPair( string key, Vector3 value ) : base( key, value ) { }
    }

    [System.Serializable]
    public class StringColorPair : StringTPair<Color>
    {
        public StringColorPair( string key, Color value ) : base( key, value ) { }
    }

    [System.Serializable]
    public class StringTexturePair : StringTPair<Texture>
    {
        public StringTexturePair( string key, Texture value ) : base( key, value ) { }
    }
}
