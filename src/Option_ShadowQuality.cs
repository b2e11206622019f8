/*
 * Defines a four-level shadow quality setting from 0 to 3, with a default of 2, that only supplies
 * display names; setting a value does nothing here.
 */
using Base;
using UnityEngine;

namespace Base
{
    public class Option_ShadowQuality : IntOptionInstance
    {
        public override int DefaultValue => 2;

        public override string Key => "ShadowQuality";

        protected override void OnValueSet()
        {
        }

        public override int MinValue => 0;

        public override int MaxValue => 3;

        public override void SetDefault()
        {
            base.SetDefault();
        }

        /// <summary>
        /// Values outside 1 to 3, including 0, keep the low key, and 3 adds an ultra level above
        /// the three-level names.
        /// </summary>
        public override string GetNameOf(int option)
        {
            string result = "OPTIONS_Low";

            switch (option)
            {
                case 1:
                    result = "OPTIONS_Med";
                    break;
                case 2:
                    result = "OPTIONS_High";
                    break;
                case 3:
                    result = "OPTIONS_Ultra";
                    break;
            }

            return result ;
        }
    }
}
