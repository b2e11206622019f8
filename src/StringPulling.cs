/*
 * Turns a chain of navigation triangles into a short polyline with the simple funnel algorithm.
 * ParseNodes makes a portal from each consecutive node pair: the two vertex ids of their shared
 * edge, ordered by FindEdge. Optimize then sweeps a funnel from the start across those portals and
 * the goal, and adds a corner whenever one side would cross the other. Side tests use only x and
 * z, so height is ignored. Points are appended to the caller's pathOut, which is not cleared
 * first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Base
{
    public class StringPulling
    {
        public void Optimize(NavGraphPlus graph, Vector3 from, Vector3 to, List<NavNode> pathIn, List<Vector3> pathOut)
        {
            // The start is added first. With an empty node list it is the only point added, and
            // the goal is not added.
            AddToPath(pathOut, from);

            if (pathIn.Count <= 0) return;

            // The anchors hold the portal index at which each side was last tightened. After a
            // corner is added, the sweep restarts just past that index.
            int iLeftCornerAnchor = 0;
            int iRightCornerAnchor = 0;

            List<FunnelPortal> edges = ObjectPool.GetFromGenericPool<List<FunnelPortal>>();
            ParseNodes(pathIn, graph, edges);

            Vector3 portalApex = from;
            // With no portal (a single-node path, or a first pair with no shared edge) the funnel
            // opens on the goal, so the path is the start and the goal.
            Vector3 portalLeft = edges.Count > 0 ? graph.GetVertex(edges[0].il) : to; // first sorted by id LESS
            Vector3 portalRight = edges.Count > 0 ? graph.GetVertex(edges[0].ir) : to; // first sorted by id greater

            // The goal is the last portal, both sides at it, so the corner before it is kept.
            for (int i = 1; i <= edges.Count; i++ )
            {
                Vector3 left = i < edges.Count ? graph.GetVertex(edges[i].il) : to;
                Vector3 right = i < edges.Count ? graph.GetVertex(edges[i].ir) : to;

                bool isRight = IsRight(portalApex, portalRight, right); // right side narrows
                if (isRight)
                {
                    // The right side may move inward unless it would cross past the left side.
                    // When the apex still equals portalRight, the funnel has just reset, so the
                    // move is always taken.
                    bool bad = portalApex != portalRight && IsRight(portalApex, portalLeft, right);
                    if (!bad)
                    {
                        portalRight = right;
                        iRightCornerAnchor = i;
                    }
                    else
                    {
                        // The right side crossed the left, so the left corner becomes a path point
                        // and the new apex. The funnel collapses onto it, and because the for
                        // increment still runs after continue, the loop resumes at the portal
                        // after the left anchor.
                        AddToPath(pathOut, portalLeft);
                        portalApex = portalLeft;

                        int anchor = iLeftCornerAnchor;
                        portalLeft = portalApex;
                        portalRight = portalApex;
                        iLeftCornerAnchor = anchor;
                        iRightCornerAnchor = anchor;
                        i = anchor;

                        continue;
                    }
                }

                bool isLeft = IsLeft(portalApex, portalLeft, left); // left side narrows
                if (isLeft)
                {
                    bool bad = portalApex != portalLeft && IsLeft(portalApex, portalRight, left);
                    if (!bad)
                    {
                        portalLeft = left;
                        iLeftCornerAnchor = i;
                    }
                    else
                    {
                        // Mirror of the right-side case: the right corner becomes the new apex and
                        // the sweep resumes after the right anchor. No continue is needed because
                        // this is the last step of the body.
                        AddToPath(pathOut, portalRight);
                        portalApex = portalRight;

                        int anchor = iRightCornerAnchor;
                        portalLeft = portalApex;
                        portalRight = portalApex;
                        iLeftCornerAnchor = anchor;
                        iRightCornerAnchor = anchor;
                        i = anchor;
                    }
                }
            }

            AddToPath(pathOut, to);

            ObjectPool.ReturnToGenericPool(edges);
        }

        private static void AddToPath(List<Vector3> pathOut, Vector3 point)
        {
            // A point equal to the last one is skipped, so a corner that coincides with the start
            // or goal is not listed twice.
            if (pathOut.Count <= 0 || pathOut[pathOut.Count - 1] != point)
                pathOut.Add(point);
        }


        private void ParseNodes(List<NavNode> path, NavGraphPlus graph, List<FunnelPortal> buffer)
        {
            if (path.Count <= 0) return;

            NavNode last = path[0];

            for (int i = 1; i < path.Count; i++)
            {
                NavNode current = path[i];

                if (FindEdge(graph, last, current, out int i0, out int i1))
                {
                    FunnelPortal portal = new FunnelPortal { il = i0, ir = i1 };
                    buffer.Add(portal);
                }
                else
                {
                    // A pair with no shared edge ends parsing but keeps the portals found so far.
                    // The funnel then runs from those portals straight to the goal.
                    Debug.Log("Incomplete path");
                    return;
                }

                last = current;
            }
        }

        private bool IsLeft(Vector3 from, Vector3 shouldBeLeft, Vector3 shouldBeRight)
        {
            float cross = SimpleCross(from, shouldBeLeft, shouldBeRight);
            // Collinear points, with a cross of zero, count as both left and right.
            return cross >= 0f;
        }

        private bool IsRight(Vector3 from, Vector3 shouldBeRight, Vector3 shouldBeLeft)
        {
            float cross = SimpleCross(from, shouldBeRight, shouldBeLeft);
            return cross <= 0f;
        }

        private float SimpleCross(Vector3 from, Vector3 shouldBeLeft, Vector3 shouldBeRight)
        {
            float ax = shouldBeLeft.x - from.x;
            float az = shouldBeLeft.z - from.z;

            float bx = shouldBeRight.x - from.x;
            float bz = shouldBeRight.z - from.z;

            // Example: with from at the origin, shouldBeLeft at (0,0,1) and shouldBeRight at
            // (1,0,1), the result is 1*1 - 0*1 = 1. A positive value means the first point lies
            // left of the second, seen from above with +z ahead.
            return bx * az - ax * bz;
        }

        private bool FindEdge(NavGraphPlus graph, NavNode node0, NavNode node1, out int i0, out int i1)
        {
            // Only exactly two shared vertices form an edge. One shared corner or none returns
            // false with both ids set to 0.
            VertID[] found = node0.vertices.Intersect(node1.vertices).OrderBy(n => (int)n).ToArray();
            if (found.Length == 2)
            {
                Vector3 a = graph.GetVertex((int)found[0]);
                Vector3 b = graph.GetVertex((int)found[1]);

                Vector3 center = (graph.GetVertex((int)node0.vertices[0])
                                       + graph.GetVertex((int)node0.vertices[1])
                                       + graph.GetVertex((int)node0.vertices[2])) / 3f;

                // The winding of node0's centre and the two vertices decides the order. If the
                // plane through them faces up, the lower id stays first; otherwise the ids swap.
                // This puts il and ir on consistent sides of the crossing.
                Plane surfacePlane = new Plane(center, a, b);
                if (Vector3.Dot(surfacePlane.normal, Vector3.up) >= 0f)
                {
                    i0 = (int)found[0];
                    i1 = (int)found[1];
                }
                else
                {
                    i0 = (int)found[1];
                    i1 = (int)found[0];
                }


                return true;
            }

            i0 = i1 = 0;
            return false;
        }


        private struct FunnelPortal
        {
            public int il;
            public int ir;

            public override string ToString() => $"L:{il} -> R:{ir}";
        }
    }
}
