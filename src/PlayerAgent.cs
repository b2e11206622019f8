using System;
using UnityEngine.InputSystem;

namespace Base
{
    /// <summary>
    /// The program's player agent: the gamepad is in use when it was the device used last, and
    /// stops being so when the keyboard or mouse is used after it.
    /// </summary>
    public class PlayerAgent : PlayerAgentBase
    {
        protected override void OnUpdate()
        {
            var padTime = Gamepad.current?.lastUpdateTime ?? 0d;
            var deskTime = Math.Max(Keyboard.current.lastUpdateTime, Mouse.current.lastUpdateTime);
            if (padTime != deskTime && padTime > deskTime != GamepadInUse)
            {
                GamepadInUse = padTime > deskTime;
            }
        }
    }
}
