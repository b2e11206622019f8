/*
 * Singleton asset that wraps a serialized string array with read access.
 */
using UnityEngine;

namespace Base
{
    public abstract class StringArrayHolder<T> : ScriptableSingleton<T> where T : StringArrayHolder<T>
    {
        [SerializeField]
        protected string[] _array;
        
        public string[] GetArray()
        {
            return _array;
        }

        public int GetCount()
        {
            return _array.Length;
        }

        public string GetValue(int index)
        {
            // An index out of range returns an empty string instead of throwing. GetArray, by
            // contrast, returns the serialized array itself, not a copy.
            if (index < 0 || index >= _array.Length)
            {
                return "";
            }
            return _array[index];
        }
    }
}
