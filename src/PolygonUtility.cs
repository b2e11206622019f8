/*
 * Tests overlap between triangles and rectangles, picks random points in triangulated polygons,
 * and finds points on rectangle borders and at the middle of paths. Polygons are flat vertex lists
 * read three at a time, one triangle per triple, and a rectangle is handed to the point test as
 * the triangles p00-p01-p10 and p01-p11-p10. The overlap checks refill one shared static list,
 * buffor, and call IsPointWithinPolygon for each corner of the other shape, trying both shapes in
 * turn, so they report overlap only when a corner of one lies inside the other.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Base
{
    public static class PolygonUtility
    {
        #region SAT

        public struct Triangle
        {
            public Vector3 p0;
            public Vector3 p1;
            public Vector3 p2;

            public Triangle(Vector3 p0, Vector3 p1, Vector3 p2)
            {
                this.p0 = p0;
                this.p1 = p1;
                this.p2 = p2;
            }

            public static void DrawDebug(Triangle tri, Color color, float time = 5f)
            {
                Debug.DrawLine(tri.p0, tri.p1, color, time);
                Debug.DrawLine(tri.p1, tri.p2, color, time);
                Debug.DrawLine(tri.p2, tri.p0, color, time);
            }
        }

        public struct Rectangle
        {
            public Vector3 p00;
            public Vector3 p01;
            public Vector3 p10;
            public Vector3 p11;

            /// <summary>
            /// Width runs along right and height along forward, both turned about Y by the negated
            /// rotation and added to the root corner. With rotation 0, root at the origin, width 2
            /// and height 1 this gives p01 (2,0,0), p10 (0,0,1) and p11 (2,0,1).
            /// </summary>
            public Rectangle(Vector3 root, float width, float height, float rotation)
            {
                Quaternion rot = Quaternion.Euler(0, -rotation, 0);
                Vector3 rightVector = rot * Vector3.right * width;
                Vector3 forwardVector = rot * Vector3.forward * height;
                p00 = root;
                p01 = p00 + rightVector;
                p10 = p00 + forwardVector;
                p11 = p01 + forwardVector;
            }

            /// <summary>
            /// Parameters come as p00, p10, p01, p11, unlike the field order; p11 must be the
            /// corner opposite p00 for the two-triangle split to cover the rectangle.
            /// </summary>
            public Rectangle(Vector3 p00, Vector3 p10, Vector3 p01, Vector3 p11)
            {
                this.p00 = p00;
                this.p01 = p01;
                this.p10 = p10;
                this.p11 = p11;
            }

            public static void DrawDebug(Rectangle rect, Color color, float time = 5f)
            {
                Debug.DrawLine(rect.p00, rect.p01, color, time);
                Debug.DrawLine(rect.p11, rect.p01, color, time);
                Debug.DrawLine(rect.p11, rect.p10, color, time);
                Debug.DrawLine(rect.p00, rect.p10, color, time);
            }
        }

        /// <summary>
        /// The rectangle's corners are tried against the triangle first, and the triangle's corners
        /// against the rectangle only if none hit; with showDebug the rectangle is drawn only when
        /// the result is true.
        /// </summary>
        public static bool CheckIfRectangleTriangleIntersect(Triangle tri, Rectangle rect, bool showDebug = false)
        {
            // Check if triangle is colliding at least one edge
            // Check if rectangle is colliding
            if (showDebug)
                Triangle.DrawDebug(tri, Color.blue, 5f);
            bool intersects = CheckIfRectangleIntersectsTriangle(tri, rect);
            if (!intersects)
                intersects = CheckIfTriangleIntersectsRectangle(rect, tri);

            if (showDebug && intersects)
                Rectangle.DrawDebug(rect, intersects ? Color.green : Color.red);

            return intersects;
        }

        public static bool CheckRectanglesIntersect(Rectangle first, Rectangle second, bool showDebug = false)
        {
            if (showDebug)
                Rectangle.DrawDebug(first, Color.blue, 5f);
            bool intersects = CheckIfRectanglesIntersectInner(first, second);
            if (!intersects)
                intersects = CheckIfRectanglesIntersectInner(second, first);

            if (showDebug)
                Rectangle.DrawDebug(second, intersects ? Color.green : Color.red);

            return intersects;
        }

        /// <summary>
        /// Scratch list shared by all the helpers below; created on first use and cleared before
        /// each fill, so its contents last only until the next call.
        /// </summary>
        static List<Vector3> buffor;
        private static bool CheckIfRectanglesIntersectInner(Rectangle first, Rectangle second)
        {
            // setup()
            if (buffor == null)
                buffor = new List<Vector3>(6);
            if (buffor.Count > 0)
                buffor.Clear();
            buffor.Add(first.p00);
            buffor.Add(first.p01);
            buffor.Add(first.p10);
            buffor.Add(first.p01);
            buffor.Add(first.p11);
            buffor.Add(first.p10);
            return IsPointWithinPolygon(buffor, second.p00) || IsPointWithinPolygon(buffor, second.p01) || IsPointWithinPolygon(buffor, second.p10) || IsPointWithinPolygon(buffor, second.p11);
        }

        private static bool CheckIfRectangleIntersectsTriangle(Triangle tri, Rectangle rect)
        {
            // setup()
            if (buffor == null)
                buffor = new List<Vector3>(6);
            if (buffor.Count > 0)
                buffor.Clear();
            buffor.Add(tri.p0);
            buffor.Add(tri.p1);
            buffor.Add(tri.p2);
            return IsPointWithinPolygon(buffor, rect.p00) || IsPointWithinPolygon(buffor, rect.p01) || IsPointWithinPolygon(buffor, rect.p10) || IsPointWithinPolygon(buffor, rect.p11);
        }

        private static bool CheckIfTriangleIntersectsRectangle(Rectangle rect, Triangle tri)
        {
            // setup()
            if (buffor == null)
                buffor = new List<Vector3>(6);
            if (buffor.Count > 0)
                buffor.Clear();
            buffor.Add(rect.p00);
            buffor.Add(rect.p01);
            buffor.Add(rect.p10);
            buffor.Add(rect.p01);
            buffor.Add(rect.p11);
            buffor.Add(rect.p10);
            return IsPointWithinPolygon(buffor, tri.p0) || IsPointWithinPolygon(buffor, tri.p1) || IsPointWithinPolygon(buffor, tri.p2);
        }

        public static bool IsPointWithingRect(Rectangle rect, Vector3 point)
        {
            // setup()
            if (buffor == null)
                buffor = new List<Vector3>(6);
            if (buffor.Count > 0)
                buffor.Clear();
            buffor.Add(rect.p00);
            buffor.Add(rect.p01);
            buffor.Add(rect.p10);
            buffor.Add(rect.p01);
            buffor.Add(rect.p11);
            buffor.Add(rect.p10);
            return IsPointWithinPolygon(buffor, point);
        }

        /// <summary>
        /// Returns on the first triangle that contains the point; a count not divisible by three
        /// logs an error and gives false, and an empty list gives false. The dot-product solve
        /// judges a point off a triangle's plane by its projection onto that plane.
        /// </summary>
        public static bool IsPointWithinPolygon(List<Vector3> polygonPoints, Vector3 point)
        {
            if (polygonPoints.Count % 3 != 0)
            {
                Debug.LogError("Polygon needs to be stuctured as a collection of triangles!");
                return false;
            }

            var length = polygonPoints.Count / 3;
            for (var i = 0; i < length; i++)
            {
                Vector3 A = polygonPoints[i * 3 + 0];
                Vector3 B = polygonPoints[i * 3 + 1];
                Vector3 C = polygonPoints[i * 3 + 2];

                Vector3 v0 = C - A;
                Vector3 v1 = B - A;
                Vector3 v2 = point - A;

                float dot00 = Vector3.Dot(v0, v0);
                float dot01 = Vector3.Dot(v0, v1);
                float dot02 = Vector3.Dot(v0, v2);
                float dot11 = Vector3.Dot(v1, v1);
                float dot12 = Vector3.Dot(v1, v2);

                // Example: A (0,0,0), B (0,0,1), C (1,0,0) and point (0.25,0,0.25) give dot00 =
                // dot11 = 1, dot01 = 0 and dot02 = dot12 = 0.25, so invDenom = 1 and u = v = 0.25;
                // their sum 0.5 is below 1, so the point is inside.
                float invDenom = 1 / (dot00 * dot11 - dot01 * dot01);
                float u = (dot11 * dot02 - dot01 * dot12) * invDenom;
                float v = (dot00 * dot12 - dot01 * dot02) * invDenom;

                // u weights C and v weights B, so points on the edges through A count as inside
                // while those on the B-C edge, where u + v is 1, do not.
                if (u >= 0 && v >= 0 && (u + v < 1))
                    return true;
            }
            return false;
        }
        #endregion
        /// <summary>
        /// Every triangle is equally likely regardless of its area; a vertex count not divisible by
        /// three logs an error and returns Vector3.zero.
        /// </summary>
        public static Vector3 GetRandomPointInside(List<Vector3> polygonPoints, float margin = 0f)
        {
            if (polygonPoints.Count % 3 != 0)
            {
                Debug.LogError("Polygon needs to be stuctured as a collection of triangles!");
                return Vector3.zero;
            }

            var length = polygonPoints.Count / 3;

            var randIndex = UnityEngine.Random.Range(0, length);
            Vector3 p1 = polygonPoints[randIndex * 3 + 0];
            Vector3 p2 = polygonPoints[randIndex * 3 + 1];
            Vector3 p3 = polygonPoints[randIndex * 3 + 2];

            // Each corner is pulled toward the other two by margin times that edge's length, e.g.
            // 0.1 on a 10-unit edge moves it 1 unit; the moves run in order, so later corners head
            // toward already moved ones, and MoveTowards never overshoots its target.
            if (!Mathf.Approximately(margin, 0f))
            {
                float sizeP1P2 = (p2 - p1).magnitude;
                float sizeP1P3 = (p3 - p1).magnitude;
                float sizeP2P3 = (p3 - p2).magnitude;

                p1 = Vector3.MoveTowards(p1, p2, margin * sizeP1P2);
                p1 = Vector3.MoveTowards(p1, p3, margin * sizeP1P3);
                p2 = Vector3.MoveTowards(p2, p1, margin * sizeP1P2);
                p2 = Vector3.MoveTowards(p2, p3, margin * sizeP2P3);
                p3 = Vector3.MoveTowards(p3, p2, margin * sizeP2P3);
                p3 = Vector3.MoveTowards(p3, p1, margin * sizeP1P3);
            }

            Vector3 base_vector = p2 - p1;
            var rand_vector = (p3 - p1);
            // Two random factors along the edges from p1; a pair past the diagonal is folded back
            // into the triangle.
            var u = UnityEngine.Random.Range(0f, 1f);
            var v = UnityEngine.Random.Range(0f, 1f);
            if (u + v > 1f)
            {
                u = 1f - u;
                v = 1f - v;
            }
            var final_vector = base_vector * u + rand_vector * v;
            return p1 + final_vector;
        }

        #region FindNearestPointOnEdge
        /// <summary>
        /// Returns where the ray from origin's position toward point crosses the border of a
        /// rectangle centered there, with rectSize.x along origin.right and rectSize.y along
        /// origin.forward. Only the Y rotation is undone to bring point into that frame; the angle
        /// is then folded into the first quadrant, with xuni and yuni restoring the signs.
        /// </summary>
        public static Vector3 FindNearestPointOnEdge(Transform origin, Vector2 rectSize, Vector3 point)
        {
            var center = origin.position;
            point = Quaternion.Euler(0f, -origin.eulerAngles.y, 0f) * (point - center) + center;
            rectSize /= 2;
            var angle = Mathf.Atan2(point.z - center.z, point.x - center.x);
            float xuni = 1f, yuni = 1f;
            if (angle > Mathf.PI / 2)
            {
                angle = Mathf.PI - angle;
                xuni = -1f;
                yuni = 1f;
            }
            else if (angle < 0 && angle > -Mathf.PI / 2)
            {
                angle *= -1;
                xuni = 1f;
                yuni = -1f;
            }
            else if (angle <= -Mathf.PI / 2)
            {
                xuni = -1f;
                yuni = -1f;
            }
            var tan = Mathf.Tan(angle);

            // Example: rectSize (4,2) halves to (2,1); at 45 degrees tan is 1, so cx = min(2, 1) =
            // 1 and cz = min(1, 2) = 1, a point on the forward edge. At angle 0 tan is 0,
            // rectSize.y / tan is infinite, so cx = 2 and cz = 0.
            var cx = xuni * Mathf.Min(rectSize.x, rectSize.y / tan);
            var cz = yuni * Mathf.Min(rectSize.y, rectSize.x * tan);

            return center + cx * origin.right + cz * origin.forward;
        }

        /// <summary>
        /// Returns the point at half the path's total length: it sums the segment lengths, halves
        /// the sum, then walks the segments subtracting each until one is longer than what remains.
        /// Example: (0,0,0), (2,0,0), (2,0,4) totals 6, half 3; the first segment leaves 1, and the
        /// second gives (2,0,1).
        /// </summary>
        public static Vector3 FindMidPointOfPath(Vector3[] path)
        {
            float wholeLength = 0f;
            for (int i = 0; i < path.Length - 1; i++)
            {
                wholeLength += Vector3.Distance(path[i], path[i + 1]);
            }
            wholeLength /= 2;
            for (int i = 0; i < path.Length - 1; i++)
            {
                var dist = Vector3.Distance(path[i], path[i + 1]);
                if (dist > wholeLength)
                {
                    return Vector3.MoveTowards(path[i], path[i + 1], wholeLength);
                }
                else
                {
                    wholeLength -= dist;
                }
            }
            // Reached only when no segment is strictly longer than the remaining distance, such as
            // a one-point path or one whose points all coincide; it then returns the middle
            // vertex.
            return path[path.Length / 2];
        }
        #endregion
    }
}
