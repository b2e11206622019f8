using System;
using UnityEngine.InputSystem;

namespace Base
{
    /// <summary>
    /// The program's player agent: the gamepad is in use when it was the device used last, also
    /// after it is gone, and stops being so when the keyboard or mouse is used after it.
    /// </summary>
    public class PlayerAgent : PlayerAgentBase
    {
        private double _padTime;

        protected override void OnUpdate()
        {
            if (Gamepad.current != null)
            {
                _padTime = Gamepad.current.lastUpdateTime;
            }
            var deskTime = Math.Max(Keyboard.current.lastUpdateTime, Mouse.current.lastUpdateTime);
            if (_padTime != deskTime && _padTime > deskTime != GamepadInUse)
            {
                GamepadInUse = _padTime > deskTime;
            }
        }
    }
}
