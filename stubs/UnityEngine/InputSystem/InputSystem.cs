// Stand-in for Unity's Input System package (Unity is not available here): devices whose controls report the
// input that the host feeds (Host.Press, Host.MoveMouse, Host.Scroll), and the update event that reads them before Update.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.InputSystem.Controls;

namespace UnityEngine.InputSystem
{
    public class InputControl
    {
        public string name { get; internal set; }
    }

    public class InputDevice : InputControl
    {
        internal string prefix = "";
        readonly List<InputControl> controls = new List<InputControl>();

        public IReadOnlyList<InputControl> allControls => controls;

        /// <summary>The last time input arrived from this device.</summary>
        public double lastUpdateTime => Host.deviceUpdated.TryGetValue(prefix == "" ? "key" : prefix.TrimEnd(':'), out var t) ? t : 0d;

        protected ButtonControl Button(string controlName) => Add(new ButtonControl(), controlName);
        protected KeyControl Key(string controlName) => Add(new KeyControl(), controlName);

        /// <summary>A stick whose directions are buttons of the device ("pad:leftStick/up"...).</summary>
        protected Vector2Control Stick(string controlName)
        {
            string p = prefix + controlName + "/";
            // Directions come from on/off buttons, so each axis is only -1, 0 or 1 and a diagonal
            // reads (1, 1), about 1.41 long, where Unity's sticks report analog values.
            float Axis(string minus, string plus) => (Host.IsDown(p + plus) ? 1f : 0f) - (Host.IsDown(p + minus) ? 1f : 0f);
            return Add(new Vector2Control(() => new Vector2(Axis("left", "right"), Axis("down", "up"))), controlName);
        }

        T Add<T>(T control, string controlName) where T : InputControl
        {
            control.name = controlName;
            if (control is ButtonControl b) b.path = prefix + controlName;
            controls.Add(control);
            return control;
        }
    }

    public class Keyboard : InputDevice
    {
        /// <summary>
        /// This keyboard always exists, whereas Unity's Keyboard.current is null until a keyboard
        /// has been added.
        /// </summary>
        public static Keyboard current { get; } = new Keyboard();

        public readonly KeyControl anyKey, escapeKey, f1Key;
        public readonly KeyControl wKey, aKey, sKey, dKey, qKey, eKey, upArrowKey, downArrowKey, leftArrowKey, rightArrowKey;

        Keyboard()
        {
            anyKey = new AnyKeyControl { name = "anyKey" };
            escapeKey = Key("escape");
            f1Key = Key("f1");
            wKey = Key("w");
            aKey = Key("a");
            sKey = Key("s");
            dKey = Key("d");
            qKey = Key("q");
            eKey = Key("e");
            upArrowKey = Key("upArrow");
            downArrowKey = Key("downArrow");
            leftArrowKey = Key("leftArrow");
            rightArrowKey = Key("rightArrow");
        }

        sealed class AnyKeyControl : KeyControl
        {
            /// <summary>
            /// Counts every host key name without a colon, since mouse and pad controls carry those
            /// prefixes.
            /// </summary>
            public override bool isPressed => Host.keys.Keys.Any(k => !k.Contains(':') && Host.IsDown(k));
            public override bool wasPressedThisFrame => Host.keys.Keys.Any(k => !k.Contains(':') && Host.PressedThisFrame(k));
        }
    }

    public class Mouse : InputDevice
    {
        public static Mouse current { get; } = new Mouse();

        public readonly ButtonControl leftButton, rightButton, middleButton;
        public readonly Vector2Control position = new Vector2Control(() => Host.mousePosition);
        public readonly Vector2Control scroll = new Vector2Control(() => Host.scrollDelta);

        Mouse()
        {
            prefix = "mouse:";
            leftButton = Button("left");
            rightButton = Button("right");
            middleButton = Button("middle");
        }
    }

    public class Gamepad : InputDevice
    {
        public static Gamepad current { get; internal set; }

        public readonly ButtonControl buttonSouth, buttonEast, buttonWest, buttonNorth, startButton, selectButton;
        public readonly Vector2Control leftStick, rightStick;

        public Gamepad()
        {
            prefix = "pad:";
            buttonSouth = Button("buttonSouth");
            buttonEast = Button("buttonEast");
            buttonWest = Button("buttonWest");
            buttonNorth = Button("buttonNorth");
            startButton = Button("start");
            selectButton = Button("select");
            leftStick = Stick("leftStick");
            rightStick = Stick("rightStick");
        }
    }

    public static class InputSystem
    {
        /// <summary>Raised each frame once the input is read, before the frame's Update.</summary>
        public static event Action onAfterUpdate;

        internal static void Update() => onAfterUpdate?.Invoke();

        public static T AddDevice<T>() where T : InputDevice, new()
        {
            // The device is not registered in any device list; a gamepad only becomes
            // Gamepad.current.
            var device = new T();
            if (device is Gamepad pad) Gamepad.current = pad;
            return device;
        }

        public static void RemoveDevice(InputDevice device)
        {
            if (device == Gamepad.current) Gamepad.current = null;
        }
    }

    public class InputAction
    {
        public string name;
    }

    [Serializable]
    public class InputActionMap
    {
        public string name;
        public InputAction[] actions = new InputAction[0];
    }

    public class InputActionAsset : ScriptableObject
    {
        public InputActionMap[] actionMaps = new InputActionMap[0];
    }
}

namespace UnityEngine.InputSystem.Controls
{
    public class ButtonControl : InputControl
    {
        internal string path;

        public virtual bool isPressed => Host.IsDown(path);
        public virtual bool wasPressedThisFrame => Host.PressedThisFrame(path);
        public bool wasReleasedThisFrame => Host.ReleasedThisFrame(path);
    }

    public class KeyControl : ButtonControl { }

    public class Vector2Control : InputControl
    {
        readonly Func<Vector2> read;

        internal Vector2Control(Func<Vector2> read) => this.read = read;

        public Vector2 ReadValue() => read();
    }
}

namespace UnityEngine.InputSystem.DualShock
{
    public class DualShockGamepad : Gamepad { }
}
