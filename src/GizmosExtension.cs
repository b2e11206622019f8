/*
 * Draws a flat wire rectangle gizmo in a transform's local space, with size giving its x and z
 * extents.
 */
using UnityEngine;

namespace Base
{
    public static class GizmosExtension
    {
        public static void DrawArea(Transform center, Vector2 size)
        {
            // The matrix stays set after this returns, so later Gizmos calls also draw in this
            // transform's space.
            Gizmos.matrix = center.localToWorldMatrix;
            Gizmos.DrawWireCube(Vector3.zero, new Vector3(size.x, 0f, size.y));
        }

        public static void DrawCircle(Transform center, float radius)
        {

        }
    }
}
