/*
 * Particle quality setting on the three-level scale; setting a value has no effect here.
 */
using Base;
using UnityEngine;

namespace Base
{
    public class Option_ParticlesQuality : Option_LowMidHigh
    {
        public override string Key => "Particles";

        protected override void OnValueSet()
        {
            
        }
    }
}
