/*
 * A* search node for one navigation-mesh vertex. It holds integer path costs, open and closed
 * flags, a parent link for walking the path back, its neighbour array and its slot in NodeQueue's
 * heap.
 */
using UnityEngine;

namespace FieldHospital{
    public class Node{
        public Node(int index, Vector3 vector,int tri){
            this.index = index;
            this.vector = vector;
            this.tri = tri;
        }
        
        public Node parent{ get; set; }
        public int index{ get; set; }
        public int tri{ get; set; }

        /// <summary>
        /// Estimated distance to the goal
        /// </summary>
        public int hCost{ get; set; }

        /// <summary>
        /// Distance from the start node
        /// </summary>
        public int gCost{ get; set; }
        

        /// <summary>
        /// The sum is the key NodeQueue orders by.
        /// </summary>
        public int fCost => hCost+gCost;

        public bool opened{get; set; }
        public bool closed{get; set; }

        public Vector3 vector{ get; set; }

        public Node[] neighbours{ get; set; }

        /// <summary>
        /// Kept in step by NodeQueue's Swap. The value goes stale once the node has been dequeued.
        /// </summary>
        public int queueIndex{ get; set; }
    }
}
