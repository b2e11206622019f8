using System.Linq;

namespace Base
{
    public abstract class StringOptionInstance : OptionInstance<string>
    {
        /// <summary>
        /// Returns an array of available string options.
        /// </summary>
        /// <returns>Available string options to set as <see cref="OptionInstance{T}.Value"/>.</returns>
        protected abstract string[] GetAvailableValues();

        /// <summary>
        /// Filled once, in the base constructor, before any field initialisers or constructor
        /// bodies of derived classes have run.
        /// </summary>
        public string[] AvailableValues { get; private set; }

        public StringOptionInstance()
        {
            // This virtual call runs before the derived constructor, so overrides must not rely on
            // state that the derived constructor sets.
            AvailableValues = GetAvailableValues();
        }

        /// <summary>
        /// Checks whether <see cref="AvailableValues"/> contains <param name="value"></param>
        /// </summary>
        /// <param name="value">Value to check.</param>
        /// <returns>Existing value from <see cref="AvailableValues"/> or <see cref="OptionInstance{T}.DefaultValue"/> if it doesn't contain <param name="value"></param></returns>
        public override string Validate(string value)
        {
            // Matching is exact and case-sensitive. A null or unknown value falls back to the
            // default.
            if (System.Array.IndexOf(AvailableValues, value) == -1)
            {
                return DefaultValue;
            }

            return value;
        }

        /// <summary>
        /// Set to false if string available values are not localised in <see cref="GameData.Lang"/>
        /// </summary>
        public virtual bool Localised
        {
            get { return true; }
        }

        public override string Serialize()
        {
            return Value;
        }

        protected override string DeserializeValue(string rawValue)
        {
            return rawValue;
        }

        public virtual string GetLocalisedOption(int option)
        {
            // The option index must be within AvailableValues, and each value is used as a key
            // into GameData.Lang.
            return GameData.Lang[AvailableValues[option]];
        }
    }
}
