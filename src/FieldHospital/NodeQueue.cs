/*
 * Binary heap of Nodes keyed by fCost, stored in a list where slot i has children at 2i+1 and
 * 2i+2. Each node records its slot in queueIndex, and Swap updates both the list and the fields
 * together. Sift-up and sift-down both move larger fCost values toward slot 0, so Dequeue returns
 * the node with the largest fCost.
 */
using System.Collections.Generic;

namespace FieldHospital{
    public class NodeQueue{
        private List<Node> nodes;

        public NodeQueue(int capacity){
            nodes = new List<Node>(capacity);
        }

        public int Count => nodes.Count;

        public void Enqueue(Node node){
            node.queueIndex = nodes.Count;
            nodes.Add(node);
            ReorderUpwards(node);
        }

        public Node Dequeue(){
            // Calling this on an empty queue throws, because slot 0 does not exist.
            var first = nodes[0];
            var last = nodes[Count - 1];
            nodes.RemoveAt(Count - 1);
            if (nodes.Count > 0){
                last.queueIndex = 0;
                nodes[0] = last;
                ReorderDownwards(last);
            }

            return first;
        }
        
        private void ReorderUpwards(Node node){
            // At slot 0 the parent index is (0-1)/2, which truncates to 0. The node then compares
            // with itself and the loop stops.
            int parentIndex = (node.queueIndex - 1) / 2; 
            while (true){
                var parent = nodes[parentIndex];
                if (node.fCost <= parent.fCost) break;
                Swap(node,parent);
                parentIndex = (node.queueIndex - 1) / 2; 
            }
        }
        private void ReorderDownwards(Node node){
            while (true){
                    int iLeft = node.queueIndex * 2 + 1;
                int iRight = node.queueIndex * 2 + 2;
                if (iLeft >= nodes.Count){
                    // No children
                    return;
                }

                int index = iLeft;
                if (iRight < nodes.Count && nodes[iLeft].fCost < nodes[iRight].fCost){
                    //the right node is further away than the left node;
                    index = iRight;
                }

                // Stops once the node is at least as large as its larger child. For example, fCost
                // 5 with children 7 and 9 swaps with 9.
                if (node.fCost >= nodes[index].fCost){
                    break;
                }

                Swap(node, nodes[index]);
            }
        }
        
        private void Swap(Node a, Node b){
            nodes[a.queueIndex] = b;
            nodes[b.queueIndex] = a;
            var aIndex = a.queueIndex;
            a.queueIndex = b.queueIndex;
            b.queueIndex = aIndex;
        }
    }
}
