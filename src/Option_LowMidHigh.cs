/*
 * Base for three-level integer settings with values 0 to 2 and a default of 2, shown with low,
 * medium and high localisation keys.
 */
namespace Base
{
    public abstract class Option_LowMidHigh : IntOptionInstance
    {
        public override int DefaultValue => 2;

        public override int MinValue => 0;

        public override int MaxValue => 2;

        public override void SetDefault()
        {
            base.SetDefault();
        }

        /// <summary>
        /// Any value other than 1 or 2 keeps the low key.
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
            }

            return result ;
        }
    }
}
