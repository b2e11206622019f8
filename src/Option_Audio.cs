/*
 * Defines a volume setting from 0 to 1, keyed by the FMOD parameter name passed to the
 * constructor; each set value goes to that global FMOD Studio parameter.
 */
using FMODUnity;

namespace Base
{
    public class Option_Audio : FloatOptionInstance
    {
        private string FMODParameterName;

        public override float DefaultValue => 1f;

        public override float MinValue => 0f;

        public override float MaxValue => 1f;

        public override string Key => FMODParameterName;

        public Option_Audio(string parameter)
        {
            FMODParameterName = parameter;
        }

        protected override void OnValueSet()
        {
            RuntimeManager.StudioSystem.setParameterByName(FMODParameterName, Value);
        }
    }
}
