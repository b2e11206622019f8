// Stand-in for UnityEngine's Canvas, CanvasGroup and CanvasRenderer (Unity is not available here), and the canvas
// update that Unity runs before rendering: root canvases sized to the screen, layouts, then dirty graphics rebuilt.
using System.Collections.Generic;
using System.Linq;
using UnityEngine.UI;

namespace UnityEngine
{
    /// <summary>A screen-space overlay canvas: a root canvas covers the screen, so its children's world
    /// coordinates are screen pixels.</summary>
    [RequireComponent(typeof(RectTransform))]
    public class Canvas : Behaviour
    {
        static Canvas() => CanvasUpdate.Hook();

        public float scaleFactor { get; set; } = 1f;
        public bool isRootCanvas => transform.parent == null || transform.parent.GetComponentInParent<Canvas>() == null;

        void Awake() => FitScreen();

        internal void FitScreen()
        {
            if (!isRootCanvas) return;
            var rt = (RectTransform)transform;
            var size = new Vector2(Screen.width / scaleFactor, Screen.height / scaleFactor);
            var pos = new Vector3(Screen.width / 2f, Screen.height / 2f, 0f);
            var scale = new Vector3(scaleFactor, scaleFactor, scaleFactor);
            var half = new Vector2(0.5f, 0.5f);
            if (rt.anchorMin.Equals(half) && rt.anchorMax.Equals(half) && rt.pivot.Equals(half) && rt.sizeDelta.Equals(size)
                && rt.position == pos && rt.localScale == scale && rt.localRotation.Equals(Quaternion.identity)) return;
            rt.Change(() =>
            {
                rt.anchorMin = rt.anchorMax = rt.pivot = half;
                rt.sizeDelta = size;
            });
            rt.localScale = scale;
            rt.localRotation = Quaternion.identity;
            rt.position = pos;
        }
    }

    /// <summary>Alpha, interactable and raycast blocking for a part of the UI.</summary>
    public class CanvasGroup : Behaviour
    {
        public float alpha { get; set; } = 1f;
        public bool interactable { get; set; } = true;
        public bool blocksRaycasts { get; set; } = true;
    }

    /// <summary>Holds the geometry its Graphic last built (Unity keeps it in a native mesh).</summary>
    public class CanvasRenderer : Component
    {
        public List<UIVertex> vertices { get; } = new List<UIVertex>();
        public List<int> indices { get; } = new List<int>();

        public void Clear()
        {
            vertices.Clear();
            indices.Clear();
        }
    }

    internal static class CanvasUpdate
    {
        static bool hooked;
        internal static readonly List<Graphic> dirty = new List<Graphic>();

        internal static void Hook()
        {
            if (hooked) return;
            hooked = true;
            Host.BeforeRender += Run;
        }

        static void Run()
        {
            foreach (Canvas c in Object.FindObjectsOfType(typeof(Canvas))) if (c.enabled) c.FitScreen();
            foreach (LayoutGroup g in Object.FindObjectsOfType(typeof(LayoutGroup))) if (g.enabled) g.SetLayout();
            var list = dirty.Distinct().ToList();
            dirty.Clear();
            foreach (var g in list)
                if (g && g.isActiveAndEnabled) g.Rebuild();
        }
    }
}
