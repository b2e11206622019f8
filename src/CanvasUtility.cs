/*
 * Static screen helpers: three overloads test whether a screen position lies outside the screen
 * rectangle, each widening or narrowing the bounds in its own way. A fourth method picks which of
 * three fixed aspect ratios the current screen is nearest. All read Screen.width and Screen.height
 * at call time, so results follow the current resolution.
 */
using UnityEngine;

namespace Base
{
    public static class CanvasUtility
    {
        public enum ScreenAspect
        {
            A1609,
            A1610,
            A2109
        }

        public static bool IsOffscreen(Vector3 screenPos, float canvasScale, float additionalFilling)
        {
            // The margin pushes every bound outward. With width 1920, scale 1 and margin 50, x
            // from -50 to 1970 counts as on screen. The lower bounds multiply zero, so the scale
            // never moves them.
            if (screenPos.x > Screen.width * canvasScale + additionalFilling) return true;
            if (screenPos.x < 0 * canvasScale - additionalFilling) return true;
            if (screenPos.y > Screen.height * canvasScale + additionalFilling) return true;
            if (screenPos.y < 0 * canvasScale - additionalFilling) return true;
            return false;
        }

        public static bool IsOffscreen(Vector3 screenPos, RectTransform img, float canvasScale)
        {
            // The bounds shrink inward by half the image size. A 100-wide image at scale 1 on a
            // 1920-wide screen is on screen only for x from 50 to 1870.
            if (screenPos.x > Screen.width - img.sizeDelta.x / 2 * canvasScale) return true;
            if (screenPos.x < 0 + img.sizeDelta.x / 2 * canvasScale) return true;
            if (screenPos.y > Screen.height - img.rect.height / 2 * canvasScale) return true;
            if (screenPos.y < 0 + img.rect.height / 2 * canvasScale) return true;
            return false;
        }

        public static bool IsOffscreen(Vector3 screenPos, float canvasScale)
        {
            if (screenPos.x > Screen.width * canvasScale) return true;
            if (screenPos.x < 0) return true;
            if (screenPos.y > Screen.height * canvasScale) return true;
            if (screenPos.y < 0) return true;
            return false;
        }

        public static ScreenAspect GetClosestScreenAspect()
        {
            float aspect = (float)Screen.width / Screen.height;

            float diff1610 = Mathf.Abs(aspect - 1.6f);
            float diff1609 = Mathf.Abs(aspect - 1.777777777777778f);
            float diff2109 = Mathf.Abs(aspect - 2.333333333333333f);

            // The comparisons are strict, so a tie between two ratios passes none of these tests
            // and falls through to the A1609 default below.
            if (diff1610 < diff1609 && diff1610 < diff2109) return ScreenAspect.A1610;
            if (diff1609 < diff1610 && diff1609 < diff2109) return ScreenAspect.A1609;
            if (diff2109 < diff1609 && diff2109 < diff1610) return ScreenAspect.A2109;

            return ScreenAspect.A1609;
        }
    }
}
