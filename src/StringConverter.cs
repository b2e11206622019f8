/*
 * Converts between strings and ints, floats, Unity vectors, colors and animation curves for text
 * storage. Vector and color fields are separated by ';', and curve keyframes by '+'. A malformed
 * number parses as 0, and too few fields give a zero vector or white. ToType and FromGeneric
 * dispatch on type to the per-type methods. Float text goes through a culture that uses a dot
 * decimal separator, so it reads back the same whatever the machine's locale.
 */
using UnityEngine;
using FieldHospital;
using System;

namespace Base
{
    public static class StringConverter
    {
        private static System.Globalization.CultureInfo _floatWithDot;
        /// <summary>
        /// Built once, from the current culture at first access. It is cloned because the current
        /// culture object may be read-only, and setting its NumberFormat would then throw.
        /// </summary>
        private static System.Globalization.CultureInfo FloatWithDot
        {
            get
            {
                if (_floatWithDot == null)
                {
                    _floatWithDot = System.Globalization.CultureInfo.CurrentCulture.Clone() as System.Globalization.CultureInfo;
                    // Only the decimal separator is overridden; other number settings stay as they
                    // were in the culture that was cloned.
                    _floatWithDot.NumberFormat.NumberDecimalSeparator = ".";
                }
                return _floatWithDot;
            }
        }

        #region ToX
        public static int ToInt(string value)
        {
            int result = 0;
            // On failure TryParse sets result to 0, so text like "abc" or null yields 0 rather
            // than an exception.
            int.TryParse(value, out result);
            return result;
        }

        public static float ToFloat(string value)
        {
            float result = 0.0f;
            // NumberStyles.Float accepts a sign, a decimal point, an exponent and surrounding
            // spaces, but no thousands separators. So "1,5" fails here and becomes 0, which is why
            // the vector parsers turn commas into dots first.
            float.TryParse(value,
                   System.Globalization.NumberStyles.Float,
                   FloatWithDot,
                   out result);
            return result;
        }

        public static Vector2 ToVector2(string value)
        {
            var splitted = value.Split(';');
            if (splitted.Length < 2)
                return Vector2.zero;

            // Example: "1,5;2" splits into "1,5" and "2", the comma becomes a dot, and the result
            // is (1.5, 2). Any fields past the second are ignored.
            return new Vector2(ToFloat(splitted[0].Replace(",", ".")), ToFloat(splitted[1].Replace(",", ".")));
        }

        /// <summary>
        /// Same rule as the string overload; ToVector3 reuses it for input with fewer than three
        /// fields.
        /// </summary>
        public static Vector2 ToVector2(string[] parts)
        {
            if (parts.Length < 2)
                return Vector2.zero;

            return new Vector2(ToFloat(parts[0].Replace(",", ".")), ToFloat(parts[1].Replace(",", ".")));
        }

        public static Vector2Int ToVector2Int(string value)
        {
            var splitted = value.Split(';');
            if (splitted.Length < 2)
                return Vector2Int.zero;

            // Components are parsed as plain ints with no comma handling. For example, "3;-4"
            // gives (3, -4).
            return new Vector2Int(ToInt(splitted[0]), ToInt(splitted[1]));
        }

        public static Vector2Int ToVector2Int(string[] parts)
        {
            if (parts.Length < 2)
                return Vector2Int.zero;

            return new Vector2Int(ToInt(parts[0]), ToInt(parts[1]));
        }

        public static Vector3 ToVector3(string value)
        {
            var splitted = value.Split(';');
            // Two fields fall back to the Vector2 parse, and the result widens with z = 0, so
            // "1;2" gives (1, 2, 0). One field gives zero.
            if (splitted.Length < 3)
                return ToVector2(splitted);

            return new Vector3(ToFloat(splitted[0].Replace(",", ".")), ToFloat(splitted[1].Replace(",", ".")), ToFloat(splitted[2].Replace(",", ".")));
        }

        public static Vector3Int ToVector3Int(string value)
        {
            var splitted = value.Split(';');
            if (splitted.Length < 3)
                return Vector3Int.zero;

            return new Vector3Int(ToInt(splitted[0]), ToInt(splitted[1]), ToInt(splitted[2]));
        }

        public static System.Object ToType(string value, Type type)
        {
            // Checks run in this order, and each type maps to its own parser.
            if (type == typeof(int))
                return ToInt(value);
            if (type == typeof(float))
                return ToFloat(value);
            if (type == typeof(Vector2))
                return ToVector2(value);
            if (type == typeof(Vector2Int))
                return ToVector2Int(value);
            if (type == typeof(Vector3))
                return ToVector3(value);
            if (type == typeof(Vector3Int))
                return ToVector3Int(value);

            // Any other requested type gets the input string back unchanged.
            return value;
        }

