/*
 * Finds which mesh triangle contains a point, or else the nearest point on nearby triangle edges,
 * using a KD-tree over a private copy of the vertex positions. The constructor groups triangles by
 * the position of each corner, so a nearest-vertex query leads to the triangles around that spot.
 * Containment is then tested with NavUtils.PointInsideTriangle. UpdatePositions moves vertices,
 * re-keys the groups and rebuilds the tree, and all queries reuse the single queryBuffer.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Runtime.CompilerServices;
using System.Linq;
using DataStructures.ViliWonka.KDTree;

namespace Base
{
    public class TriangleLookup
    {
        readonly Vector3[] verts;
        /// <summary>
        /// Keyed by position, so vertices at identical positions share one entry holding the
        /// triangles of all of them.
        /// </summary>
        readonly Dictionary<Vector3, List<Triangle>> lookup;

        readonly KDTree tree;
        readonly KDQuery query;

        readonly List<int> queryBuffer;

        public TriangleLookup(Vector3[] verts, int[] triangles)
        {
            // Array.Resize on the still-null field allocates a new array, so later edits to the
            // caller's array do not reach the lookup.
            System.Array.Resize(ref this.verts, verts.Length);
            for (int i = 0; i < verts.Length; i++)
                this.verts[i] = verts[i];

            // Each entry of triangles is paired with its triangle number idx / 3; for example,
            // entries 3, 4 and 5 belong to triangle 1. Grouping by corner position then gives each
            // distinct position every triangle touching it, with a triangle listed once for each
            // corner it has there.
            lookup = triangles.Select((vertIDX, idx) => (vertIDX, idx / 3))
                              .GroupBy(t => verts[t.Item1], t => t.Item2, (vertPos, triangleIndices) => (vertPos, triangleIndices.Select(tID => new Triangle(tID, triangles)).ToList()))
                              .ToDictionary(t => t.Item1, t => t.Item2);


            query = new KDQuery();
            // The tree is built from the copy in this.verts, which UpdatePositions keeps current.
            tree = new KDTree(this.verts);

            queryBuffer = new List<int>(64);
        }
        public TriangleLookup(Mesh mesh) : this(mesh.vertices, mesh.triangles) { }

        /// <summary>
        /// newPositions must be no longer than verts and hold unique positions, since entries are
        /// re-keyed by old position; the entry of vertices that share a position moves with the
        /// first of them that moves.
        /// </summary>
        public void UpdatePositions(Vector3[] newPositions)
        {
            bool changed = false;
            for (int i = 0; i < newPositions.Length; i++)
            {
                Vector3 oldPos = verts[i];
                Vector3 newPos = newPositions[i];

                if (oldPos == newPos) continue;

                changed = true;
                verts[i] = newPos;

                // If newPos already holds an entry, the indexer overwrites it.
                if (lookup.Remove(oldPos, out var triangles))
                    lookup[newPos] = triangles;
            }

            // The tree is rebuilt from verts, which holds the new positions.
            if (changed) tree.Rebuild();
        }

        public Vector3 SamplePosition(Vector3 point)
        {
            return SamplePosition(point, out _);
        }
        public Vector3 SamplePosition(Vector3 point, out int nodeID)
        {
            // ClosestPoint puts the index of the nearest vertex into the buffer. Reading
            // queryBuffer[0] relies on the tree holding at least one vertex.
            queryBuffer.Clear();
            query.ClosestPoint(tree, point, queryBuffer);
            int foundPosIDX = queryBuffer[0];

            Vector3 foundPos = verts[foundPosIDX];

            // When the nearest vertex's position has no entry, nodeID is -1 and the point comes
            // back unchanged.
            if (!lookup.TryGetValue(foundPos, out var found))
            {
                nodeID = -1;
                return point;
            }

            // Only the triangles touching the nearest vertex are tested. A point inside one of
            // them is returned as it is, with that triangle's ID.
            foreach (var triangle in found)
            {
                triangle.GetVerts(verts, out Vector3 v0, out Vector3 v1, out Vector3 v2);
                if (NavUtils.PointInsideTriangle(point, v0, v1, v2))
                {
                    nodeID = triangle.ID;
                    return point;
                }
            }

            // Otherwise the point is snapped to the closest of the three edges of each candidate,
            // measured by squared distance. Because the comparison is strict, a tie keeps the
            // earlier edge.
            Vector3 closestProjected = point;
            float closestDistance = float.MaxValue;
            nodeID = -1;

            foreach (var triangle in found)
            {
                triangle.GetVerts(verts, out Vector3 v0, out Vector3 v1, out Vector3 v2);

                //Closest point between AB
                Vector3 current = NavUtils.ClosestPointOnLine(point, v0, v1);
                float d = (point - current).sqrMagnitude;
                if (d < closestDistance)
                {
                    closestDistance = d;
                    closestProjected = current;
                    nodeID = triangle.ID;
                }

                //Closest point between BC
                current = NavUtils.ClosestPointOnLine(point, v1, v2);
                d = (point - current).sqrMagnitude;
                if (d < closestDistance)
                {
                    closestDistance = d;
                    closestProjected = current;
                    nodeID = triangle.ID;
                }

                //Closest point between CA
                current = NavUtils.ClosestPointOnLine(point, v2, v0);
                d = (point - current).sqrMagnitude;
                if (d < closestDistance)
                {
                    closestDistance = d;
                    closestProjected = current;
                    nodeID = triangle.ID;
                }
            }

            return closestProjected;
        }

        public int GetTriangleID(Vector3 point)
        {
            // Widens the nearest-vertex search until a containing triangle appears. It starts with
            // 16 vertices; if the tree returns all 16, the next round asks for that count plus 16
            // and uses offset to skip vertices already tested. For example, after 16 misses the
            // next round asks for 32 and tests results 16 to 31. It returns -1 when a round yields
            // fewer vertices than asked, or once the next request would reach 1024.
            const int minRange = 16;
            const int maxRange = 1024;

            int rangeMul = minRange;
            int offset = 0;

            do
            {
                queryBuffer.Clear();
                query.KNearest(tree, point, rangeMul, queryBuffer);

                if (queryBuffer.Count == 0)
                {
                    Debug.LogWarning("TriangleLookup: no triangles found");
                    return -1;
                }

                for (int i0 = offset; i0 < queryBuffer.Count; i0++)
                {
                    int qIDX = queryBuffer[i0];
                    Vector3 vert = verts[qIDX];

                    if (!lookup.TryGetValue(vert, out List<Triangle> triangles))
                        continue;
                    for (int i = 0; i < triangles.Count; i++)
                    {
                        Triangle triangle = triangles[i];
                        triangle.GetVerts(verts, out Vector3 v0, out Vector3 v1, out Vector3 v2);

                        if (NavUtils.PointInsideTriangle(point, v0, v1, v2))
                            return triangle.ID;
                    }
                }

                if (queryBuffer.Count < rangeMul) return -1;

                offset = queryBuffer.Count;
                rangeMul = Mathf.Min(maxRange, queryBuffer.Count + minRange);
            }
            while (rangeMul < maxRange);

            return -1;
        }

        readonly struct Triangle
        {
            public readonly int ID;
            public readonly int[] indices;

            /// <summary>
            /// Copies the three corner indices of triangle id from the flat index list, starting at
            /// id * 3, so corner positions come from whatever verts array is later passed to
            /// GetVerts.
            /// </summary>
            public Triangle(int id, IReadOnlyList<int> triangles)
            {
                ID = id;
                int start = id * 3;
                indices = new int[] { triangles[start], triangles[start + 1], triangles[start + 2] };
            }

            public void GetVerts(IReadOnlyList<Vector3> verts, out Vector3 v0, out Vector3 v1, out Vector3 v2)
            {
                v0 = verts[indices[0]];
                v1 = verts[indices[1]];
                v2 = verts[indices[2]];
            }
        }
    }
}
