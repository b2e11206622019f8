// Stand-in for ViliWonka's KDTree library (DataStructures.ViliWonka.KDTree); queries scan the points.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace DataStructures.ViliWonka.KDTree
{
    public class KDTree
    {
        // The first Count entries are the tree's points; query results are indices into it.
        public Vector3[] Points;
        internal int Count;

        public KDTree(int maxPointsPerLeafNode = 32)
        {
            Points = new Vector3[0];
        }

        public KDTree(Vector3[] points, int maxPointsPerLeafNode = 32)
        {
            Points = points;
            Count = points.Length;
        }

        public void SetCount(int newSize)
        {
            Count = newSize;
            if (newSize > Points.Length)
            {
                System.Array.Resize(ref Points, newSize);
            }
        }

        public void Build<T>(List<T> items) where T : Component
        {
            SetCount(items.Count);
            for (int i = 0; i < items.Count; i++)
            {
                Points[i] = items[i].transform.position;
            }
        }

        // Queries read Points directly, so there is no index to rebuild.
        public void Rebuild(int maxPointsPerLeafNode = -1)
        {
        }
    }

    public class KDQuery
    {
        public KDQuery(int queryNodesSize = 2048)
        {
        }

        public void ClosestPoint(KDTree tree, Vector3 queryPosition, List<int> resultIndices)
        {
            KNearest(tree, queryPosition, 1, resultIndices);
        }

        // Appends the k nearest indices, nearest first (equal distances by index).
        public void KNearest(KDTree tree, Vector3 queryPosition, int k, List<int> resultIndices)
        {
            resultIndices.AddRange(Enumerable.Range(0, tree.Count).OrderBy(i => (tree.Points[i] - queryPosition).sqrMagnitude).Take(k));
        }

        public void Radius(KDTree tree, Vector3 queryPosition, float queryRadius, List<int> resultIndices)
        {
            for (int i = 0; i < tree.Count; i++)
            {
                if ((tree.Points[i] - queryPosition).sqrMagnitude <= queryRadius * queryRadius)
                {
                    resultIndices.Add(i);
                }
            }
        }

        // Appends the indices of the points inside the box min..max, bounds included.
        public void Interval(KDTree tree, Vector3 min, Vector3 max, List<int> resultIndices)
        {
            for (int i = 0; i < tree.Count; i++)
            {
                Vector3 p = tree.Points[i];
                if (p.x >= min.x && p.x <= max.x && p.y >= min.y && p.y <= max.y && p.z >= min.z && p.z <= max.z)
                {
                    resultIndices.Add(i);
                }
            }
        }
    }
}
