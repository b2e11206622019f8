// Stand-in for UnityEngine.UI's Selectable, Navigation, Button and Slider (Unity is not available here).
using System;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    [Serializable]
    public struct Navigation
    {
        public Selectable selectOnUp { get; set; }
        public Selectable selectOnDown { get; set; }
        public Selectable selectOnLeft { get; set; }
        public Selectable selectOnRight { get; set; }
    }

    public class Selectable : MonoBehaviour
    {
        public Navigation navigation { get; set; }
    }

    /// <summary>A left click runs onClick.</summary>
    public class Button : Selectable, IPointerClickHandler
    {
        [Serializable]
        public class ButtonClickedEvent : UnityEvent
        {
        }

        public ButtonClickedEvent onClick = new ButtonClickedEvent();

        public void OnPointerClick(PointerEventData eventData)
        {
            if (eventData.button == PointerEventData.InputButton.Left) onClick.Invoke();
        }
    }

    /// <summary>A value between min and max shown by stretching the fill rect's anchors.</summary>
    [RequireComponent(typeof(RectTransform))]
    public class Slider : Selectable
    {
        public enum Direction { LeftToRight, RightToLeft, BottomToTop, TopToBottom }

        [Serializable]
        public class SliderEvent
        {
            [NonSerialized] Action<float> listeners;

            public void AddListener(Action<float> call) => listeners += call;
            public void RemoveListener(Action<float> call) => listeners -= call;
            public void Invoke(float value) => listeners?.Invoke(value);
        }

        float valueField, minField, maxField = 1f;
        Direction directionField;
        RectTransform fillRectField;

        public SliderEvent onValueChanged { get; set; } = new SliderEvent();

        public RectTransform fillRect
        {
            get => fillRectField;
            set
            {
                fillRectField = value;
                UpdateVisuals();
            }
        }

        public Direction direction
        {
            get => directionField;
            set
            {
                directionField = value;
                UpdateVisuals();
            }
        }

        public float minValue
        {
            get => minField;
            set
            {
                minField = value;
                Set(valueField);
            }
        }

        public float maxValue
        {
            get => maxField;
            set
            {
                maxField = value;
                Set(valueField);
            }
        }

        public float value
        {
            get => valueField;
            set => Set(value);
        }

        float Normalized => Mathf.Approximately(minField, maxField) ? 0f : Mathf.InverseLerp(minField, maxField, valueField);

        void Set(float input)
        {
            float v = Mathf.Clamp(input, minField, maxField);
            bool changed = valueField != v;
            valueField = v;
            UpdateVisuals();
            if (changed) onValueChanged.Invoke(v);
        }

        void UpdateVisuals()
        {
            if (!fillRectField) return;
            int axis = directionField == Direction.LeftToRight || directionField == Direction.RightToLeft ? 0 : 1;
            bool reverse = directionField == Direction.RightToLeft || directionField == Direction.TopToBottom;
            Vector2 min = Vector2.zero, max = Vector2.one;
            if (reverse) SetAxis(ref min, axis, 1f - Normalized);
            else SetAxis(ref max, axis, Normalized);
            fillRectField.anchorMin = min;
            fillRectField.anchorMax = max;
        }

        static void SetAxis(ref Vector2 v, int axis, float value)
        {
            if (axis == 0) v.x = value;
            else v.y = value;
        }
    }
}
