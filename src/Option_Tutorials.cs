/*
 * Boolean tutorial setting, on by default; setting it triggers nothing here.
 */
namespace Base
{
    public class Option_Tutorials : BoolOptionInstance
    {
        public override bool DefaultValue => true; //Enabled by default

        public override string Key => "Tutorials";

        protected override void OnValueSet()
        {
        }
    }
}
