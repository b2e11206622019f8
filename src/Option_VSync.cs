/*
 * Boolean setting, on by default, that maps true to a vSyncCount of 1 and false to 0.
 */
using UnityEngine;

namespace Base
{
    public class Option_VSync : BoolOptionInstance
    {
        public override bool DefaultValue => true;

        public override string Key => "VSync";

        protected override void OnValueSet()
        {
            QualitySettings.vSyncCount = Value ? 1 : 0;
        }
    }
}
