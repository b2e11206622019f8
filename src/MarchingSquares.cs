/*
 * Builds a flat triangle mesh over a grid of Vector4 samples, where points[x][y] gives a position
 * in xyz and a value in w. Each non-negative entry of areas is contoured separately. Every grid
 * cell gets a four-bit lookup ID from which corners' w matches that area, and a case table turns
 * the ID into directed segments between side midpoints. When optimise is set, collinear segments
 * are merged by CreateContour. Triangulate then feeds the grid's four corners and every segment
 * endpoint to a Delaunay triangulation in the XZ plane. Each resulting triangle takes the w of the
 * grid sample nearest its centroid.
 */
using System;
using UnityEngine;
using UnityEngine.Profiling;
using UnityEngine.Rendering.HighDefinition;
using System.Collections.Generic;
using System.Linq;
using DelaunatorSharp;

public class MarchingSquares : ITriangulation
{
    /// <summary>
    /// Deduplicated segment endpoints, filled by ProcessCells through GetIndex; allVertsCache maps
    /// each point back to its position in this list.
    /// </summary>
    List<Vector3> allVerts = new List<Vector3>();
    /// <summary>
    /// Pairs of indices into allVerts, two per entry of allEdges, kept in allEdges order.
    /// </summary>
    List<int> indices = new List<int>();
    public List<Cell> allCells = new List<Cell>();
    /// <summary>
    /// Contour segments from every processed area; with optimise set, each area's segments are
    /// merged by CreateContour before being appended.
    /// </summary>
    public List<Edge> allEdges = new List<Edge>();

    Dictionary<Vector3, int> allVertsCache = new Dictionary<Vector3, int>();
    /// <summary>
    /// Indexed [x][y] like points. TriangulateArea writes each cell's lookup ID here, so after
    /// several areas it holds the last area's IDs, and the last row and column stay zero.
    /// </summary>
    int[][] cells;
    
    /// <summary>
    /// When true, TriangulateArea passes each area's segments through CreateContour before adding
    /// them.
    /// </summary>
    public bool optimise;

    /// <summary>
    /// Adapts a point to DelaunatorSharp's IPoint by mapping X to x and Y to z, so triangulation
    /// happens in the XZ plane; the setters write back into the point and leave y untouched.
    /// </summary>
    private sealed class P : IPoint
    {
        public Vector3 point;
        public double X
        {
            get => point.x;
            set => point.x = (float)value;
        }
        public double Y
        {
            get => point.z;
            set => point.z = (float)value;
        }

        private bool Equals(P other)
        {
            return point.Equals(other.point);
        }

        /// <summary>
        /// Equality and hashing both follow Vector3's own, so two wrappers around the same point
        /// compare equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            if (obj.GetType() != GetType()) return false;
            return Equals((P) obj);
        }

