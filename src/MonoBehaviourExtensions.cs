/*
 * Small helpers for components and colors: comparing two behaviours' distances to a target,
 * darkening a color, and finding a component on self and then on ancestors.
 */
using UnityEngine;

namespace Base
{
    public static class MonoBehaviourExtensions
    {
        public static bool IsCloserTo(this MonoBehaviour mono1, Vector3 target, MonoBehaviour mono2)
        {
            // A missing rival counts as farther; ties return false since the comparison is strict.
            if (mono2 == null)
            {
                return true;
            }
            float firstSqrDistance = Vector3.SqrMagnitude(mono1.transform.position - target);
            float secondSqrDistance = Vector3.SqrMagnitude(mono2.transform.position - target);
            return firstSqrDistance < secondSqrDistance;
        }
        public static Color Darken(this Color color, float magnitude)
        {
            Color newColor = color;
            // RGB are scaled by 1 - magnitude, e.g. 0.25 keeps 75 percent; alpha is untouched and
            // nothing is clamped.
            magnitude = 1f - magnitude;
            newColor.r *= magnitude;
            newColor.g *= magnitude;
            newColor.b *= magnitude;
            return newColor;
        }
        public static T GetComponentInSelfOrParent<T>(this Component component) where T : Component
        {
            return component.GetComponent<T>() is T t && t ? t : component.GetComponentInParent<T>();
        }
    }
}
