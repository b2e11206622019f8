/*
 * Transform utilities for ancestry tests, resetting or copying poses, world-space rectangles of UI
 * elements, distance comparison and component search among ancestors.
 */
using UnityEngine;

namespace Base
{
    public static class TransformExtensions
    {
        /// <summary>
        /// True for the transform itself or for any ancestor at any depth, found by walking up the
        /// parent links.
        /// </summary>
        public static bool IsAmongChildrenOf(this Transform child, Transform parent)
        {
            if (child == parent)
            {
                return true;
            }
            while (child.parent != null)
            {
                if (child.parent == parent)
                {
                    return true;
                }
                child = child.parent;
            }
            return false;
        }

        /// <summary>
        /// Position and rotation are set in world space, but scale is set locally.
        /// </summary>
        public static void Reset(this Transform transform)
        {
            transform.position = Vector3.zero;
            transform.rotation = Quaternion.identity;
            transform.localScale = Vector3.one;
        }
        public static void ResetAndUnparent(this Transform transform)
        {
            // Unparenting first makes the local scale set by Reset equal the world scale.
            transform.SetParent(null);
            Reset(transform);
        }
        public static void LocalReset(this Transform transform)
        {
            transform.localPosition = Vector3.zero;
            transform.localRotation = Quaternion.identity;
            transform.localScale = Vector3.one;
        }

        public static void Copy(this Transform transform, Transform other, bool alsoParent = true)
        {
            if (alsoParent)
            {
                // Reparenting before copying makes the copied local scale relative to the same
                // parent as other's; without it, the scale is relative to this transform's own
                // parent.
                transform.SetParent(other.parent);
            }
            transform.position = other.position;
            transform.rotation = other.rotation;
            transform.localScale = other.localScale;
        }

        /// <summary>
        /// Shared buffer for GetWorldCorners; corner 0 is the bottom-left in world space.
        /// </summary>
        static Vector3[] rectCorners = new Vector3[4];
        public static Rect GetWorldRect(this RectTransform rt)
        {
            rt.GetWorldCorners(rectCorners);

            // Size is lossy scale times the rect's local size and does not account for rotation.
            Vector2 size = new Vector2(
                        rt.lossyScale.x * rt.rect.size.x,
                        rt.lossyScale.y * rt.rect.size.y);

            return new Rect(rectCorners[0], size);
        }

        public static bool IsCloserToThan(this Transform tr, Transform target, Transform other)
        {
            float diff = (other.position - target.position).sqrMagnitude;
            return (tr.position - target.position).sqrMagnitude < diff;
        }

        public static bool isVisible(this Transform transform, float visibilityDistance)
        {
            return true;
        }


        /// <summary>
        /// Starts at the parent, not the transform itself, and returns null when no ancestor has T;
        /// GetComponent also finds components on inactive objects.
        /// </summary>
        public static T GetComponentInParentInactive<T>(Transform transform) where T : Component
        {
            Transform current = transform;
            while (current.parent)
            {
                T t = current.parent.GetComponent<T>();
                if (t)
                {
                    return t;
                }
                current = current.parent;
            }
            return default;
        }
    }
}
