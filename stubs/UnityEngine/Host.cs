// Stand-in for the Unity engine's player loop (Unity is not available here): object lifecycle, frames,
// coroutines, Invoke, OnGUI, end-of-frame destroys and the input that the host feeds.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    /// <summary>A UI text component whose text the host's `screen` command prints.</summary>
    internal interface ITextComponent
    {
        string Text { get; }
    }

    public static class Host
    {
        static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly List<(MonoBehaviour owner, string method, float time)> invokes = new List<(MonoBehaviour, string, float)>();
        static readonly List<(Object target, float time)> destroys = new List<(Object, float)>();
        static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();

        internal static readonly Dictionary<string, (bool down, int pressFrame, int releaseFrame, int releaseAt)> keys =
            new Dictionary<string, (bool, int, int, int)>();
        internal static readonly List<Event> guiEvents = new List<Event>();
        internal static Vector2 mousePosition, scrollDelta;
        internal static readonly Dictionary<string, double> deviceUpdated = new Dictionary<string, double>();

        /// <summary>Runs after LateUpdate, where Unity rebuilds canvases before rendering.</summary>
        internal static event Action BeforeRender;

        /// <summary>Resets the world, runs the start's [RuntimeInitializeOnLoadMethod]s and loads the first scene.</summary>
        public static void Start(string firstScene, params Assembly[] assemblies)
        {
            foreach (var go in objects.ToList()) DestroyNow(go);
            objects.Clear(); coroutines.Clear(); invokes.Clear(); destroys.Clear(); keys.Clear(); guiEvents.Clear(); deviceUpdated.Clear();
            mousePosition = scrollDelta = default;
            Time.Reset();
            Application.Reset();
            SceneManager.Reset();
            var methods = assemblies.SelectMany(a => a.GetTypes())
                .SelectMany(t => t.GetMethods(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
                .Select(m => (m, attr: m.GetCustomAttribute<RuntimeInitializeOnLoadMethodAttribute>()))
                .Where(p => p.attr != null).ToList();
            // Every load type but AfterSceneLoad runs here in one pass, in reflection order, where
            // Unity runs each load type at its own stage of startup.
            foreach (var p in methods.Where(p => p.attr.loadType != RuntimeInitializeLoadType.AfterSceneLoad)) p.m.Invoke(null, null);
            SceneManager.LoadNow(firstScene);
            foreach (var p in methods.Where(p => p.attr.loadType == RuntimeInitializeLoadType.AfterSceneLoad)) p.m.Invoke(null, null);
        }

        /// <summary>Runs one frame.</summary>
        public static void Frame()
        {
            Time.Advance();
            SceneManager.ProcessPending();
            RunStarts();
            while (Time.fixedTime + Time.fixedDeltaTime <= Time.time)
            {
                Time.fixedTime += Time.fixedDeltaTime;
                Time.inFixedStep = true;
                Send("FixedUpdate");
                Time.inFixedStep = false;
            }
            InputSystem.InputSystem.Update();
            Send("Update");
            foreach (var inv in invokes.Where(i => i.time <= Time.time).ToList())
            {
                invokes.Remove(inv);
                if (inv.owner) Message(inv.owner.GetType(), inv.method)?.Invoke(inv.owner, null);
            }
            StepCoroutines(false);
            Send("LateUpdate");
            BeforeRender?.Invoke();
            // OnGUI runs once per queued event and once for Repaint with no Layout event, unlike
            // Unity, which sends a Layout event ahead of each.
            foreach (var e in guiEvents.ToList()) RunGUI(e);
            guiEvents.Clear();
            GUI.drawn.Clear();
            RunGUI(new Event { type = EventType.Repaint });
            StepCoroutines(true);
            foreach (var d in destroys.Where(d => d.time <= Time.time).ToList())
            {
                destroys.Remove(d);
                if (d.target) DestroyNow(d.target);
            }
            foreach (var k in keys.Keys.ToList())
            {
                var s = keys[k];
                if (s.down && s.releaseAt <= Time.frameCount) keys[k] = (false, s.pressFrame, Time.frameCount + 1, 0);
            }
            scrollDelta = Vector2.zero;
        }

        static void RunGUI(Event e)
        {
            Event.current = e;
            GUILayout.y = 0f;
            Send("OnGUI");
            Event.current = null;
        }

        // ---- input fed by the host ----

        /// <summary>Presses a key (Input System name; "mouse:left", "pad:buttonSouth") and holds it for the given number of frames.</summary>
        public static void Press(string key, int frames = 1)
        {
            key = key.ToLowerInvariant();
            keys[key] = (true, Time.frameCount + 1, 0, Time.frameCount + frames);
            Used(key.StartsWith("pad:") ? "pad" : key.StartsWith("mouse:") ? "mouse" : "key");
            string name = key == "enter" ? "Return" : key.StartsWith("digit") ? "Alpha" + key.Substring(5) : key;
            var gui = new Vector2(mousePosition.x, Screen.height - mousePosition.y);
            if (key.StartsWith("mouse:"))
            {
                guiEvents.Add(new Event { type = EventType.MouseDown, mousePosition = gui });
                guiEvents.Add(new Event { type = EventType.MouseUp, mousePosition = gui });
            }
            else if (!key.Contains(":") && Enum.TryParse(name, true, out KeyCode code))
            {
                guiEvents.Add(new Event { type = EventType.KeyDown, keyCode = code });
                guiEvents.Add(new Event { type = EventType.KeyUp, keyCode = code });
            }
        }

        /// <summary>Types the text into the focused IMGUI text field and presses Return.</summary>
        public static void Type(string text)
        {
            foreach (char c in text)
            {
                Enum.TryParse(c == ' ' ? "Space" : c.ToString(), true, out KeyCode code);
                guiEvents.Add(new Event { type = EventType.KeyDown, keyCode = code, character = c });
                guiEvents.Add(new Event { type = EventType.KeyUp, keyCode = code });
            }
            guiEvents.Add(new Event { type = EventType.KeyDown, keyCode = KeyCode.Return, character = '\n' });
            guiEvents.Add(new Event { type = EventType.KeyUp, keyCode = KeyCode.Return });
            Used("key");
        }

        public static void MoveMouse(float x, float y)
        {
            mousePosition = new Vector2(x, y);
            Used("mouse");
        }

        public static void Scroll(float dy)
        {
            scrollDelta = new Vector2(0f, dy);
            Used("mouse");
        }

        static void Used(string device) => deviceUpdated[device] = Time.unscaledTime + Time.FrameTime;

        internal static bool IsDown(string key) => keys.TryGetValue(key.ToLowerInvariant(), out var s) && s.down && s.pressFrame <= Time.frameCount;
        internal static bool PressedThisFrame(string key) => keys.TryGetValue(key.ToLowerInvariant(), out var s) && s.pressFrame == Time.frameCount;
        internal static bool ReleasedThisFrame(string key) => keys.TryGetValue(key.ToLowerInvariant(), out var s) && s.releaseFrame == Time.frameCount;

        /// <summary>The text the last frame showed: what IMGUI drew, then every active UI text.</summary>
        public static string ScreenText()
        {
            var lines = new List<string>(GUI.drawn);
            foreach (var o in Object.FindObjectsOfType(typeof(ITextComponent)))
                if (((Behaviour)o).isActiveAndEnabled && !string.IsNullOrEmpty(((ITextComponent)o).Text)) lines.Add(((ITextComponent)o).Text);
            return string.Join("\n", lines);
        }

        // ---- object lifecycle ----

        internal static IEnumerable<GameObject> AllGameObjects() => objects.Where(o => !o.destroyed).ToList();

        internal static void Register(GameObject go) => objects.Add(go);

        /// <summary>Takes an asset's object (a prefab's) out of the scenes.</summary>
        internal static void Unregister(GameObject go) => objects.Remove(go);

        internal static MethodInfo Message(Type type, string name)
        {
            if (messages.TryGetValue((type, name), out var m)) return m;
            for (var t = type; t != null && m == null && t != typeof(Component); t = t.BaseType)
                m = t.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, System.Type.EmptyTypes, null);
            return messages[(type, name)] = m;
        }

        static void Call(Component c, string name)
        {
            var m = Message(c.GetType(), name);
            if (m == null) return;
            try
            {
                var result = m.Invoke(c, null);
                if (result is IEnumerator routine && c is MonoBehaviour mb) StartCoroutine(mb, routine);
            }
            catch (TargetInvocationException e)
            {
                Debug.LogException(e.InnerException);
            }
        }

        static void Send(string name)
        {
            foreach (var go in objects.ToList())
                if (!go.destroyed && go.activeInHierarchy)
                    foreach (var c in go.components.ToList())
                        if (c.enabledNow && c.started && !c.destroyed) Call(c, name);
        }

        static void RunStarts()
        {
            bool any = true;
            while (any)
            {
                any = false;
                foreach (var go in objects.ToList())
                    foreach (var c in go.components.ToList())
                        if (c.enabledNow && !c.started && !c.destroyed && go.activeInHierarchy)
                        {
                            c.started = any = true;
                            Call(c, "Start");
                        }
            }
        }

        internal static void Added(Component c)
        {
            if (!(c is Behaviour)) c.enabledNow = c.started = true;
            if (c.owner.activeInHierarchy) Activate(c);
        }

        static void Activate(Component c)
        {
            if (!c.awoken)
            {
                c.awoken = true;
                Call(c, "Awake");
            }
            if (c is Behaviour b && b.enabled && !c.enabledNow && !c.destroyed && c.owner.activeInHierarchy)
            {
                c.enabledNow = true;
                Call(c, "OnEnable");
            }
        }

        static void Deactivate(Component c)
        {
            if (c is Behaviour && c.enabledNow)
            {
                c.enabledNow = false;
                Call(c, "OnDisable");
            }
        }

        internal static void ActivationChanged(GameObject go, bool active)
        {
            foreach (var c in go.components.ToList())
                if (active) Activate(c); else Deactivate(c);
            if (!active) coroutines.RemoveAll(co => co.owner.owner == go);
            foreach (var child in go.transform.children.ToList())
                if (child.gameObject.activeSelf) ActivationChanged(child.gameObject, active);
        }

        internal static void EnabledChanged(Behaviour b)
        {
            if (b.owner == null || !b.awoken || !b.owner.activeInHierarchy) return;
            if (b.enabled) Activate(b); else Deactivate(b);
        }

        internal static void Destroy(Object obj, float t) => destroys.Add((obj, Time.time + t));

        internal static void DestroyNow(Object obj)
        {
            if (obj is GameObject go)
            {
                foreach (var child in go.transform.children.ToList()) DestroyNow(child.gameObject);
                foreach (var c in go.components.ToList()) DestroyComponent(c);
                go.transform.parent?.children.Remove(go.transform);
                objects.Remove(go);
                go.destroyed = true;
            }
            else if (obj is Component c) DestroyComponent(c);
            else obj.destroyed = true;
        }

        static void DestroyComponent(Component c)
        {
            if (c.destroyed) return;
            if (c.owner.activeInHierarchy) Deactivate(c);
            if (c.awoken) Call(c, "OnDestroy");
            c.destroyed = true;
            if (c is MonoBehaviour mb) StopCoroutines(mb);
            invokes.RemoveAll(i => i.owner == (object)c);
            // A Transform passed on its own is marked destroyed yet stays the object's first
            // component, unlike Unity, which refuses to destroy a Transform and logs an error.
            if (!(c is Transform)) c.owner.components.RemoveAll(x => ReferenceEquals(x, c));
        }

        // ---- coroutines ----

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            if (!owner.gameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + owner.name + "' is inactive!");
                return null;
            }
            var co = new Coroutine { owner = owner };
            co.stack.Push(routine);
            coroutines.Add(co);
            Step(co);
            return co;
        }

        internal static void StopCoroutine(Coroutine co)
        {
            if (co == null) return;
            co.done = true;
            coroutines.Remove(co);
        }

        internal static void StopCoroutines(MonoBehaviour owner)
        {
            foreach (var co in coroutines.Where(c => c.owner == (object)owner).ToList()) StopCoroutine(co);
        }

        static void StepCoroutines(bool endOfFrame)
        {
            foreach (var co in coroutines.ToList())
                if (!co.done && co.resumeFrame <= Time.frameCount && co.Ready(endOfFrame)) Step(co);
        }

        static void Step(Coroutine co)
        {
            while (!co.done)
            {
                bool moved;
                try
                {
                    moved = co.stack.Peek().MoveNext();
                }
                catch (Exception e)
                {
                    Debug.LogException(e);
                    StopCoroutine(co);
                    return;
                }
                if (!moved)
                {
                    co.stack.Pop();
                    if (co.stack.Count == 0) StopCoroutine(co);
                    continue;
                }
                object current = co.stack.Peek().Current;
                if (current is IEnumerator nested && !(current is CustomYieldInstruction))
                {
                    co.stack.Push(nested);
                    continue;
                }
                co.Wait(current);
                return;
            }
        }

        internal static void Invoke(MonoBehaviour owner, string method, float time) => invokes.Add((owner, method, Time.time + time));
    }
}
