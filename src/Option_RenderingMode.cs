/*
 * Defines the window mode setting as an integer from 0 to 2, with borderless as the default, and
 * applies it directly to Unity's Screen.fullScreenMode.
 */
using Base;
using UnityEngine;

namespace Base
{
    public class Option_RenderingMode : IntOptionInstance
    {
        public override int DefaultValue => 2;

        public override int MinValue => 0;

        public override int MaxValue => 2;

        public override string Key => "RenderingMode";

        protected override void OnValueSet()
        {
            // Values outside 0 to 2 match no case and leave the current mode as it is.
            switch (Value)
            {
                case 0: //Windowed
                    Screen.fullScreenMode = FullScreenMode.Windowed;
                    break;
                case 1: //Full
                    Screen.fullScreenMode = FullScreenMode.ExclusiveFullScreen;
                    break;
                case 2: //Borderless
                    Screen.fullScreenMode = FullScreenMode.FullScreenWindow;
                    break;
            }
        }
    }
}
