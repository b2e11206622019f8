// Stand-in for TextMesh Pro's TMP_Text, TextMeshProUGUI, TMP_FontAsset and TMP_SpriteAsset (TextMesh Pro is not
// available here). The text and its assets are kept; with no font atlas no glyph geometry is built.
using System.Text;
using UnityEngine;
using UnityEngine.UI;

namespace TMPro
{
    public class TMP_FontAsset : ScriptableObject
    {
    }

    public class TMP_SpriteAsset : ScriptableObject
    {
    }

    public abstract class TMP_Text : MaskableGraphic, ITextComponent
    {
        static TMP_FontAsset defaultFont;

        string textValue = "";
        TMP_FontAsset fontValue;

        public TMP_SpriteAsset spriteAsset { get; set; }

        public virtual string text
        {
            get => textValue;
            set
            {
                if (textValue == value) return;
                textValue = value ?? "";
                SetVerticesDirty();
            }
        }

        /// <summary>Set from TMP's default font asset when a text is created without one.</summary>
        public TMP_FontAsset font
        {
            get => fontValue;
            set
            {
                if (fontValue == value) return;
                fontValue = value;
                SetAllDirty();
            }
        }

        string ITextComponent.Text => textValue;

        protected virtual void Awake()
        {
            if (fontValue) return;
            if (!defaultFont)
            {
                defaultFont = ScriptableObject.CreateInstance<TMP_FontAsset>();
                defaultFont.name = "LiberationSans SDF";
            }
            fontValue = defaultFont;
        }

        public void SetText(string sourceText) => text = sourceText;

        public void SetText(StringBuilder sourceText) => text = sourceText.ToString();

        protected override void OnPopulateMesh(VertexHelper vh) => vh.Clear();
    }

    public class TextMeshProUGUI : TMP_Text
    {
    }
}
