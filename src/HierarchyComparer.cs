using System.Collections.Generic;
using UnityEngine;

namespace Base
{
    /// <summary>
    /// Orders objects by their position in a depth-first walk of the hierarchy under root; every
    /// compared object must lie under root or the parent walk never ends.
    /// </summary>
    public class HierarchyComparer<T> : IComparer<T> where T : MonoBehaviour
    {
        #region Data Members
        /// <summary>
        /// Stacks are reused across calls, so one comparer must not be used from two threads at
        /// once.
        /// </summary>
        private Stack<Transform> xParents = new Stack<Transform>();
        private Stack<Transform> yParents = new Stack<Transform>();
        private Transform _root;

        #endregion

        #region Methods

        public HierarchyComparer(Transform root)
        {
            _root = root;
        }

        public int Compare(T x, T y)
        {
            //Do a little optimization to avoid parent fetching when both x and y have the same parent.
            if (x.transform.parent == y.transform.parent)
                return CompareSiblingIndex(x.transform, y.transform);

            //Clear parents
            xParents.Clear();
            yParents.Clear();

            //Collect all parents of the left one
            Transform xParent = x.transform;
            do
            {
                xParents.Push(xParent);
                xParent = xParent.parent;
            }
            while (xParent != _root);

            //Collect all parents of the right one
            Transform yParent = y.transform;
            do
            {
                yParents.Push(yParent);
                yParent = yParent.parent;
            }
            while (yParent != _root);

            //Looking for the parent which both left and right ones share
            while (xParents.Count > 0 && yParents.Count > 0)
            {
                Transform xp = xParents.Pop();
                Transform yp = yParents.Pop();

                if (xp != yp)
                    return CompareSiblingIndex(xp, yp);
            }

            // Zero when one object is an ancestor of the other.
            return 0;
        }

        private int CompareSiblingIndex(Transform x, Transform y)
        {
            int xIndex = x.GetSiblingIndex();
            int yIndex = y.GetSiblingIndex();

            if (xIndex < yIndex)
                return -1;
            else if (xIndex > yIndex)
                return 1;

            return 0;
        }

        #endregion
    }
}
