// Stand-in for UnityEngine.UI's LayoutGroup, VerticalLayoutGroup, HorizontalLayoutGroup and LayoutRebuilder
// (Unity is not available here). Without font metrics there are no preferred sizes, so a group keeps each
// child's own size and places the active children one after another from its top-left corner.
namespace UnityEngine.UI
{
    [RequireComponent(typeof(RectTransform))]
    public abstract class LayoutGroup : MonoBehaviour
    {
        static LayoutGroup() => CanvasUpdate.Hook();

        internal abstract void SetLayout();
    }

    public abstract class HorizontalOrVerticalLayoutGroup : LayoutGroup
    {
        public float spacing { get; set; }

        internal abstract bool Vertical { get; }

        internal override void SetLayout()
        {
            float pos = 0f;
            var topLeft = new Vector2(0f, 1f);
            foreach (Transform child in transform)
            {
                if (!(child is RectTransform rt) || !child.gameObject.activeInHierarchy) continue;
                if (!rt.anchorMin.Equals(topLeft) || !rt.anchorMax.Equals(topLeft)) rt.anchorMin = rt.anchorMax = topLeft;
                Vector2 size = rt.sizeDelta, p = rt.pivot;
                float x = Vertical ? 0f : pos, y = Vertical ? pos : 0f;
                rt.anchoredPosition = new Vector2(x + size.x * p.x, -y - size.y * (1f - p.y));
                pos += (Vertical ? size.y : size.x) + spacing;
            }
        }
    }

    public class VerticalLayoutGroup : HorizontalOrVerticalLayoutGroup
    {
        internal override bool Vertical => true;
    }

    public class HorizontalLayoutGroup : HorizontalOrVerticalLayoutGroup
    {
        internal override bool Vertical => false;
    }

    public static class LayoutRebuilder
    {
        /// <summary>Lays out at once every active layout group at or below the root.</summary>
        public static void ForceRebuildLayoutImmediate(RectTransform layoutRoot)
        {
            if (layoutRoot == null) return;
            foreach (var group in layoutRoot.GetComponentsInChildren<LayoutGroup>())
                if (group.enabled) group.SetLayout();
        }
    }
}
