/*
 * Defines a gamma setting from 0 to 1, starting at the midpoint 0.5, and passes each set value to
 * GammaBrightness.
 */
using UnityEngine;

namespace Base
{
    public class Option_Gamma : FloatOptionInstance
    {
        public override float DefaultValue => 0.5f; //Center by default

        public override float MinValue => 0f;

        public override float MaxValue => 1f;

        public override string Key => "Gamma";

        protected override void OnValueSet()
        {
            GammaBrightness.SetGamma(Value);
        }
    }
}
