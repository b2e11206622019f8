/*
 * Helpers for string arrays: an emptiness test and an element-by-element comparison.
 */
using UnityEngine;

namespace Base
{
    public static class StringExtensions
    {
        public static bool IsNullOrEmpty(this string[] array)
        {
            if (array == null)
            {
                return true;
            }
            if (array.Length == 0)
            {
                return true;
            }
            // An array whose first element is null or empty also counts as empty, whatever
            // follows.
            return array.Length > 0 && string.IsNullOrEmpty(array[0]);
        }
        public static bool Equals(this string[] array, string[] another)
        {
            // Both arrays must be non-null; at equal lengths every element is compared with
            // ordinal string equality.
            if (array.Length != another.Length)
            {
                return false;
            }
            bool equals = true;
            for (int i = 0; i < array.Length; i++)
            {
                if (array[i] != another[i])
                {
                    equals = false;
                }
            }
            return equals;
        }
    }
}
