/*
 * Represents a spline as a chain of cubic Bezier parts stored relative to transform.position, with
 * no rotation or scale applied. Each part precomputes a table of cumulative arc lengths, so
 * positions are addressed by distance along the curve. Spline methods walk the parts, subtracting
 * each length until the distance falls inside one, then hand the remainder to that part.
 */
using System;
using UnityEngine;

namespace Base
{
    public sealed class BezierSpline4Point : BezierSpline
    {
        [SerializeField, HideInInspector]
        private BezierPart[] parts;

        public override float GetTotalLength()
        {
            // The cache is used only in play mode; in the editor the sum is redone on each call,
            // and a zero total is never treated as cached.
            if (Application.isPlaying && _totalLength > 0)
            {
                return _totalLength;
            }
            _totalLength = 0f;
            for (int i = 0; i < parts.Length; i++)
            {
                _totalLength += parts[i].length;
            }
            return _totalLength;
        }

        /// <summary>
        /// Returns the end of the part containing distance, relative to transform.position;
        /// remainingDistance covers the rest of that part plus only the next one. With lengths 10,
        /// 20, 5 and distance 12, the walk lands 2 units into part 1 for progress 0.1, so remaining
        /// is 18 + 5 = 23 and finished stays false, as it is only set on the last part.
        /// </summary>
        public Vector4 GetNextPartEnd(float distance, out float remainingDistance, out bool finished)
        {
            for (int i = 0; i < parts.Length; i++)
            {
                if (distance <= parts[i].length)
                {
                    float progress = distance / parts[i].length;
                    remainingDistance = (1-progress) * parts[i].length;
                    if (i < parts.Length - 1)
                    {
                        remainingDistance += parts[i + 1].length;
                    }
                    finished = (i == parts.Length-1) && remainingDistance <= 0.01f;
                    return parts[i].end;
                }
                distance -= parts[i].length;
            }
            // Distances beyond the total length land here.
            remainingDistance = 0;
            finished = true;
            return parts[parts.Length - 1].end;
        }


        public override Vector3 GetPoint(float distance)
        {
            return transform.position + GetPointInner(distance);
        }


        /// <summary>
        /// Same walk without the transform offset; past the end it returns the last end point.
        /// Parts must be non-empty.
        /// </summary>
        public Vector3 GetPointInner(float distance)
        {
            for (int i = 0; i < parts.Length; i++)
            {
                if (distance <= parts[i].length)
                {
                    return parts[i].GetPoint(distance);
                }
                distance -= parts[i].length;
            }
            return parts[parts.Length - 1].end;
        }

        public override Vector3 GetStart()
        {
            return transform.position + (Vector3)parts[0].start;
        }

        public override Vector3 GetEnding()
        {
            return transform.position + (Vector3)parts[parts.Length - 1].end;
        }

        public override Vector3 FindClosestPoint(Vector3 reference, out float distance)
        {
            distance = 0;
            if (parts.Length == 0)
            {
                return transform.position;
            }

            // Coarse pass: pick the part whose t = 0.5 midpoint is nearest the reference.
            int index = 0;
            float sqrDistanceMin = Vector3.SqrMagnitude(reference - (parts[0].middle + transform.position));

            for (int i = 1; i < parts.Length; i++)
            {
                float dist = Vector3.SqrMagnitude(reference - (parts[i].middle + transform.position));
                if (dist < sqrDistanceMin)
                {
                    sqrDistanceMin = dist;
                    index = i;
                }
            }

            // Fine pass over that part only, e.g. a 30-unit part is sampled every 3 units and a
            // 2-unit part every 0.5; samples past its length resolve to its end point.
            float step = Mathf.Max(0.5f, parts[index].length / 10f);
            float sampleDistance = 0;
            Vector3 pointStart = transform.position + (Vector3)parts[index].GetPoint(0);
            Vector3 point = pointStart;
            float sqrDistance = (pointStart - reference).sqrMagnitude;

            Vector3 testing = point;
            float testingSqr = float.MaxValue;
            float pointDistance = 0;
            bool isPlus = false;

            while (sampleDistance <= parts[index].length)
            {
                // The distance is advanced before sampling, so the first sample taken is at one
                // step.
                var nextPoint = transform.position + (Vector3)parts[index].GetPoint(sampleDistance += step);

                float distSqr = (nextPoint - reference).sqrMagnitude;
                if (Mathf.Approximately(distSqr, sqrDistance))
                {
                    continue;
                }
                else if (sqrDistance > distSqr)
                {
                    // bad: sqrDistance, testing
                    // good: point, nextPoint

                    testing = point;
                    testingSqr = sqrDistance;
                    isPlus = false;

                    point = nextPoint;
                    sqrDistance = distSqr;
                    pointDistance = sampleDistance;
                }
                else if (testingSqr > distSqr)
                {
                    // bad: point, testing
                    // good: nextPoint, testing

                    testing = nextPoint;
                    testingSqr = distSqr;
                    isPlus = true;
                }
            }

            // Add the lengths of all earlier parts to turn the in-part distance into a spline
            // distance.
            distance += pointDistance;

            for (int i = 0; i < index; i++)
            {
                distance += parts[i].length;
            }

            // Project reference minus point onto the line from testing to point; when testing lies
            // after point (isPlus) that line faces backwards, so the sign is flipped.
            Vector3 along = (point - testing).normalized;
            float inc = Vector3.Dot((reference - point).normalized, along) * Mathf.Sqrt(sqrDistance);

            distance += (isPlus ? -1 : 1) * inc;

            return GetPoint(distance);
        }

