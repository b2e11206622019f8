/*
 * Builds a navigation graph asset from a mesh and an area texture, and finds which triangle holds
 * a point. FromMesh creates the asset and LoadMesh copies the vertices and indices, computes the
 * vertex bounds, samples each triangle's area from the texture at its centroid, and links
 * triangles that share an edge through a map of edges keyed by sorted vertex pairs. Area sampling
 * and PositionToTriangle both read those bounds, so the graph must be loaded before any query.
 * Triangles store their indices sorted, which gives them an order and an identity that ignore
 * winding.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Base;
using UnityEngine;

namespace FieldHospital
{
    [Obsolete]
    public class NavGraph : ScriptableObject
    {
        [SerializeField] private Vector3[] vertices;
        [SerializeField] private int[] indices;
        [SerializeField] private List<NavTriangle> triangles;
        /// <summary>
        /// Parallel to triangles by position. An entry's list stays null until that triangle gets
        /// its first neighbour, so readers must check for null.
        /// </summary>
        [SerializeField] private NavNeighbours[] neighbours;
        [SerializeField] private float[] areaCost;

        /// <summary>
        /// Not serialized. Only LoadMesh fills it, and PositionToArea and PositionToTriangle read
        /// it.
        /// </summary>
        private Bounds bounds;

        public void CalculatePath(Vector3 from, Vector3 to, List<Vector3> path)
        {
            // PositionToTriangle returns default triangle when there's no triangle for positions

            path.Clear();
            
            var t0 = PositionToTriangle(from);
            var t1 = PositionToTriangle(to);
            
            // Both lists come from a shared pool and go back to it before the method returns, so
            // nothing added to them outlives this call.
            var corridor = ObjectPool.GetFromGenericPool<List<Vector3>>();
            var portals = ObjectPool.GetFromGenericPool<List<Vector3>>();

            corridor.Add(from);
            portals.Add(vertices[t0.i0]);
            portals.Add(vertices[t0.i1]);
            portals.Add(vertices[t0.i2]);
            
            ObjectPool.ReturnToGenericPool(corridor);
            ObjectPool.ReturnToGenericPool(portals);
        }

        /// <summary>
        /// Gives 1 for every area value.
        /// </summary>
        public int AreaCost(int area)
        {
            return 1;
        }

        public static NavGraph FromMesh(Mesh mesh, Texture2D areas)
        {
            var graph = CreateInstance<NavGraph>();
            graph.LoadMesh(mesh, areas);
            return graph;
        }

        private void LoadMesh(Mesh mesh, Texture2D areas)
        {
            vertices = mesh.vertices;
            indices = mesh.triangles;

            // Each group of three indices is one triangle, so 12 indices give 4 triangles.
            // neighbours is sized from this capacity so its slots line up with triangle positions.
            triangles = new List<NavTriangle>(indices.Length / 3);
            neighbours = new NavNeighbours[triangles.Capacity];

            // Starts as a zero-size box at the first vertex, so the mesh needs at least one
            // vertex, and takes in every vertex before any area is sampled within it.
            bounds = new Bounds(vertices[0], Vector3.zero);
            foreach (var vertex in vertices) bounds.Encapsulate(vertex);
            
            for (var i = 0; i < indices.Length; i += 3)
            {
                var i0 = indices[i];
                var i1 = indices[i + 1];
                var i2 = indices[i + 2];

                // average pos
                var pos = (vertices[i0] + vertices[i1] + vertices[i2]) / 3f;
                var area = PositionToArea(pos, areas);
                
                // The constructor sorts the indices, so the winding order is not kept.
                var t = new NavTriangle(i0, i1, i2, area);
                triangles.Add(t);
            }

            // The outer key is the lower vertex index of an edge and the inner key is the higher
            // one. Each value holds up to two triangles.
            var edges = new Dictionary<int, Dictionary<int, NavEdge>>();
            
            foreach (var triangle in triangles)
            {
                var i0 = triangle.i0;
                var i1 = triangle.i1;
                var i2 = triangle.i2;
                
                // All three edges are registered, so a shared edge is found whichever of its
                // triangles comes first.
                AssignEdgeSides(triangle, i0, i1, edges);
                AssignEdgeSides(triangle, i1, i2, edges);
                AssignEdgeSides(triangle, i2, i0, edges);
            }

            var flatEdges = edges
                .SelectMany(kv => kv.Value.Select(kv2 => kv2.Value));

            foreach (var edge in flatEdges)
            {
                // IndexOf scans the list and matches by sorted indices, so each lookup is linear
                // in the triangle count.
                var i0 = triangles.IndexOf(edge.t0);
                var i1 = triangles.IndexOf(edge.t1);
                // An edge on the mesh's border has only its first triangle.
                if (i1 < 0) continue;

                // A slot still has its default value here, so its list is created on first use.
                if (neighbours[i0].t == null) neighbours[i0] = NavNeighbours.Prepare();
                if (neighbours[i1].t == null) neighbours[i1] = NavNeighbours.Prepare();

                // Links go both ways, with one entry per shared edge.
                neighbours[i0].t.Add(i1);
                neighbours[i1].t.Add(i0);
            }
        }

        private int PositionToArea(Vector3 position, Texture2D areas)
        {
            var min = bounds.center - bounds.extents;
            var max = bounds.center + bounds.extents;
            
            var axMin = min.x;
            var axMax = max.x;
            
            var azMin = min.z;
            var azMax = max.z;

            // Only x and z are used. The texture covers the mesh bounds seen from above, and
            // height is ignored.
            var ax = Mathf.InverseLerp(axMin, axMax, position.x);
            var az = Mathf.InverseLerp(azMin, azMax, position.z);
            
            // InverseLerp clamps to 0..1, so x runs from 0 to the last column, width - 1, and the
            // far edge does not wrap to the first. With ax = 0.5 and width 256, x = 128.
            var x = Mathf.RoundToInt(ax * (areas.width - 1));
            var y = Mathf.RoundToInt(az * (areas.height - 1));
            
            var c = areas.GetPixel(x, y);
            return ColorToArea(c);
        }

        /// <summary>
        /// Takes the length of the RGBA vector, clamps it to 0..1 and floors it, so the result is 1
        /// only when the length reaches 1. White with full alpha has length 2 and gives 1, while
        /// (0.5, 0, 0, 0.5) has length about 0.71 and gives 0.
        /// </summary>
        private int ColorToArea(Color c) => Mathf.FloorToInt(Mathf.Clamp01(((Vector4)c).magnitude));

        /// <summary>
        /// Keys are taken lower index first, so (a, b) and (b, a) are the same entry.
        /// </summary>
        private static void AssignEdgeSides(NavTriangle triangle, int i0, int i1, IDictionary<int, Dictionary<int, NavEdge>> edges)
        {
            // Example: the edge (7, 3) is stored under 3, then 7.
            if (i0 > i1) (i0, i1) = (i1, i0);

            if (!edges.TryGetValue(i0, out var edgesFromI0))
            {
                edgesFromI0 = new Dictionary<int, NavEdge>();
                edges[i0] = edgesFromI0;    // cache
            }

            // Each edge keeps only two triangles. A third triangle on the same edge either takes
            // t1 or pushes t0 into t1, and the triangle that was in t1 is dropped.
            if (edgesFromI0.TryGetValue(i1, out var edge))
            {
                // we're the second triangle on this edge, sort it
                var t0 = edge.t0;
                
                if (t0.CompareTo(triangle) < 0)
                {
                    // we're greater than t0, put in order
                    edge.t1 = triangle;
                }
                else
                {
                    // we're lower than t0, need to swap it
                    edge.t1 = edge.t0;
                    edge.t0 = triangle;
                }
            }
            else
            {
                // we're the first triangles on this edge
                edge = default;
                edge.t0 = triangle;
            }
            
            // NavEdge is a struct, so the changed copy must be written back, or the dictionary
            // would keep the old value.
            edgesFromI0[i1] = edge;
        }

        public NavTriangle PositionToTriangle(Vector3 pos)
        {
            // A point outside the bounds is first moved to the nearest point on the box.
            var validPos = bounds.Contains(pos) ? pos : bounds.ClosestPoint(pos);
            
            // Scans the triangles in list order and returns the first one that contains the point.
            return triangles
                .Where(t => NavUtils.PointInsideTriangle(validPos, vertices[t.i0], vertices[t.i1], vertices[t.i2]))
                .FirstOrDefault();

        }
    }

    [Serializable]
    public struct NavNeighbours
    {
        public List<int> t;

        /// <summary>
        /// A capacity of 3 allows one neighbour per triangle edge.
        /// </summary>
        public static NavNeighbours Prepare() => new NavNeighbours {t = new List<int>(3)};
    }

    [Serializable]
    public struct NavEdge
    {
        public NavTriangle t0;
        public NavTriangle t1;

        public readonly bool Equals(NavEdge other) => t0.Equals(other.t0) && t1.Equals(other.t1);

        public override bool Equals(object obj) => obj is NavEdge other && Equals(other);
        public override int GetHashCode() => (t0.GetHashCode() * 397) ^ t1.GetHashCode();
    }

    [Serializable]
    public struct NavTriangle : IComparable<NavTriangle>
    {
        public readonly int i0;
        public readonly int i1;
        public readonly int i2;
        public int area;

        public float h;

        public NavTriangle(int i0, int i1, int i2, int area) : this()
        {
            // Indices are stored in ascending order, so (5, 1, 3) becomes (1, 3, 5), and triangles
            // with the same corners in any winding are equal.
            SortIndices(i0, i1, i2, out this.i0, out this.i1, out this.i2);
            this.area = area;
        }

        public readonly bool Equals(NavTriangle other) => i0 == other.i0 && i1 == other.i1 && i2 == other.i2;
        public override bool Equals(object obj) => obj is NavTriangle other && Equals(other);
        public override int GetHashCode() =>  ((this.i0 * 397) ^ this.i1) * 397 ^ this.i2;

        
        /// <summary>
        /// Example: for (4, 9, 2), o0 = 2 and o2 = 9. Since o0 equals i2, o1 = min(4, 9) = 4.
        /// </summary>
        private void SortIndices(int i0, int i1, int i2, out int o0, out int o1, out int o2)
        {
            // find min index - it's always o0
            o0 = Mathf.Min(i0, i1, i2);
            
            // find max index - it's always o2
            o2 = Mathf.Max(i0, i1, i2);

            // o1 must be one of remaining two.  
            o1 = (o0 == i0)
                ? Mathf.Min(i1, i2)
                : (o0 == i1)
                    ? Mathf.Min(i0, i2)
                    : Mathf.Min(i0, i1);
        }

        /// <summary>
        /// Compares the sorted indices in order: (1, 2, 5) comes before (1, 3, 4) because 2 &lt; 3
        /// in the second place.
        /// </summary>
        public int CompareTo(NavTriangle other)
        {
            var i0C = this.i0.CompareTo(other.i0);
            if (i0C != 0) return i0C;
            
            var i1C = this.i1.CompareTo(other.i1);
            if (i1C != 0) return i1C;
            
            var i2C = this.i2.CompareTo(other.i2);
            if (i2C != 0) return i2C;
            
            return 0;
        }
    }
}
