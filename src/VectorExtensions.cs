/*
 * Distance helpers on Vector3: the flat variants drop the y axis to measure in the ground plane,
 * and IsCloserTo compares squared distances.
 */
using UnityEngine;

namespace Base
{
    public static class VectorExtensions
    {
        public static float FlatDistanceTo(this Vector3 source, Vector3 destination)
        {
            // The parameters are copies, so the caller's vectors keep their y.
            source.y = 0;
            destination.y = 0;
            return Vector3.Distance(source, destination);
        }
        public static float FlatSqrDistanceTo(this Vector3 source, Vector3 destination)
        {
            source.y = 0;
            destination.y = 0;
            Vector3 diff = source - destination;
            return diff.sqrMagnitude;
        }
        public static bool IsCloserTo(this Vector3 source, Vector3 firstTarget, Vector3 secondTarget)
        {
            // Strict comparison, so equal distances return false.
            return Vector3.SqrMagnitude(source - firstTarget) < Vector3.SqrMagnitude(source - secondTarget);
        }
    }
}