        /// <summary>
        /// startTangent and endTangent serve directly as the two inner control points, not as
        /// offsets from the ends; passed as Vector4 their w is 0.
        /// </summary>
        [Serializable]
        public struct BezierPart
        {
            public Vector4 start;
            public Vector3 startTangent, endTangent;
            public Vector4 end;
            public float length => lengthLookup[LOOKUP_DENSITY - 1];

            private const int LOOKUP_DENSITY = 100;

            /// <summary>
            /// Entry k holds the length from t = 0 to t = (k + 1) / 100, so the last entry is the
            /// whole part and backs length.
            /// </summary>
            [SerializeField, HideInInspector]
            private float[] lengthLookup;

            [HideInInspector]
            public Vector3 middle;

            public BezierPart(Vector4 start, Vector3 startTangent, Vector3 endTangent, Vector4 end)
            {
                this.start = start;
                this.startTangent = startTangent;
                this.endTangent = endTangent;
                this.end = end;

                // Taken at parameter t = 0.5, which is not necessarily half the arc length.
                this.middle = GetPoint(start, startTangent, endTangent, end, 0.5f);

                Vector3 previous = start;
                this.lengthLookup = new float[LOOKUP_DENSITY];
                float total = 0;

                for (int i = 1; i <= LOOKUP_DENSITY; i++)
                {
                    var point = (Vector3)GetPoint(start, startTangent, endTangent, end, i / (float)LOOKUP_DENSITY);

                    total += Vector3.Distance(previous, point);
                    lengthLookup[i - 1] = total;
                    previous = point;
                }
            }

            /// <summary>
            /// Finds the table interval holding distance and lerps between the two curve points
            /// bounding it. Entries 12.0 at index 23 and 12.5 at index 24 with distance 12.25 give
            /// progress 0.5, halfway between t = 0.24 and t = 0.25. The Vector3 lerp leaves w at 0.
            /// </summary>
            public Vector4 GetPoint(float distance)
            {
                // Fallback when no entry exceeds distance: it pairs t = 0.99 with t = 1 at a
                // progress of at least 1, which the clamped lerp turns into the end point.
                int index = LOOKUP_DENSITY - 2;
                for (int i = 0; i < LOOKUP_DENSITY; i++)
                {
                    if (lengthLookup[i] > distance)
                    {
                        index = i - 1;
                        break;
                    }
                }
                // index is -1 when distance is below the first entry, so the interval starts at
                // length 0 and t = 0.
                float prev = index >= 0 ? lengthLookup[index] : 0;
                float progress = (distance - prev) / (lengthLookup[index + 1] - prev);

                var before = GetPoint(start, startTangent, endTangent, end, (index + 1) / (float)LOOKUP_DENSITY);
                var after = GetPoint(start, startTangent, endTangent, end, (index + 2) / (float)LOOKUP_DENSITY);

                return Vector3.Lerp(before, after, progress);
            }
            /// <summary>
            /// Cubic Bernstein form with t clamped to [0, 1]; all four components, w included, are
            /// blended.
            /// </summary>
            private static Vector4 GetPoint(Vector4 p1, Vector4 p2, Vector4 p3, Vector4 p4, float t)
            {
                t = Mathf.Clamp01(t);
                float omt = 1f - t;

                var first = omt * omt * omt * p1;
                var second = 3f * omt * omt * t * p2;
                var third = 3f * omt * t * t * p3;
                var fourth = t * t * t * p4;
                return first + second + third + fourth;
            }
        }
    }
}
