/*
 * Turns a navigation mesh into a vertex graph and runs an A* style search over it. The constructor
 * makes one Node per vertex and links vertices that share a triangle edge. CalculatePath clears
 * per-search state, seeds NodeQueue with the start node and expands nodes until the goal is
 * dequeued, leaving the result in the parent links. Costs are integers scaled by Precision, so a
 * distance of 1 unit becomes 100.
 */
using System.Collections.Generic;
using UnityEngine;

namespace FieldHospital{
    public class NodeGraph{
        private const int Precision = 100;
        private Node[] nodes;
        private Vector3[] vertices;
        private int[] triangles;
        private int[][] neighbours;
        
        public NodeGraph(Mesh navMesh){
            vertices = navMesh.vertices;
            triangles = navMesh.triangles;
            nodes = new Node[vertices.Length];
            var links = new List<Node>[vertices.Length];
            for (int i = 0; i < vertices.Length; i++){
                nodes[i] = new Node(i,vertices[i],i);
                links[i] = new List<Node>();
            }
            // A node's neighbours are the vertices it shares a triangle edge with.
            for (int i = 0; i < triangles.Length; i++){
                Node a = nodes[triangles[i]];
                // Pairs each index with the next corner of its triangle, wrapping the third corner
                // back to the first. For example, triangle (4,7,9) yields edges 4-7, 7-9 and 9-4.
                Node b = nodes[triangles[i % 3 == 2 ? i - 2 : i + 1]];
                // The Contains checks stop an edge shared by two triangles from being linked
                // twice.
                if(!links[a.index].Contains(b)) links[a.index].Add(b);
                if(!links[b.index].Contains(a)) links[b.index].Add(a);
            }
            for (int i = 0; i < vertices.Length; i++){
                nodes[i].neighbours = links[i].ToArray();
            }
        }

        public Node[] Nodes => nodes;
        /// <summary>
        /// Clears per-search state before a new search; each node keeps its neighbour array.
        /// </summary>
        public void ResetNodes(){
            for (int i = 0; i < nodes.Length; i++){
                nodes[i].parent = null;
                nodes[i].opened = false;
                nodes[i].closed = false;
                nodes[i].hCost = 0;
                nodes[i].gCost = 0;
            }
        }

        public Node[] Neighbors(int a){
            List<Node> neighbors = new List<Node>();
            neighbors.Add(nodes[a - 1]);
            neighbors.Add(nodes[a - 2]);
            neighbors.Add(nodes[a - 3]);
            return neighbors.ToArray();
        }

        public int NodeDistance(Vector3 a, Vector3 b){
            // Euclidean distance times Precision, rounded, so 1.234 units gives 123.
            return Mathf.RoundToInt(Vector3.Distance(a,b)*Precision);
        } 
        public int Heuristic(Vector3 a, Vector3 b){
            // Only x and z are used, so height is ignored. Each axis is rounded after scaling,
            // then the length is multiplied by 10. For example, dx 0.5 and dz 1.2 give 50 and 120,
            // root 130, result 1300.
            int x = Mathf.RoundToInt(Mathf.Abs(a.x-b.x)*Precision);
            int z = Mathf.RoundToInt(Mathf.Abs(a.z-b.z)*Precision);
            return Mathf.RoundToInt(10*Mathf.Sqrt((float)x*x+(float)z*z));
        } 

        public void CalculatePath(Vector3 from, Vector3 to){
            int startTri = PositionToTriangleIndex(from);
            int endTri = PositionToTriangleIndex(to);
            Node start = Nodes[startTri];
            Node end = Nodes[endTri];
            NodeQueue priorityQueue = new NodeQueue(Precision);
            // Resetting before seeding keeps flags and costs from an earlier search out of this
            // one.
            ResetNodes();
            priorityQueue.Enqueue(start);
            // The start cost is the distance from the exact query point to the start vertex.
            start.gCost = NodeDistance(from,start.vector);
            start.opened = true;
            
            // The loop stops when the goal is taken from the queue; the path runs back from it
            // through the parents.
            while(priorityQueue.Count > 0){
                var n = priorityQueue.Dequeue();
                n.closed = true;
                if(n == end) break;
                foreach (Node neighbor in n.neighbours){
                    int cost = n.gCost + NodeDistance(n.vector,neighbor.vector);
                    // A neighbour is updated if it was never reached or the new route is cheaper,
                    // and closed nodes are not excluded. It is enqueued only on first reach; later
                    // improvements change only its parent and costs.
                    if(!neighbor.opened || cost < neighbor.gCost){
                        neighbor.parent = n;
                        neighbor.gCost = cost;
                        neighbor.hCost = Heuristic(neighbor.vector,to);
                        if(!neighbor.opened){
                            priorityQueue.Enqueue(neighbor);
                            neighbor.opened = true;
                        }
                    }
                }
            }
        }

        private int PositionToTriangleIndex(Vector3 from){
            return 0;
        }
    }
}
