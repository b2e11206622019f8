/*
 * Applies the language's font override to text components and restores their own fonts when no
 * override is set. On Awake and on every language change, it rereads the override and walks all
 * texts, active or not, under this object and under otherTextParents. A static map remembers each
 * text's font as first seen, and a text returns to that font when the override is null. The map is
 * shared by all instances and cleared on destroy unless an intermediate scene is unloading.
 */
using System.Collections.Generic;
using System.Linq;
using TMPro;
using UnityEngine;

namespace Base {
    public class FontsManager : MonoBehaviour {
        [SerializeField]
        private GameObject[] otherTextParents;
        private static TMP_FontAsset _currentFont;
        private static Dictionary<TMP_Text, TMP_FontAsset> _cachedData = new Dictionary<TMP_Text, TMP_FontAsset>();

        private void Awake() {
            RefreshUsedFont();
            RefreshChildrenFonts();
            Events.Generic.OnLanguageChanged += OnLanguageChanged;
        }

        private void OnDestroy() {
            Events.Generic.OnLanguageChanged -= OnLanguageChanged;

            if (!SceneLoader.UnloadingIntermediateScene) {
                _cachedData.Clear();
            }
        }

        private void OnLanguageChanged() {
            RefreshUsedFont();
            RefreshChildrenFonts();
        }

        private void RefreshChildrenFonts() {
            foreach (var text in GetComponentsInChildren<TMP_Text>(includeInactive: true)) {
                RefreshFonts(text);
            }

            foreach (var parent in otherTextParents) {
                foreach (var text in parent.GetComponentsInChildren<TMP_Text>(includeInactive: true)) {
                    RefreshFonts(text);
                }
            }
        }

        public static void RefreshFonts(TMP_Text text) {
            // Fonts whose asset name contains the [StaticFont] marker are never swapped or
            // recorded.
            if (text.font.name.Contains("[StaticFont]")) {
                return;
            }

            if (!_cachedData.TryGetValue(text, out TMP_FontAsset previousFont)) {
                previousFont = _cachedData[text] = text.font;
            }

            // E.g. a text first seen with font F: an override O sets O, and a later null override
            // sets F again.
            TMP_FontAsset newFont = (_currentFont == null) ? previousFont : _currentFont;
            if (text.font == newFont) {
                return;
            }

            text.font = newFont;
        }

        /// <summary>
        /// Dropped entries are recorded anew, with the text's font at that time, at the next
        /// refresh.
        /// </summary>
        public static void ClearCachedFontData(TMP_Text[] texts) {
            foreach (var text in texts) {
                _cachedData.Remove(text);
            }
        }

        private void RefreshUsedFont() {
            _currentFont = GameData.GetCurrentFontOverride();
        }
    }
}
