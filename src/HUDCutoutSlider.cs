/*
 * Makes a slider's fill reveal its sprite rather than stretch it. Awake copies the fill rect as a
 * child and hides the original's sprite behind a Mask. Each value change then widens the copy, so
 * the image keeps its size and the fill's bounds cut it.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Base {
    [RequireComponent(typeof(Slider))]
    public class HUDCutoutSlider : MonoBehaviour {
        private Slider _slider;
        private RectTransform _dummyFillRect;

        private void Awake() {
            _slider = GetComponent<Slider>();
            _slider.onValueChanged.AddListener(OnValueChanged);

            _dummyFillRect = Instantiate(_slider.fillRect);
            _dummyFillRect.SetParent(_slider.fillRect);
            _dummyFillRect.LocalReset();

            _slider.fillRect.GetComponent<Image>().sprite = null;

            if (!_slider.fillRect.gameObject.GetComponent<Mask>()) {
                var mask = _slider.fillRect.gameObject.AddComponent<Mask>();
                mask.showMaskGraphic = false;
            }

            _dummyFillRect.anchorMin = Vector2.zero;
            _dummyFillRect.anchorMax = Vector2.one;
            _dummyFillRect.offsetMin = Vector2.zero;
            _dummyFillRect.offsetMax = Vector2.zero;
            // Sized for the starting value, as the listener hears only later changes.
            OnValueChanged(_slider.value);
        }

        private void OnValueChanged(float value) {
            var parent = _slider.fillRect.parent as RectTransform;
            // The extra width equals the unfilled share of the track; e.g. width 200 and value
            // 0.25 give 150. The copy is then shifted by 75 toward the unfilled side (negative for
            // RightToLeft), so its far edge stays beyond the fill.
            var dimension = (parent.rect.width + parent.sizeDelta.x) * (1f - value);
            _dummyFillRect.sizeDelta = new Vector2(dimension, 0f);
            _dummyFillRect.anchoredPosition = new Vector2(
                _slider.direction == Slider.Direction.RightToLeft ? -dimension / 2f : dimension / 2f, 0f);
        }
    }
}
