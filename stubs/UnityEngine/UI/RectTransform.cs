// Stand-in for UnityEngine.RectTransform (Unity is not available here): a rect placed by anchors in its parent's rect.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class RectTransform : Transform
    {
        // localPosition (kept by Transform) is the pivot's place; anchoredPosition is derived from it,
        // as in Unity. When a rect changes, the anchored positions below it are kept.
        Vector2 anchorMinValue = new Vector2(0.5f, 0.5f), anchorMaxValue = new Vector2(0.5f, 0.5f);
        Vector2 pivotValue = new Vector2(0.5f, 0.5f), sizeDeltaValue = new Vector2(100f, 100f);

        public Vector2 anchorMin { get => anchorMinValue; set => Change(() => anchorMinValue = value); }
        public Vector2 anchorMax { get => anchorMaxValue; set => Change(() => anchorMaxValue = value); }
        public Vector2 pivot { get => pivotValue; set => Change(() => pivotValue = value); }
        public Vector2 sizeDelta { get => sizeDeltaValue; set => Change(() => sizeDeltaValue = value); }

        Rect ParentRect => parent is RectTransform p ? p.rect : default;

        // The anchor reference point in the parent's space: the point of the anchor box at the pivot's fraction.
        Vector2 AnchorReference
        {
            get
            {
                Rect p = ParentRect;
                return new Vector2(p.x + p.width * (anchorMinValue.x + (anchorMaxValue.x - anchorMinValue.x) * pivotValue.x),
                    p.y + p.height * (anchorMinValue.y + (anchorMaxValue.y - anchorMinValue.y) * pivotValue.y));
            }
        }

        public Vector2 anchoredPosition
        {
            get => (Vector2)localPosition - AnchorReference;
            set
            {
                Vector2 p = AnchorReference + value;
                localPosition = new Vector3(p.x, p.y, localPosition.z);
            }
        }

        /// <summary>The rect in local space, relative to the pivot.</summary>
        public Rect rect
        {
            get
            {
                Rect p = ParentRect;
                var size = new Vector2(p.width * (anchorMaxValue.x - anchorMinValue.x) + sizeDeltaValue.x,
                    p.height * (anchorMaxValue.y - anchorMinValue.y) + sizeDeltaValue.y);
                return new Rect(-pivotValue.x * size.x, -pivotValue.y * size.y, size.x, size.y);
            }
        }

        /// <summary>Lower-left corner relative to the lower-left anchor.</summary>
        public Vector2 offsetMin
        {
            get => anchoredPosition - Scale(sizeDeltaValue, pivotValue);
            set
            {
                Vector2 d = value - offsetMin;
                Change(() =>
                {
                    sizeDeltaValue -= d;
                    anchoredPosition += Scale(d, Vector2.one - pivotValue);
                }, false);
            }
        }

        /// <summary>Upper-right corner relative to the upper-right anchor.</summary>
        public Vector2 offsetMax
        {
            get => anchoredPosition + Scale(sizeDeltaValue, Vector2.one - pivotValue);
            set
            {
                Vector2 d = value - offsetMax;
                Change(() =>
                {
                    sizeDeltaValue += d;
                    anchoredPosition += Scale(d, pivotValue);
                }, false);
            }
        }

        static Vector2 Scale(Vector2 a, Vector2 b) => new Vector2(a.x * b.x, a.y * b.y);

        /// <summary>Bottom-left, top-left, top-right, bottom-right, in world space.</summary>
        public void GetWorldCorners(Vector3[] corners)
        {
            Rect r = rect;
            corners[0] = TransformPoint(new Vector3(r.x, r.y, 0f));
            corners[1] = TransformPoint(new Vector3(r.x, r.y + r.height, 0f));
            corners[2] = TransformPoint(new Vector3(r.x + r.width, r.y + r.height, 0f));
            corners[3] = TransformPoint(new Vector3(r.x + r.width, r.y, 0f));
        }

        internal bool ContainsScreenPoint(Vector2 point)
        {
            var local = InverseTransformPoint(new Vector3(point.x, point.y, position.z));
            Rect r = rect;
            return local.x >= r.x && local.x <= r.x + r.width && local.y >= r.y && local.y <= r.y + r.height;
        }

        /// <summary>Applies a change of this rect, keeping the children's (and unless told otherwise this
        /// one's) anchored positions, and marks the graphics whose rect size changed.</summary>
        internal void Change(Action apply, bool keepSelf = true)
        {
            var below = new List<(RectTransform rt, Vector2 pos, Vector2 size)>();
            Collect(this, below);
            apply();
            foreach (var (rt, pos, size) in below)
            {
                if (rt != this || keepSelf) rt.anchoredPosition = pos;
                if (rt.rect.size.x != size.x || rt.rect.size.y != size.y)
                    foreach (var g in rt.gameObject.GetComponents<UI.Graphic>()) g.SetVerticesDirty();
            }
        }

        static void Collect(RectTransform rt, List<(RectTransform, Vector2, Vector2)> list)
        {
            list.Add((rt, rt.anchoredPosition, rt.rect.size));
            foreach (var child in rt.children)
                if (child is RectTransform c) Collect(c, list);
        }
    }
}
