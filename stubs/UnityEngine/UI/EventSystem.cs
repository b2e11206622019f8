// Stand-in for UnityEngine.EventSystems (Unity is not available here): pointer enter, exit and click sent to the UI
// under the mouse that the host feeds.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.UI;

namespace UnityEngine.EventSystems
{
    public interface IEventSystemHandler
    {
    }

    public interface IPointerClickHandler : IEventSystemHandler
    {
        void OnPointerClick(PointerEventData eventData);
    }

    public interface IPointerEnterHandler : IEventSystemHandler
    {
        void OnPointerEnter(PointerEventData eventData);
    }

    public interface IPointerExitHandler : IEventSystemHandler
    {
        void OnPointerExit(PointerEventData eventData);
    }

    public class PointerEventData
    {
        public enum InputButton { Left, Right, Middle }

        /// <summary>
        /// The event system argument is ignored in this stub, unlike Unity, whose constructor keeps
        /// it on the event data.
        /// </summary>
        public PointerEventData(EventSystem eventSystem)
        {
        }

        public Vector2 position { get; set; }
        public InputButton button { get; set; }
    }

    /// <summary>Each frame finds the topmost raycast-target graphic under the mouse on the root canvases (not under
    /// a CanvasGroup that blocks no raycasts, inside every Mask above it), sends exit/enter to the objects left and
    /// entered, and a click to the handler that got both the press and the release.</summary>
    public class EventSystem : MonoBehaviour
    {
        static readonly string[] buttons = { "mouse:left", "mouse:right", "mouse:middle" };

        public static EventSystem current { get; set; }

        [NonSerialized] List<GameObject> hovered = new List<GameObject>();
        [NonSerialized] GameObject[] pressed = new GameObject[3];

        void OnEnable()
        {
            if (current == null) current = this;
        }

        void OnDisable()
        {
            if (current == this) current = null;
        }

        void Update()
        {
            // Only position and button are set here, while Unity's event data also carries press,
            // delta and raycast results; this stub also sends no drag, scroll or selection events.
            var data = new PointerEventData(this) { position = Host.mousePosition };
            GameObject hit = Raycast(data.position);
            var chain = new List<GameObject>();
            for (var t = hit ? hit.transform : null; t != null; t = t.parent) chain.Add(t.gameObject);
            foreach (var go in hovered.Where(g => g && !chain.Contains(g)).ToList())
                Execute<IPointerExitHandler>(go, h => h.OnPointerExit(data));
            foreach (var go in chain.Where(g => !hovered.Contains(g)).ToList())
                Execute<IPointerEnterHandler>(go, h => h.OnPointerEnter(data));
            hovered = chain;
            GameObject clickHandler = Handler<IPointerClickHandler>(hit);
            for (int b = 0; b < buttons.Length; b++)
            {
                data.button = (PointerEventData.InputButton)b;
                if (Host.PressedThisFrame(buttons[b])) pressed[b] = clickHandler;
                if (!Host.ReleasedThisFrame(buttons[b])) continue;
                if (clickHandler && clickHandler == pressed[b]) Execute<IPointerClickHandler>(clickHandler, h => h.OnPointerClick(data));
                pressed[b] = null;
            }
        }

        /// <summary>
        /// Hits are found by walking every enabled root canvas, not through raycaster components as
        /// in Unity, so a canvas without a GraphicRaycaster still gets pointer events here.
        /// </summary>
        static GameObject Raycast(Vector2 point)
        {
            GameObject top = null;
            foreach (Canvas canvas in FindObjectsOfType(typeof(Canvas)))
                if (canvas.enabled && canvas.isRootCanvas) Walk(canvas.transform, point, ref top);
            return top;
        }

        // Depth first in drawing order, so the last hit is the one drawn on top.
        static void Walk(Transform t, Vector2 point, ref GameObject top)
        {
            if (!t.gameObject.activeInHierarchy || !(t is RectTransform rt)) return;
            var group = t.GetComponent<CanvasGroup>();
            if (group && group.enabled && !group.blocksRaycasts) return;
            var mask = t.GetComponent<Mask>();
            bool target = t.GetComponents<Graphic>().Any(g => g.enabled && g.raycastTarget);
            bool inside = (target || (mask && mask.enabled)) && rt.ContainsScreenPoint(point);
            if (mask && mask.enabled && !inside) return;
            if (inside && target) top = t.gameObject;
            foreach (Transform child in t) Walk(child, point, ref top);
        }

        static IEnumerable<T> Handlers<T>(GameObject go)
            => go.GetComponents<Component>().Where(c => c is T && (!(c is Behaviour b) || b.isActiveAndEnabled)).Cast<T>();

        static GameObject Handler<T>(GameObject go)
        {
            for (var t = go ? go.transform : null; t != null; t = t.parent)
                if (Handlers<T>(t.gameObject).Any()) return t.gameObject;
            return null;
        }

        static void Execute<T>(GameObject go, Action<T> call)
        {
            foreach (var h in Handlers<T>(go).ToList())
            {
                try
                {
                    call(h);
                }
                catch (Exception e)
                {
                    Debug.LogException(e);
                }
            }
        }
    }
}
