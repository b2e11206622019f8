using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Base;
using System;
using System.Runtime.CompilerServices;

#if NOT_TEST
using FieldHospital;
#endif

namespace Base
{
    public class VectorUtility
    {
        private const float PARALLEL_DETERMINANT_THRESHOLD = 0.00001f;

        public static float InverseLerp(Vector3 a, Vector3 b, Vector3 value)
        {
            Vector3 AB = b - a;
            Vector3 AV = value - a;

            return Vector3.Dot(AV, AB) / Vector3.Dot(AB, AB);
        }

        public static Vector3 GetRandomPointOnCircle(Vector3 centrePoint, float radius)
        {
            Vector3 result = centrePoint;
            Vector2 insideCircle = UnityEngine.Random.insideUnitCircle.normalized * radius;
            result.x += insideCircle.x;
            result.z += insideCircle.y;
            return result;
        }

#region Lines

#region Infinite

        /// <summary>
        /// Достает ближайшую к точку на бесконечной линии. Линия задается 2 произвольными точками
        /// </summary>
        /// <param name="point">Точка</param>
        /// <param name="line_start">1я точка линии</param>
        /// <param name="line_end">2я точка линии</param>
        /// <returns>Точка на линии, ближайшая к <paramref name="point"/></returns>
        public static Vector3 GetClosestPointOnInfiniteLine(Vector3 point, Vector3 line_start, Vector3 line_end)
        {
            return line_start + Vector3.Project(point - line_start, line_end - line_start);
        }
#endregion

#region Finite

        /// <summary>
        /// Достает ближайшую к точке точку на конечном отрезке. Линия задается 2 точками
        /// </summary>
        /// <param name="point">Точка</param>
        /// <param name="line_start">1я точка линии</param>
        /// <param name="line_end">2я точка линии</param>
        /// <returns>Точка на линии, ближайшая к <paramref name="point"/>, но не выходящая за пределы отрезка</returns>
        public static Vector3 GetClosestPointOnFiniteLine(Vector3 point, Vector3 line_start, Vector3 line_end)
        {
            Vector3 line_direction = line_end - line_start;
            float line_length = line_direction.magnitude;
            line_direction.Normalize();
            float project_length = Mathf.Clamp(Vector3.Dot(point - line_start, line_direction), 0f, line_length);
            return line_start + line_direction * project_length;
        }
        #endregion

#region Segments

/// <summary>
/// Получение точки пересечения двух отрезков
/// </summary>
/// <param name="p1start">Начало первого отрезка</param>
/// <param name="p1end">Конец первого отрезка</param>
/// <param name="p2start">Начало второго отрезка</param>
/// <param name="p2end">Конец второго отрезка</param>
/// <param name="intersection">точка пересечения</param>
/// <returns>Пересекаются ли отрезки</returns>
public static bool IntersectLineSegments2D(Vector2 p1start, Vector2 p1end, Vector2 p2start, Vector2 p2end, out Vector2 intersection)
{
    Vector2 p = p1start;
    Vector2 r = p1end - p1start;
    Vector2 q = p2start;
    Vector2 s = p2end - p2start;

    Vector2 qmp = q - p;
    float rxs = CrossProduct2D(r, s);

    if (Approximately(rxs, 0f, PARALLEL_DETERMINANT_THRESHOLD))
    {
        if (Approximately(CrossProduct2D(qmp, r), 0f, PARALLEL_DETERMINANT_THRESHOLD))
        {
            float rDotr = Vector2.Dot(r, r);
            float sDotr = Vector2.Dot(s, r);
            float t0 = Vector2.Dot(qmp, r / rDotr);
            float t1 = t0 + sDotr / rDotr;

            if (sDotr < 0.0f)
            {
                Swap(ref t0, ref t1);
            }

            if (t0 <= 1f && t1 >= 0f)
            {
                float tMid = Mathf.Lerp(Mathf.Max(0f, t0), Mathf.Min(1f, t1), 0.5f);
                intersection = p + tMid * r;
                return true;
            }
            else
            {
                intersection = Vector2.zero;
                return false;
            }
        }

        intersection = Vector2.zero;
        return false;
    }

    float t = CrossProduct2D(qmp, s) / rxs;
    float u = CrossProduct2D(qmp, r) / rxs;

    if (t >= 0.0f && t <= 1f && u >= 0.0f && u <= 1f)
    {
        intersection = p + t * r;
        return true;
    }

    intersection = Vector2.zero;
    return false;
}
#endregion

#endregion
        public static Vector3 PlotTrajectoryAtTime(Vector3 start, Vector3 startVelocity, float time)
        {
            return start + startVelocity * time + Physics.gravity * time * time * 0.5f;
        }

        public static void PlotTrajectoryTillCollider(ref List<Vector3> points, Vector3 start, 
                                                        Vector3 startVelocity, float timestep, 
                                                        float maxTime, int layerMask, 
                                                        GameObject objToIgnore = null)
        {
            var prev = start;
            points.Add(prev);

            for (float t = 0; t < maxTime; t += timestep)
            {
                if (t > maxTime) break;
                var next = PlotTrajectoryAtTime(start, startVelocity, t);
                points.Add(next);

                var diff = next - prev;
                var dist = Vector3.Distance(prev, next);
                RaycastHit hit;
                if (Physics.Raycast(new Ray(prev, diff), out hit, dist, layerMask))
                {
                    if (objToIgnore == null || hit.collider.transform.root.gameObject != objToIgnore)
                    {
                        points.Add(hit.point);
                        return;
                    }
                }
                prev = next;
            }
        }
        
        public static List<Vector3> CalculateTrajectory(
            ref List<Vector3> points, 
            Vector3 startPos,
            Vector3 initialVelocity, 
            float step, 
            float maxLength)
        {
            Vector3 nextPos = startPos;
            Vector3 nextVelocity = initialVelocity;
            RaycastHit hit;
            Ray ray = new Ray(nextPos, nextVelocity.normalized);
            while(!Physics.Raycast(ray, out hit, step) && Vector3.Distance(startPos, nextPos) < maxLength)
            {
                float stepSpeed = step / nextVelocity.magnitude;
                nextVelocity += stepSpeed * Physics.gravity;
                nextPos += stepSpeed * nextVelocity;
                points.Add(nextPos);
                ray = new Ray(nextPos, nextVelocity.normalized);
            }

            if(hit.transform)
                points.Add(hit.point);
            return points;
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void Swap<T>(ref T lhs, ref T rhs)
        {
            T temp = lhs;
            lhs = rhs;
            rhs = temp;
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static bool Approximately(float a, float b, float tolerance=PARALLEL_DETERMINANT_THRESHOLD)
        {
            return Mathf.Abs(a - b) <= tolerance;
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static bool Approximately(Vector3 left, Vector3 right, float tolerance=PARALLEL_DETERMINANT_THRESHOLD)
        {
            return Approximately(left.x, right.x, tolerance)
                    && Approximately(left.y, right.y, tolerance)
                    && Approximately(left.z, right.z, tolerance);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static float CrossProduct2D(Vector2 a, Vector2 b)
        {
            return a.x * b.y - b.x * a.y;
        }
    }
}
