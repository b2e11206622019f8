// Stand-in for UnityEngine.UI's Graphic, MaskableGraphic, Image, RawImage, Text, Mask, VertexHelper and UIVertex
// (Unity is not available here). A dirty graphic rebuilds its geometry before rendering into its CanvasRenderer.
using System.Collections.Generic;

namespace UnityEngine
{
    public struct UIVertex
    {
        public Vector3 position;
        public Color32 color;
        public Vector4 uv0;

        public static UIVertex simpleVert => new UIVertex { color = new Color32(255, 255, 255, 255) };
    }
}

namespace UnityEngine.UI
{
    /// <summary>Collects the vertices and triangles a graphic builds.</summary>
    public class VertexHelper
    {
        internal readonly List<UIVertex> vertices = new List<UIVertex>();
        internal readonly List<int> indices = new List<int>();

        public int currentVertCount => vertices.Count;
        public int currentIndexCount => indices.Count;

        public void Clear()
        {
            vertices.Clear();
            indices.Clear();
        }

        public void AddVert(UIVertex v) => vertices.Add(v);

        public void AddTriangle(int idx0, int idx1, int idx2)
        {
            indices.Add(idx0);
            indices.Add(idx1);
            indices.Add(idx2);
        }
    }

    [RequireComponent(typeof(RectTransform))]
    [RequireComponent(typeof(CanvasRenderer))]
    public abstract class Graphic : MonoBehaviour
    {
        static Graphic() => CanvasUpdate.Hook();

        Color colorValue = new Color(1f, 1f, 1f, 1f);
        Material materialValue;

        public bool raycastTarget { get; set; } = true;
        public RectTransform rectTransform => transform as RectTransform;
        public CanvasRenderer canvasRenderer => GetComponent<CanvasRenderer>();
        /// <summary>
        /// This stub gives null. Unity's Graphic gives its built-in white texture.
        /// </summary>
        public virtual Texture mainTexture => null;

        public virtual Color color
        {
            get => colorValue;
            set
            {
                if (colorValue.Equals(value)) return;
                colorValue = value;
                SetVerticesDirty();
            }
        }

        /// <summary>
        /// With no material set this gives null. Unity gives the default graphic material.
        /// </summary>
        public virtual Material material
        {
            get => materialValue;
            set => materialValue = value;
        }

        /// <summary>
        /// Here this marks only the vertices. Unity also marks the layout and material dirty.
        /// </summary>
        public virtual void SetAllDirty() => SetVerticesDirty();
        public virtual void SetVerticesDirty() => CanvasUpdate.dirty.Add(this);

        protected virtual void OnEnable() => SetAllDirty();

        protected virtual void OnDisable()
        {
            if (canvasRenderer) canvasRenderer.Clear();
        }

        internal void Rebuild()
        {
            var vh = new VertexHelper();
            OnPopulateMesh(vh);
            var cr = canvasRenderer;
            if (!cr) return;
            cr.Clear();
            cr.vertices.AddRange(vh.vertices);
            cr.indices.AddRange(vh.indices);
        }

        /// <summary>By default a quad over the rect in the graphic's colour.</summary>
        protected virtual void OnPopulateMesh(VertexHelper vh)
        {
            vh.Clear();
            Rect r = rectTransform.rect;
            var v = UIVertex.simpleVert;
            var c = colorValue;
            v.color = new Color32(ToByte(c.r), ToByte(c.g), ToByte(c.b), ToByte(c.a));
            float[] xs = { r.x, r.x, r.x + r.width, r.x + r.width }, ys = { r.y, r.y + r.height, r.y + r.height, r.y };
            for (int i = 0; i < 4; i++)
            {
                v.position = new Vector3(xs[i], ys[i], 0f);
                v.uv0 = new Vector4(i < 2 ? 0f : 1f, i == 1 || i == 2 ? 1f : 0f, 0f, 0f);
                vh.AddVert(v);
            }
            vh.AddTriangle(0, 1, 2);
            vh.AddTriangle(2, 3, 0);
        }

        static byte ToByte(float f) => (byte)Mathf.RoundToInt(Mathf.Clamp01(f) * 255f);
    }

    public abstract class MaskableGraphic : Graphic
    {
    }

    /// <summary>
    /// Image builds the base quad with UVs from 0 to 1, whatever the sprite. Unity's Image takes
    /// UVs from the sprite's rect and supports the sliced, tiled and filled types.
    /// </summary>
    public class Image : MaskableGraphic
    {
        Sprite spriteValue;

        public Sprite sprite
        {
            get => spriteValue;
            set
            {
                if (spriteValue == value) return;
                spriteValue = value;
                SetAllDirty();
            }
        }

        public override Texture mainTexture => spriteValue ? spriteValue.texture : null;
    }

    public class RawImage : MaskableGraphic
    {
        Texture textureValue;

        /// <summary>
        /// The texture is marked dirty even when the same texture is set again. Unity returns early
        /// in that case.
        /// </summary>
        public Texture texture
        {
            get => textureValue;
            set
            {
                textureValue = value;
                SetVerticesDirty();
            }
        }

        public override Texture mainTexture => textureValue;
    }

    /// <summary>Legacy UI text. No font glyphs here, so it builds no geometry.</summary>
    public class Text : MaskableGraphic, ITextComponent
    {
        string textValue = "";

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

        string ITextComponent.Text => textValue;

        protected override void OnPopulateMesh(VertexHelper vh) => vh.Clear();
    }

    /// <summary>Clips its children to its rect (for raycasts here, as nothing is drawn).</summary>
    [RequireComponent(typeof(RectTransform))]
    public class Mask : MonoBehaviour
    {
        public bool showMaskGraphic { get; set; } = true;
        public RectTransform rectTransform => transform as RectTransform;
    }
}