        public override int GetHashCode()
        {
            return point.GetHashCode();
        }
    }
    /// <summary>
    /// Rebuilds the mesh from scratch on each call, and weights receives one w per output triangle.
    /// Needs at least one row and one column, because points[0][0] and points[^1][^1] are read.
    /// </summary>
    public void Triangulate(Mesh mesh, Vector4[][] points, float[] areas, out float[] weights)
    {
        mesh.Clear();
        allCells.Clear();
        indices.Clear();
        allVerts.Clear();
        allVertsCache.Clear();
        allEdges.Clear();
        
        // Array.Resize on null allocates a fresh array, so cells is rebuilt on every call with one
        // row per points column, each sized to that column.
        cells = null;
        Array.Resize(ref cells, points.Length);
        for (var x = 0; x < points.Length; x++)
        {
            Array.Resize(ref cells[x], points[x].Length);
        }

        for (int i = 0; i < areas.Length; i++)
        {
            float area = areas[i];
            if(area < 0)
                continue;
            TriangulateArea(points, area);
        }

        OptimiseEdges();
        ProcessCells();
        {

            // A set is used because neighbouring cells compute a shared side midpoint from the
            // same two corners, so the point is identical and would otherwise reach Delaunator
            // twice. The four grid corners are added so the triangulation reaches the grid's
            // corners even where there are no segments.
            HashSet<Vector3> verts = new HashSet<Vector3>();
            verts.Add(points[0][0]);
            verts.Add(points[0][^1]);
            verts.Add(points[^1][0]);
            verts.Add(points[^1][^1]);
            foreach (var edge in allEdges)
            {
                verts.Add(edge.v0);
                verts.Add(edge.v1);
            }

            var triangulator = new Delaunator(verts.Select(p => (IPoint)new P { point = p }).ToArray());
            // Points keep their input order, so the triangle indices address vertices directly.
            // y is set to zero, so the mesh lies flat.
            var vertices = triangulator.Points.Select(p=> new Vector3((float)p.X, 0, (float)p.Y)).ToArray();
            var triangles = triangulator.Triangles.ToArray();
            mesh.SetVertices(vertices);
            mesh.SetIndices(triangles, MeshTopology.Triangles, 0);

            // Triangles are read from the index array in threes, so weights follows the mesh's
            // triangle order.
            weights = ProcessWeights(points, vertices, triangles);

        }
    }

    /// <summary>
    /// For each triangle, takes the w of the grid sample nearest the triangle's centroid. The
    /// indices parameter is the triangle list passed in, not the field of the same name.
    /// </summary>
    float[] ProcessWeights(Vector4[][] points, Vector3[] verts, int[] indices)
    {
        float[] weights;
        
        weights = new float[indices.Length / 3];

        // The grid's extent comes from the first and last samples, so points[0][0] is treated as
        // the minimum corner and points[^1][^1] as the maximum in x and z.
        var min = points[0][0];
        var max = points[^1][^1];
        var width = points.Length;
        var height = points[0].Length;
        
        for (var i = 0; i < indices.Length; i += 3)
        {
            var triangle = i / 3;
            var i0 = indices[i + 0];
            var i1 = indices[i + 1];
            var i2 = indices[i + 2];

            var v0 = verts[i0];
            var v1 = verts[i1];
            var v2 = verts[i2];
            var centroid = (v0 + v1 + v2) / 3;
            PositionToIndex(centroid, min, max, width, height, out int ix, out int iy);
            weights[triangle] = points[ix][iy].w;
        }

        return weights;
    }
    

    /// <summary>
    /// Maps a position to the nearest grid index from its fraction across the extent. InverseLerp
    /// clamps to 0..1, so results stay within 0..width-1 and 0..height-1. Example: with width 5, a
    /// centroid halfway along x gives dx 0.5, then Lerp(0, 4, 0.5) = 2, so ix = 2.
    /// </summary>
    static void PositionToIndex(Vector3 position, Vector3 min, Vector3 max, int width, int height, out int ix, out int iy)
    {
        var dx = Mathf.InverseLerp(min.x, max.x, position.x);
        var dy = Mathf.InverseLerp(min.z, max.z, position.z);
        ix = Mathf.RoundToInt(Mathf.Lerp(0, width - 1, dx));
        iy = Mathf.RoundToInt(Mathf.Lerp(0, height - 1, dy));
    }

    void OptimiseEdges()
    {
        
    }

    /// <summary>
    /// Turns each segment into two indices into allVerts, so that shared endpoints share one index.
    /// </summary>
    void ProcessCells()
    {
        for (var i = 0; i < allEdges.Count; i++)
        {
            var edge = allEdges[i];
            var i0 = GetIndex(edge.v0);
            var i1 = GetIndex(edge.v1);
            indices.Add(i0);
            indices.Add(i1);
        }
    }

    /// <summary>
    /// The dictionary lookup uses Vector3.Equals, which compares components exactly, so only
    /// identical points share an index. A new point receives allVerts.Count as its index and is
    /// then appended.
    /// </summary>
    int GetIndex(Vector3 v0)
    {
        if (!allVertsCache.TryGetValue(v0, out int index))
        {
            index = allVerts.Count;
            allVerts.Add(v0);
            allVertsCache[v0] = index;
        }

        return index;
    }
    
    /// <summary>
    /// Walks every cell, which is one fewer than the samples along each axis, so a 3 by 3 grid
    /// gives 4 cells. Corners are named with y+1 as the top: a is top-left, b top-right, c
    /// bottom-right and d bottom-left.
    /// </summary>
    void TriangulateArea(Vector4[][] points, float area)
    {
        var across = points.Length - 1;
        var down = points[0].Length - 1;
        List<Cell> cellsArea = new List<Cell>();
        for (int y = 0; y < down; y++)
        {
            for (int x = 0; x < across; x++)
            {
                var a = points[x][y + 1];
                var b = points[x + 1][y + 1];
                var c = points[x + 1][y + 0];
                var d = points[x + 0][y + 0];
                var cell = new Cell(a, b, c, d, area, x, y);
                cells[x][y] = cell.lookupID;
                cellsArea.Add(cell);
            }
        }

        if (optimise)
        {
            // SelectMany is lazy, and CreateContour enumerates it twice, once to cache the edges
            // and once to walk them; both passes read the same cell edge lists.
            var contour = CreateContour(cellsArea.SelectMany(c => c.edges));
            allEdges.AddRange(contour);
        }
        else
        {
            allEdges.AddRange(cellsArea.SelectMany(c=> c.edges));
        }
        allCells.AddRange(cellsArea);
    }

    /// <summary>
    /// An edge whose start has no incoming edge is kept as it is. Otherwise there is one output per
    /// incoming edge. When the incoming edge points the same way (dot ≈ 1), the output runs from
    /// that edge's start, which merges the collinear pair. count holds the edges kept as they are,
    /// so the passes repeat until one merges nothing.
    /// </summary>
    List<Edge> CreateContour(IEnumerable<Edge> edges)
    {
        // Only edgesTo is read below; it maps each end point to the edges arriving there.
        CacheEdges(edges, out var edgesTo, out var edgesFrom);
        List<Edge> final = new List<Edge>();
        var count = 0;
        foreach (var edge in edges)
        {
            var v0 = edge.v0;
            var v1 = edge.v1;
            if (!edgesTo.TryGetValue(v0, out var edgesToValues))
            {
                final.Add(edge);
                count++;
                continue;
            }
            var edgeDir = (v1 - v0).normalized;

            // One output is made per arriving edge, so an edge with two arriving edges is emitted
            // twice.
            foreach (var t in edgesToValues)
            {
                var other = t.v0;
                var otherDir = (v0 - other).normalized;
                var dot = Vector3.Dot(edgeDir, otherDir);
                
                if (Approx(dot, 1.0f))
                {
                    final.Add(new Edge(other, v1));
                }
                else
                {
                    final.Add(new Edge(v0, v1));
                    count++;
                }
            }
        }

        // Example: A to B followed by B to C on one line, with nothing ending at A. Pass one keeps
        // A to B (count 1) and turns B to C into A to C; count 1 is less than 2, so it recurses.
        // Pass two finds nothing ending at A, keeps both edges, count equals 2, and the result is
        // returned.
        if (count == final.Count)
        {
            return final;
        }
        
        return CreateContour(final);
    }

    /// <summary>
    /// Groups edges by start point in edgesFrom and by end point in edgesTo. HashSet&lt;Edge&gt;
    /// uses the struct's field-by-field equality, so an exact duplicate edge is stored once per
    /// key.
    /// </summary>
    void CacheEdges(IEnumerable<Edge> edges, out Dictionary<Vector3, HashSet<Edge>> edgesTo, out Dictionary<Vector3, HashSet<Edge>> edgesFrom)
    {
        edgesTo = new Dictionary<Vector3, HashSet<Edge>>();
        edgesFrom = new Dictionary<Vector3, HashSet<Edge>>();
        foreach (var edge in edges)
        {
            if (!edgesFrom.TryGetValue(edge.v0, out var from))
            {
                from = new HashSet<Edge>();
                edgesFrom[edge.v0] = from;
            }

            if (!edgesTo.TryGetValue(edge.v1, out var to))
            {
                to = new HashSet<Edge>();
                edgesTo[edge.v1] = to;
            }
            to.Add(edge);
            from.Add(edge);
        }
    }

    /// <summary>
    /// Mathf.Approximately compares with a tolerance, so near-equal results of float math still
    /// match.
    /// </summary>
    private static bool Approx(float a, float b)
    {
        return Mathf.Approximately(a, b);
    }

    static float Abs(float a)
    {
        return a < 0 ? -a : a;
    }

    /// <summary>
    /// Directed segment from v0 to v1; direction matters to CreateContour, which links an edge's
    /// start to another edge's end.
    /// </summary>
    public struct Edge
    {
        public Vector3 v0;
        public Vector3 v1;

        public Edge(Vector3 v0, Vector3 v1)
        {
            this.v0 = v0;
            this.v1 = v1;
        }
    }


    /// <summary>
    /// One grid square for one area: its four corners, its side midpoints and centre, and the
    /// segments its lookup ID produces.
    /// </summary>
    public struct Cell
    {
        public int x;
        public int z;
        public Vector4 a;
        public Vector4 b;
        public Vector4 c;
        public Vector4 d;
        public int lookupID;
        float area;
        public Vector3 center;
        public Vector3 top;
        public Vector3 bottom;
        public Vector3 left;
        public Vector3 right;
        public List<Edge> edges;
        
        public Vector3 leftTop => a;
        public Vector3 rightTop => b;
        public Vector3 leftBottom => d;
        public Vector3 rightBottom => c;
        public float Area => area;
        
        public Cell(Vector4 a, Vector4 b, Vector4 c, Vector4 d, float area, int x, int z)
        {
            // Assigning this first counts every field as assigned, which lets the instance method
            // InitialiseEdges be called at the end.
            this = new Cell();
            
            this.x = x;
            this.z = z;
            this.a = a;
            this.b = b;
            this.c = c;
            this.d = d;
            
            // Midpoints are computed from the Vector4 corners, w included, then stored as Vector3,
            // which drops w.
            center = (a + b + c + d) / 4;
            top = (a + b) / 2;
            bottom = (c + d) / 2;
            left = (a + d) / 2;
            right = (b + c) / 2;

            this.area = area;
            // A corner's bit is set when its w approximately equals area or HasDifferentHeight
            // returns true: a adds 1, b 2, c 4, d 8. For example, a and b matching gives 3, a
            // single segment from the left midpoint to the right one.
            lookupID = 0;
            if (Approx(a.w, area) || HasDifferentHeight(a, b, d))
                lookupID += 1;
            if (Approx(b.w, area) || HasDifferentHeight(b, a, c))
                lookupID += 2;
            if (Approx(c.w, area) || HasDifferentHeight(c, b, d))
                lookupID += 4;
            if (Approx(d.w, area) || HasDifferentHeight(d, c, a))
                lookupID += 8;
            InitialiseEdges();
        }

        bool HasDifferentHeight(Vector4 self, Vector4 other1, Vector4 other2)
        {
            return false;
        }
        /// <summary>
        /// Complementary IDs emit the same segment reversed (1 gives left to top, 14 gives top to
        /// left), so the direction records which side the matching corners are on. IDs 5 and 10
        /// have opposite corners and emit two segments. IDs 0 and 15 reach default with an empty
        /// but allocated list, which SelectMany in TriangulateArea can still read.
        /// </summary>
        void InitialiseEdges()
        {
            edges = new List<Edge>();
            switch (lookupID)
            {
                default:
                    return;
                case 1:
                    AddEdge(left, top);
                    break;
                case 2:
                    AddEdge(top, right);
                    break;
                case 3:
                    AddEdge(left, right);
                    break;
                case 4:
                    AddEdge(right, bottom);
                    break;
                case 5:
                    AddEdge(left, bottom);
                    AddEdge(right, top);
                    break;
                case 6:
                    AddEdge(top, bottom);
                    break;
                case 7:
                    AddEdge(left, bottom);
                    break;
                case 8:
                    AddEdge(bottom, left);
                    break;
                case 9:
                    AddEdge(bottom, top);
                    break;
                case 10:
                    AddEdge(top, left);
                    AddEdge(bottom, right);
                    break;
                case 11:
                    AddEdge(bottom, right);
                    break;
                case 12:
                    AddEdge(right, left);
                    break;
                case 13:
                    AddEdge(right, top);
                    break;
                case 14:
                    AddEdge(top, left);
                    break;
            }
        }

        void AddEdge(Vector3 v0, Vector3 v1)
        {
            edges.Add(new Edge(v0,v1));
        }
    }

    public struct EdgeLoops
    {
        public int v0;
        public int v1;
        public List<EdgeLoops> next;
    }

    public void DrawGizmos()
    {
    }
}
