/*
 * Maps the three-level value inversely onto masterTextureLimit: high (2) sets 0 for full-size
 * textures, and low (0) sets 2.
 */
using Base;
using UnityEngine;

namespace Base
{
    public class Option_TextureQuality : Option_LowMidHigh
    {
        public override string Key => "TextureQuality";

        protected override void OnValueSet()
        {
            QualitySettings.masterTextureLimit = 2 - Value;
        }
    }
}
