/*
 * TextFormattable drives either a TextMeshPro or a legacy UI Text on the same object. SetText
 * rewrites sprite tags through TMPControlsHelperSpritesManager, writes the result, and rebuilds
 * the layout above the nearest parent LayoutGroup. TextLocalised treats each value passed to
 * SetText as a lockit key and writes the GameData.Lang entry for it. It remembers the key and
 * resolves it again on every OnLanguageChanged, so the text follows the current language.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace Base
{
    public class TextFormattable : MonoBehaviour
    {
        public TMP_Text TMPText { get; protected set; }

        protected string _currentText;

        protected Text _unityText;
        private LayoutGroup _layoutGroup;
        private bool _layoutGroupSought;

        /// <summary>
        /// The components are looked up on first use rather than in Awake, so text set before Awake
        /// still works.
        /// </summary>
        private void TryInitializeComponent()
        {
            if (_unityText != null || TMPText != null)
            {
                return;
            }

            _unityText = GetComponent<Text>();
            TMPText = GetComponent<TMP_Text>();
        }

        public string text
        {
            get
            {
                TryInitializeComponent();
                // TextMeshPro is preferred when both components are present.
                return TMPText ? TMPText.text : _unityText.text;
            }
        }

        protected virtual void Awake()
        {
        }

        public virtual void SetText(string text)
        {
            TryInitializeComponent();
            _currentText = text;
            if (_currentText.Length > 0)
            {
                string spritesetName = null;
                int index = -1;
                // Each search starts after the previous tag's start. A tag such as <#set_key> is a
                // sprite tag; one without an underscore before its > is skipped.
                while ((index = _currentText.IndexOf("<#", index + 1)) > -1)
                {
                    var closeTag = _currentText.IndexOf(">", index);
                    var divider = _currentText.IndexOf("_", index);
                    if (divider < 0 || divider > closeTag)
                    {
                        // not a sprite link in the first place
                        continue;
                    }

                    // For <#set_key> at index 0, closeTag is 9 and divider is 5, so fullTag is the
                    // whole tag and the set name is "set".
                    var fullTag = _currentText.Substring(index, closeTag - index + 1);
                    // Only the first sprite tag's set name is resolved and applied to the TMP
                    // sprite asset. Later tags are replaced using that same name.
                    if (spritesetName == null)
                    {
                        spritesetName = fullTag.Substring(2, divider - index - 2);
                        var asset = TMPControlsHelperSpritesManager.GetAssetFor(spritesetName);
                        if (asset == null)
                        {
                            continue;
                        }

                        if (TMPText)
                        {
                            TMPText.spriteAsset = asset;
                        }
                    }

                    // Replace rewrites every identical copy of the tag at once, not just this one.
                    _currentText = _currentText.Replace(fullTag,
                        TMPControlsHelperSpritesManager.FindReplacer(spritesetName, fullTag)
                    );
                    if (index >= _currentText.Length)
                    {
                        break;
                    }
                }
            }

            Refresh();
        }

        private void Refresh()
        {

            if (TMPText)
            {
                TMPText.SetText(_currentText);
            }
            else
            {
                _unityText.text = _currentText;
            }

            // When IsAmongChildrenOf reports false for the cached group, the cache is cleared so
            // the next search runs again.
            if (_layoutGroup != null)
            {
                var isValid = transform.IsAmongChildrenOf(_layoutGroup.transform);
                if (!isValid)
                {
                    _layoutGroupSought = false;
                    _layoutGroup = null;
                }
            }

            // Inactive objects still get the new text but skip the layout search and rebuild.
            if (!gameObject.activeInHierarchy)
            {
                return;
            }

            if (!_layoutGroupSought)
            {
                _layoutGroupSought = true;
                _layoutGroup = GetComponentInParent<LayoutGroup>();
            }

            if (_layoutGroup)
            {
                // The rebuild targets the group's parent RectTransform, not the group itself.
                LayoutRebuilder.ForceRebuildLayoutImmediate(_layoutGroup.transform.parent as RectTransform);
            }
        }
    }

    public class TextLocalised : TextFormattable
    {
        /// <summary>
        /// Key set in the inspector, used when no key has been passed to SetText.
        /// </summary>
        [SerializeField] string lockitKey;

        /// <summary>
        /// Last key given to SetText; language changes look it up again.
        /// </summary>
        string _currentKey;

        protected override void Awake()
        {
            base.Awake();
            Events.Generic.OnLanguageChanged += OnLanguageChanged;
        }

        void OnDestroy()
        {
            Events.Generic.OnLanguageChanged -= OnLanguageChanged;
        }

        /// <summary>
        /// A key passed to SetText before Start takes priority over lockitKey.
        /// </summary>
        void Start()
        {
            if (string.IsNullOrEmpty(_currentKey))
            {
                _currentKey = lockitKey;
            }

            OnLanguageChanged();
        }

        void OnLanguageChanged()
        {
            if (string.IsNullOrEmpty(_currentKey))
            {
                _currentKey = lockitKey;
            }

            SetText(_currentKey);
        }

        public override void SetText(string text)
        {
            _currentKey = text;
            // Any text passed here is treated as a key; the remembered key is the value before
            // lookup.
            base.SetText(GameData.Lang[text]);
        }
    }
}
