/*
 * Each frame, in edit mode too, sets the RectTransform's height to referenceValue plus its
 * anchored y, never below zero, and its width delta to 0; e.g. 200 and -50 give 150, while -250
 * gives 0.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Base
{
    [ExecuteAlways]
    public class UIMinSizeConstraint : MonoBehaviour
    {
        [SerializeField]
        private float referenceValue = 0;

        void Update()
        {
            RectTransform rt = transform as RectTransform;
            float graphicY = rt.anchoredPosition.y;
            float newHeight = referenceValue + graphicY;
            if (newHeight < 0)
            {
                newHeight = 0;
            }
            rt.sizeDelta = new Vector2(0, newHeight);
        }
    }
}
