// Stand-in for DelaunatorSharp (Delaunay triangulation library); incremental Bowyer-Watson.
using System;
using System.Collections.Generic;

namespace DelaunatorSharp
{
    public interface IPoint
    {
        double X { get; set; }
        double Y { get; set; }
    }

    public class Delaunator
    {
        // Hull edges are kept as ghost triangles (u, v, Ghost) with the outside on the left of u->v.
        const int Ghost = -1;

        public IPoint[] Points { get; }
        // Each three entries index one triangle of Points, clockwise with Y up, as the library gives.
        // Fewer than 3 distinct or only collinear points give no triangles; duplicates are left out.
        public int[] Triangles { get; }

        public Delaunator(IPoint[] points)
        {
            Points = points;
            Triangles = Triangulate();
        }

        int[] Triangulate()
        {
            IPoint[] p = Points;
            int b = -1, c = -1;
            for (int i = 1; i < p.Length && b < 0; i++)
            {
                if (p[i].X != p[0].X || p[i].Y != p[0].Y)
                    b = i;
            }
            for (int i = b + 1; b > 0 && i < p.Length && c < 0; i++)
            {
                if (Orient(0, b, i) != 0)
                    c = i;
            }
            if (c < 0)
                return new int[0];
            if (Orient(0, b, c) < 0)
                (b, c) = (c, b);

            // Counter-clockwise triangles, three entries each.
            var tris = new List<int> { 0, b, c, b, 0, Ghost, c, b, Ghost, 0, c, Ghost };
            var edges = new List<(int, int)>();
            for (int q = 1; q < p.Length; q++)
            {
                if (q == b || q == c)
                    continue;
                edges.Clear();
                for (int t = tris.Count - 3; t >= 0; t -= 3)
                {
                    int u = tris[t], v = tris[t + 1], w = tris[t + 2];
                    if (!Conflicts(u, v, w, q))
                        continue;
                    edges.Add((u, v));
                    edges.Add((v, w));
                    edges.Add((w, u));
                    int last = tris.Count - 3;
                    tris[t] = tris[last];
                    tris[t + 1] = tris[last + 1];
                    tris[t + 2] = tris[last + 2];
                    tris.RemoveRange(last, 3);
                }
                // The cavity's boundary edges are those of one removed triangle only; each is joined to q.
                foreach (var (u, v) in edges)
                {
                    if (edges.Contains((v, u)))
                        continue;
                    if (u == Ghost)
                        tris.AddRange(new[] { v, q, Ghost });
                    else if (v == Ghost)
                        tris.AddRange(new[] { q, u, Ghost });
                    else
                        tris.AddRange(new[] { u, v, q });
                }
            }

            var result = new List<int>();
            for (int t = 0; t < tris.Count; t += 3)
            {
                if (tris[t + 2] != Ghost)
                    result.AddRange(new[] { tris[t], tris[t + 2], tris[t + 1] });
            }
            return result.ToArray();
        }

        // A point conflicts with a triangle if it lies inside its circumcircle; with a ghost, if it lies
        // outside the hull edge or on the open segment.
        bool Conflicts(int u, int v, int w, int q)
        {
            if (w != Ghost)
                return InCircle(u, v, w, q);
            int o = Orient(u, v, q);
            if (o != 0)
                return o > 0;
            IPoint a = Points[u], b = Points[v], r = Points[q];
            return (r.X - a.X) * (b.X - a.X) + (r.Y - a.Y) * (b.Y - a.Y) > 0
                && (r.X - b.X) * (a.X - b.X) + (r.Y - b.Y) * (a.Y - b.Y) > 0;
        }

        // 1 counter-clockwise, -1 clockwise, 0 collinear within rounding error.
        int Orient(int i, int j, int k)
        {
            IPoint a = Points[i], b = Points[j], c = Points[k];
            double l = (b.X - a.X) * (c.Y - a.Y), r = (b.Y - a.Y) * (c.X - a.X);
            double det = l - r, tol = 1e-12 * (Math.Abs(l) + Math.Abs(r));
            return det > tol ? 1 : det < -tol ? -1 : 0;
        }

        // True if d lies strictly inside the circumcircle of counter-clockwise a, b, c.
        bool InCircle(int i, int j, int k, int m)
        {
            IPoint d = Points[m];
            double ax = Points[i].X - d.X, ay = Points[i].Y - d.Y;
            double bx = Points[j].X - d.X, by = Points[j].Y - d.Y;
            double cx = Points[k].X - d.X, cy = Points[k].Y - d.Y;
            double al = ax * ax + ay * ay, bl = bx * bx + by * by, cl = cx * cx + cy * cy;
            double det = al * (bx * cy - cx * by) + bl * (cx * ay - ax * cy) + cl * (ax * by - bx * ay);
            double tol = 1e-12 * (al * (Math.Abs(bx * cy) + Math.Abs(cx * by)) + bl * (Math.Abs(cx * ay) + Math.Abs(ax * cy))
                + cl * (Math.Abs(ax * by) + Math.Abs(bx * ay)));
            return det > tol;
        }
    }
}
