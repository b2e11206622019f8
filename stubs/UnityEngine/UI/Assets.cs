// Stand-in for UnityEngine's Texture, Texture2D, Sprite and Font (Unity is not available here): textures keep
// their pixels on the CPU side; nothing is uploaded or drawn.
using System;

namespace UnityEngine
{
    public class Texture : Object
    {
        public virtual int width { get; protected set; }
        public virtual int height { get; protected set; }
    }

    public class Texture2D : Texture
    {
        Color32[] pixels;

        public Texture2D(int width, int height)
        {
            this.width = width;
            this.height = height;
            pixels = new Color32[width * height];
        }

        /// <summary>Pixels row by row from the bottom row up; the array must hold at least width * height.</summary>
        public void SetPixels32(Color32[] colors)
        {
            if (colors.Length < pixels.Length) throw new ArgumentException("SetPixels32 called with invalid number of pixels in the array");
            Array.Copy(colors, pixels, pixels.Length);
        }

        /// <summary>Coordinates outside the texture repeat (the default wrap mode).</summary>
        public Color GetPixel(int x, int y)
        {
            if (width == 0 || height == 0) return default;
            x = ((x % width) + width) % width;
            y = ((y % height) + height) % height;
            Color32 c = pixels[y * width + x];
            return new Color(c.r / 255f, c.g / 255f, c.b / 255f, c.a / 255f);
        }

        /// <summary>Would upload the pixels to the GPU; there is none here.</summary>
        public void Apply()
        {
        }
    }

    public class Sprite : Object
    {
        public Texture2D texture { get; private set; }
        public Rect rect { get; private set; }

        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot) => new Sprite { texture = texture, rect = rect };
    }

    public class Font : Object
    {
        public Font()
        {
        }

        public Font(string name) => this.name = name;
    }
}
