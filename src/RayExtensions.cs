/*
 * Two ways to project a point onto a ray, both clamping points behind the origin to the origin
 * itself.
 */
using UnityEngine;

namespace Base
{
    public static class RayExtensions
    {
        public static Vector3 ClosestPointAlongRay(this Ray ray, Vector3 point, out float distance)
        {
            Vector3 A = ray.origin;
            Vector3 B = ray.origin + ray.direction;
            Vector3 AtoB = (B - A);

            // Ray keeps its direction normalized, so this dot product is a world distance; e.g.
            // origin at zero, direction +x and point (3, 4, 0) give 3 and (3, 0, 0).
            distance = Vector3.Dot(point - A, AtoB);
            distance = Mathf.Max(distance, 0);

            return ray.origin + (ray.direction * distance);
        }

        public static Vector3 ClosestPointAlongRay(this Ray ray, Vector3 point)
        {
            Vector3 AP = point - ray.origin;
            Vector3 AB = ray.direction * AP.magnitude;

            float ABAPproduct = Vector3.Dot(AP, AB);
            float lengthABSqr = Vector3.Dot(AB, AB);
            float distance = ABAPproduct / lengthABSqr;
            // A point at the origin gives 0 / 0, which is NaN.
            if (distance < 0 || float.IsNaN(distance))
            {
                distance = 0;
            }
            return distance * AB + ray.origin;
        }
    }
}
