/*
 * Defines an antialiasing setting stored as an integer from 0 to 7, widening the three-step range
 * it inherits from Option_LowMidHigh. Each step maps to a localisation key for its display name,
 * and setting a value does nothing here.
 */
using Base;
using UnityEngine;

namespace Base
{
    public class Option_Antialiasing : Option_LowMidHigh
    {
        public override int DefaultValue => 3;

        public override string Key => "Antialiasing";

        protected override void OnValueSet()
        {
        }

        public override int MinValue => 0;

        public override int MaxValue => 7;

        public override void SetDefault()
        {
            base.SetDefault();
        }
        
        /// <summary>
        /// Any value outside 1 to 7, including 0, matches no case and keeps the off key; for
        /// example, the default 3 gives the OPTIONS_TAA_Med key.
        /// </summary>
        public override string GetNameOf(int option)
        {
            string result = "OPTIONS_Off";

            switch (option)
            {
                case 1:
                    result = "OPTIONS_FXAA";
                    break;
                case 2:
                    result = "OPTIONS_TAA_Low";
                    break;
                case 3:
                    result = "OPTIONS_TAA_Med";
                    break;
                case 4:
                    result = "OPTIONS_TAA_High";
                    break;
                case 5:
                    result = "OPTIONS_SMAA_Low";
                    break;
                case 6:
                    result = "OPTIONS_SMAA_Med";
                    break;
                case 7:
                    result = "OPTIONS_SMAA_High";
                    break;
            }

            return result;
        }
    }
}
