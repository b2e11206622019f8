/*
 * Static math helpers used on their own rather than as a pipeline: subset building over pooled
 * lists, line intersection on the XZ plane, vector closeness tests, ring placement of numbered
 * spawn points, base-64 text round trips over one shared alphabet, number-to-text formatting, a
 * Tribonacci term and a unit cubic Bezier. Only the pooled-list helper touches outside state,
 * through the generic object pool.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Base
{
    public static class MathUtility
    {
        /// <summary>
        /// Appends to result every subset of items whose size matches some entry of permCount, in
        /// bitmask order. For items [a, b, c] and permCount [2], masks 3, 5 and 6 survive, giving
        /// [a, b], [a, c], [b, c]. Earlier entries of result are kept, and the removal indices are
        /// absolute positions in it.
        /// </summary>
        public static List<List<T>> Permutate<T>(this List<T> items, List<List<T>> result, int[] permCount)
        {
            if (items == null || items.Count == 0)
                return result;

            int[] map = new int[items.Count];
            int bit = 1;
            for (int i = 0; i < map.Length; i++)
            {
                map[i] = bit;
                bit *= 2;
            }

            List<int> delete = ObjectPool.GetFromGenericPool<List<int>>();
            // The count must stay below 31 for the mask count to fit in an int.
            int subsetCount = 1 << items.Count; //2 ^ items.Count;
            for (int i = 0; i < subsetCount; i++)
            {
                result.Add(ObjectPool.GetFromGenericPool<List<T>>());
                for (int j = 0; j < map.Length; j++)
                {
                    if ((map[j] & i) > 0)
                        result[^1].Add(items[j]);
                }

                bool isDeletable = true;
                for (int j = 0; j < permCount.Length; j++)
                {
                    if (result[^1].Count == permCount[j])
                        isDeletable = false;
                }

                if (isDeletable)
                    delete.Add(result.Count - 1);
            }

            // Removing from the highest index down keeps the lower recorded indices pointing at
            // the same lists.
            for (int i = delete.Count - 1; i >= 0; i--)
                result.RemoveAt(delete[i]);

            ObjectPool.ReturnToGenericPool(delete);

            return result;
        }

        /// <summary>
        /// Writes each line as A·x + B·z = C and solves the pair by Cramer's rule, ignoring y. For
        /// p1 (0,0)→(2,0) and p2 (1,-1)→(1,1) in x,z, delta is 4 and the output is (1, 0, 0). Both
        /// squared distances to each segment's ends (1 and 1) are below its squared length (4), so
        /// the result is true.
        /// </summary>
        public static bool GetPointIntersect3DFlat(Vector3 p1start, Vector3 p1end, Vector3 p2start, Vector3 p2end, out Vector3 output, bool linesAreSegments = true)
        {
            float A1 = p1end.z - p1start.z;
            float B1 = p1start.x - p1end.x;
            float C1 = A1 * p1start.x + B1 * p1start.z;

            float A2 = p2end.z - p2start.z;
            float B2 = p2start.x - p2end.x;
            float C2 = A2 * p2start.x + B2 * p2start.z;

            float delta = A1 * B2 - A2 * B1;
            if (delta == 0) // Parallel lines
            {
                output = default;
                return false;
            }

            float X = (B2 * C1 - B1 * C2) / delta;
            float Z = (A1 * C2 - A2 * C1) / delta;

            // The parameters are copies, so flattening them only affects the distance check below.
            p1start.y = p1end.y = p2start.y = p2end.y = 0;
            output = new Vector3(X, 0, Z);

            if (!linesAreSegments)
                return true;

            float p1Mag = (p1end - p1start).sqrMagnitude;
            float p2Mag = (p2end - p2start).sqrMagnitude;

            float dist1 = (p1start - output).sqrMagnitude;
            float dist2 = (p1end - output).sqrMagnitude;
            float dist3 = (p2start - output).sqrMagnitude;
            float dist4 = (p2end - output).sqrMagnitude;

            // The point already lies on both lines, so being strictly nearer than the segment
            // length to both ends means it is strictly inside. A point exactly on an endpoint
            // returns false.
            return dist1 < p1Mag && dist2 < p1Mag && dist3 < p2Mag && dist4 < p2Mag;
        }

        /// <summary>
        /// The threshold is compared against the squared distance, so the default 0.03 allows a
        /// distance of about 0.17.
        /// </summary>
        public static bool IsSameAs(this Vector3 v1, Vector3 v2, float referenceSqrMagnitude = 0.03f)
        {
            return (v2 - v1).sqrMagnitude < referenceSqrMagnitude;
        }

        public static bool IsApproximately(this Vector3 v1, Vector3 v2)
        {
            return Mathf.Approximately(v1.x, v2.x) && Mathf.Approximately(v1.y, v2.y) && Mathf.Approximately(v1.z, v2.z);
        }

        public static bool IsSameAsFlat(this Vector3 v1, Vector3 v2)
        {
            v1.y = v2.y = 0f;
            return IsSameAs(v1, v2, 0.03f);
        }

        private static readonly string Digits64 = "0123456789abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZ#%";
        public static int CountDigits(int value)
        {
            if (value == 0)
                return 0;

            if (value < 0)
                value *= -1;

            int result = 0;
            while (value > 0)
            {
                value /= 10;
                result++;
            }

            return result;
        }
        /// <summary>
        /// Id 0 sits at the middle. Ring k holds k * firstRowSize evenly spaced slots at radius
        /// spawnRadius * k. With firstRowSize 5, ids 1–5 fill ring 1 and id 7 becomes slot 1 of
        /// ring 2, at twice the radius and an angle of 2π/10.
        /// </summary>
        public static Vector3 GetSemiRandomPositionAround(Vector3 middlePoint, float spawnRadius, int id, int firstRowSize = 5)
        {
            if (id == 0)
                return middlePoint;

            id--;
            int currentRow = 0;
            int currentRowIndex = 1;
            while (currentRow == 0)
            {
                int currentRowMaxSize = currentRowIndex * firstRowSize;
                if (id < currentRowMaxSize)
                {
                    currentRow = currentRowIndex;
                    break;
                }
                else
                {
                    id = id - currentRowMaxSize;
                    currentRowIndex++;
                }
            }

            float dist = spawnRadius * currentRow;
            float radian = id * Mathf.PI * 2 / (currentRow * firstRowSize);
            Vector3 position = middlePoint + new Vector3(Mathf.Cos(radian), 0, Mathf.Sin(radian)) * dist;

            return position;
        }


        /// <summary>
        /// Builds the text by prepending remainders, with each character's index in Digits64 as its
        /// value. For example, 100 gives 36 ('A') and then 1, so the result is "1A".
        /// </summary>
        public static string ConvertToDigit64(int value)
        {
            string resultString = "";
            int quotient = value;

            while (quotient > 0)
            {
                resultString = Digits64[quotient % 64].ToString() + resultString;
                quotient /= 64;
            }

            return resultString;
        }

        /// <summary>
        /// Reads from the last character with rising powers of 64, so "1A" gives 36 + 1·64 = 100,
        /// the inverse of ConvertToDigit64.
        /// </summary>
        public static int ConvertFromDigit64(string digit64)
        {
            int result = 0;

            for (int i = 0; i < digit64.Length; i++)
            {
                char digitChar = digit64[digit64.Length - i - 1];
                int digit = Digits64.IndexOf(digitChar);
                digit = digit * (int)Mathf.Pow(64, i);
                result += digit;
            }

            return result;
        }

        public static string NumberToText(float number)
        {
            // The separator follows the current culture, so the same number can read "2.05" or
            // "2,05".
            string decimalSeparator = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            // A negative number is written as its size after a minus sign; one that truncates to
            // zero is written as "0".
            if (number <= -0.01f)
                return "-" + NumberToText(-number);

            // Truncates to two decimals without rounding: 2.057 gives "2.05". The decimal keeps
            // the float's shown digits, so 2.05 is not read as 2.0499.
            int integer = (int)number;
            int real = (int)(100 * ((decimal)number - integer));

            string numberText;
            // The fraction keeps two digits or none: 2.5 gives "2.50", while 2.004 gives "2".
            if (real == 0)
                numberText = integer.ToString();
            else if (real < 10)
                numberText = integer.ToString() + decimalSeparator + "0" + real.ToString(); // 2.05
            else
                numberText = integer.ToString() + decimalSeparator + real.ToString();

            return numberText;
        }

        /// <summary>
        /// The sequence starts 0, 0, 1 for n = 0, 1, 2, and each later term sums the previous
        /// three: n = 5 gives 4. For negative n the loop is skipped and 0 is returned.
        /// </summary>
        public static int GetTribonacciNumber(int n)
        {
            if (n == 0 || n == 1)
                return 0;
            if (n == 2)
                return 1;

            int f0 = 0;
            int f1 = 0;
            int f2 = 1;

            int result = 0;
            for (int i = 3; i <= n; i++)
            {
                result = f0 + f1 + f2;

                f0 = f1;
                f1 = f2;
                f2 = result;
            }

            return result;
        }

        /// <summary>
        /// Uses fixed endpoints (0,0) and (1,1), with the tangent values as the two inner control
        /// points. The result is the curve point at parameter t, not y for a given x. At t = 0.5
        /// the weights are 0.125, 0.375, 0.375 and 0.125.
        /// </summary>
        public static Vector2 CubeBezier(float t, float xTangent1, float yTangent1, float xTangent2, float yTangent2)
        {
            t = Mathf.Clamp01(t);

            float oneMinusT = 1f - t;
            Vector2 p0 = Vector2.zero;
            Vector2 p1 = new Vector2(xTangent1, yTangent1);
            Vector2 p2 = new Vector2(xTangent2, yTangent2);
            Vector2 p3 = Vector2.one;

            return oneMinusT * oneMinusT * oneMinusT * p0 +
              3f * oneMinusT * oneMinusT * t * p1 +
                  3f * oneMinusT * t * t * p2 +
                           t * t * t * p3;
        }
    }
}
