using System;
using System.Runtime.InteropServices;
using System.Text;
using UnityEngine;

namespace Base
{
    /// <summary>
    /// Both fields share offset 0, so the float's IEEE 754 bits are read as an int without any
    /// numeric conversion.
    /// </summary>
    [StructLayout(LayoutKind.Explicit)]
    public struct FloatIntUnion
    {
        [FieldOffset(0)]    private float fFloat;
        [FieldOffset(0)]    private int iInt;

        public static int Convert(float inFloat)
        {
            FloatIntUnion trick = new FloatIntUnion();
            trick.fFloat = inFloat;
            return trick.iInt;
        }

        public static float Convert(int inInt)
        {
            FloatIntUnion trick = new FloatIntUnion();
            trick.iInt = inInt;
            return trick.fFloat;
        }
    }

    public class SerializationHelper
    {
        public static string SerializeFloat(float value)
        {
            //Custom float-limiting serialization
            //Reason: changing Unity localization for ToString() was causing errors in the file
            var beforeComa = (int) value;
            // Four fraction digits, truncated. There is no zero padding here, so 0.05 becomes
            // "0.500", which DeserializeFloat reads back as 0.05 because it always divides by
            // 10000.
            var afterComa = (int) ((value - beforeComa) * 10000);

            return $"{beforeComa}.{afterComa}";
        }

        public static float DeserializeFloat(string value)
        {
            //Custom float-limiting deserialization
            //Reason: changing Unity localization for ToString() was causing errors in the file
            var dot = value.IndexOf('.');

            // A value without a dot gives an IndexOf of -1, and Substring then throws.
            int.TryParse(value.Substring(0, dot), out var whole);
            int.TryParse(value.Substring(dot + 1), out var after);

            // This fixed divisor only matches SerializeFloat's padding-free format.
            return whole + (after / 10000f);
        }
        
        public static void FloatToBytes(float value, byte[] array, int arrayStartIndex)
        {
            int intValue = FloatIntUnion.Convert(value);
            Int32ToBytes(intValue, array, arrayStartIndex);
        }
        
        /// <summary>
        /// arrayEndIndex is the last of the four bytes; reading runs backwards.
        /// </summary>
        public static float BytesToFloat(byte[] array, int arrayEndIndex)
        {
            int intValue = BytesToInt32(array, arrayEndIndex);
            return FloatIntUnion.Convert(intValue);
        }
        
        /// <summary>
        /// Converts <paramref name="value"/> into bytes and puts it to specified <paramref name="array"/> at given <paramref name="arrayStartIndex"/>.
        /// </summary>
        public static void Int32ToBytes(int value, byte[] array, int arrayStartIndex)
        {
            int shiftCount = 0;

            for (int i = arrayStartIndex; i < arrayStartIndex + 4; i++)
            {
                // Little-endian: the lowest byte is written first. For example, 0x01020304 becomes
                // 04 03 02 01.
                array[i] = (byte)((value >> (shiftCount * 8)) & byte.MaxValue);
                shiftCount ++;
            }
        }
        
        /// <summary>
        /// Reads 4 bytes from given <paramref name="array"/> starting from <paramref name="arrayEndIndex"/> and backwards.
        /// </summary>
        public static int BytesToInt32(byte[] array, int arrayEndIndex)
        {
            int result = 0;
            
            // Reads from the highest address down, rebuilding the little-endian value that
            // Int32ToBytes wrote.
            for (int i = arrayEndIndex; i > arrayEndIndex - 4; i--)
            {
                result = (result << 8) + array[i];
            }

            return result;
        }

        /// <summary>
        /// Converts <paramref name="value"/> into bytes and puts it to specified <paramref name="array"/> at given <paramref name="arrayStartIndex"/>.
        /// </summary>
        public static void Vector3ToBytes(Vector3 value, byte[] array, int arrayStartIndex)
        {
            int xInt = FloatIntUnion.Convert(value.x);
            // The write order is x, y, z at offsets 0, 4 and 8.
            int yInt = FloatIntUnion.Convert(value.y);
            int zInt = FloatIntUnion.Convert(value.z);

            Int32ToBytes(xInt, array, arrayStartIndex);
            Int32ToBytes(yInt, array, arrayStartIndex + 4);
            Int32ToBytes(zInt, array, arrayStartIndex + 8);
        }
        
        /// <summary>
        /// Reads 4 bytes from given <paramref name="array"/> starting from <paramref name="arrayEndIndex"/> and backwards.
        /// </summary>
        public static Vector3 BytesToVector3(byte[] array, int arrayEndIndex)
        {
            // Reads the last block first: z, then y, then x.
            int zInt = BytesToInt32(array, arrayEndIndex);
            int yInt = BytesToInt32(array, arrayEndIndex - 4);
            int xInt = BytesToInt32(array, arrayEndIndex - 8);

            float z = FloatIntUnion.Convert(zInt);
            float y = FloatIntUnion.Convert(yInt);

            return new Vector3(
                FloatIntUnion.Convert(xInt),
                y,
                z
            );
        }
        
        /// <summary>
        /// Converts <paramref name="value"/> into bytes and puts it to specified <paramref name="array"/> at given <paramref name="arrayStartIndex"/>.
        /// </summary>
        public static void StringToBytesUTF16(string value, byte[] array, int arrayStartIndex, int charCount)
        {
            // Too long a string is logged and nothing is written. Shorter strings are padded with
            // '\0' up to charCount.
            if (value.Length > charCount)
            {
                Debug.Log($"ERROR, string: {value} length is greater than: {charCount}");
                return;
            }
            for (int i = 0; i < charCount; i++)
            {
                // Each char takes two bytes, low byte first.
                CharToBytesUTF16(i >= value.Length ? '\0' : value[i], array, arrayStartIndex + i*2);
            }
        }
        
        /// <summary>
        /// Reads <paramref name="charCount"/> UTF-16 values from given <paramref name="array"/> starting from <paramref name="arrayEndIndex"/> and backwards.
        /// </summary>
        public static string BytesToStringUTF16(byte[] array, int arrayEndIndex, int charCount)
        {
            StringBuilder result = new StringBuilder();
            
            for (int i = 0; i < charCount; i++)
            {
                // Chars are read from the end and inserted at the front, so the original order
                // comes back. Padding '\0' characters are kept.
                result.Insert(0, BytesToCharUTF16(array, arrayEndIndex - i * 2));
            }

            return result.ToString();
        }
        
        /// <summary>
        /// Converts UTF-16 character <paramref name="value"/> into 2 bytes and puts it to specified <paramref name="array"/> at given <paramref name="arrayStartIndex"/>.
        /// </summary>
        public static void CharToBytesUTF16(char value, byte[] array, int arrayStartIndex)
        {
            int shiftCount = 0;

            for (int i = arrayStartIndex; i < arrayStartIndex + 2; i++)
            {
                array[i] = (byte)((value >> (shiftCount * 8)) & byte.MaxValue);
                shiftCount ++;
            }
        }
        
        public static char BytesToCharUTF16(byte[] array, int arrayEndIndex)
        {
            char result = '\0';
            
            for (int i = arrayEndIndex; i > arrayEndIndex - 2; i--)
            {
                // The high byte is read first from arrayEndIndex, then the low byte.
                result = (char)((result << 8) + array[i]);
            }

            return result;
        }
    }
}