        public static Color ToColor(string value)
        {
            var splitted = value.Split(';');
            // Fewer than four fields give white, not black.
            if (splitted.Length < 4)
                return Color.white;

            // Fields go straight to ToFloat with no comma replacement, so they need dot decimals.
            // FromColor writes them that way.
            return new Color(ToFloat(splitted[0]), ToFloat(splitted[1]), ToFloat(splitted[2]), ToFloat(splitted[3]));
        }

        public static AnimationCurve ToCurve(string value)
        {
            // Keyframes are joined by '+', each holding seven ';' fields: time, value, in and out
            // tangent, in and out weight, weighted mode. A '+' after an exponent's 'E' is part of
            // its number.
            var keys = Array.FindAll(System.Text.RegularExpressions.Regex.Split(value, @"(?<![Ee])\+"), key => key.Length > 0);
            // An empty string, or one made only of '+', gives an empty curve. This is what
            // FromCurve produces for a curve with no keys.
            if (keys.Length == 0)
                return new AnimationCurve();

            var keyframes = new Keyframe[keys.Length];
            for (int i = 0; i < keys.Length; i++)
            {
                var keyframeStr = keys[i].Split(new char[] { ';' }, System.StringSplitOptions.RemoveEmptyEntries);
                // A key with any other field count becomes a default Keyframe, so the array still
                // has one slot per '+'-separated part.
                if (keyframeStr.Length != 7)
                {
                    keyframes[i] = new Keyframe();
                    continue;
                }

                // The first six fields fill the Keyframe constructor in the same order FromCurve
                // writes them.
                keyframes[i] = new Keyframe(ToFloat(keyframeStr[0]), ToFloat(keyframeStr[1]), ToFloat(keyframeStr[2]), ToFloat(keyframeStr[3]), ToFloat(keyframeStr[4]), ToFloat(keyframeStr[5]));
                // Unlike the other fields, this one uses int.Parse, so a non-integer here throws
                // instead of defaulting to 0.
                keyframes[i].weightedMode = (WeightedMode)int.Parse(keyframeStr[6]);
            }

            return new AnimationCurve(keyframes);
        }
        #endregion

        #region FromX
        public static string FromFloat(float value)
        {
            // Example: 1.5f becomes "1.5" even where the locale normally writes "1,5", so ToFloat
            // reads it back directly.
            return value.ToString(FloatWithDot);
        }

        public static string FromVector2(Vector2 value)
        {
            // string.Format uses the current culture, so on a comma-decimal locale (1.5, 2)
            // becomes "1,5;2". ToVector2 turns those commas back into dots when parsing.
            return string.Format("{0};{1}", value.x, value.y);
        }

        public static string FromVector2Int(Vector2Int value)
        {
            return string.Format("{0};{1}", value.x, value.y);
        }

        public static string FromVector3(Vector3 value)
        {
            return string.Format("{0};{1};{2}", value.x, value.y, value.z);
        }

        public static string FromVector3Int(Vector3Int value)
        {
            return string.Format("{0};{1};{2}", value.x, value.y, value.z);
        }

        /// <summary>
        /// Mirrors ToType, so FromGeneric output fed to ToType with the same type rebuilds the
        /// value.
        /// </summary>
        public static string FromGeneric(object value)
        {
            var type = value.GetType();
            if (type == typeof(int))
                return ((int)value).ToString();
            if (type == typeof(float))
                return FromFloat((float)value);
            if (type == typeof(Vector2))
                return FromVector2((Vector2)value);
            if (type == typeof(Vector2Int))
                return FromVector2Int((Vector2Int)value);
            if (type == typeof(Vector3))
                return FromVector3((Vector3)value);
            if (type == typeof(Vector3Int))
                return FromVector3Int((Vector3Int)value);

            // Other types fall back to their own ToString.
            return value.ToString();
        }

        public static string FromColor(Color color)
        {
            // FromFloat keeps dot decimals, so ToColor can parse these fields without comma
            // handling.
            return string.Format("{0};{1};{2};{3}", FromFloat(color.r), FromFloat(color.g), FromFloat(color.b), FromFloat(color.a));
        }

        public static string FromCurve(AnimationCurve curve)
        {
            // Builds keys as time;value;inTangent;outTangent;inWeight;outWeight;mode. For example,
            // two keys give "k0+k1", and a curve with no keys gives "".
            var result = "";
            for (int i = 0; i < curve.length; i++)
            {
                Keyframe keyframe = curve[i];

                var strKeyframe = "";
                strKeyframe += FromFloat(keyframe.time) + ";";
                strKeyframe += FromFloat(keyframe.value) + ";";
                strKeyframe += FromFloat(keyframe.inTangent) + ";";
                strKeyframe += FromFloat(keyframe.outTangent) + ";";
                strKeyframe += FromFloat(keyframe.inWeight) + ";";
                strKeyframe += FromFloat(keyframe.outWeight) + ";";
                strKeyframe += ((int)keyframe.weightedMode).ToString();

                result += strKeyframe;
                // The '+' goes only between keys, so no empty trailing part reaches ToCurve.
                if (i < curve.length - 1)
                    result += "+";
            }
            return result;
        }
        #endregion
    }
}
