/*
 * Defines the language setting, limited to a fixed list of culture names, with a default taken
 * from the installed UI culture.
 */
using System.Globalization;

namespace Base
{
    public class Option_Language : StringOptionInstance
    {
        private static readonly string[] SUPPORTED_LANGUAGES = new string[]
        {"en-US", "pl-PL", "fr-FR", "it-IT", "de-DE", "es-ES", "pt-BR", "ja-JP", "zh-TW", "zh-CN", "ko-KR"};

        public override string DefaultValue
        {
            get
            {
                //When language is initialized, it is pre-set to current language
                var currentLanguage = CultureInfo.InstalledUICulture;

                // The match is on the exact culture name, so en-GB or a neutral culture such as fr
                // matches nothing and falls back to en-US.
                foreach (var lang in SUPPORTED_LANGUAGES)
                {
                    if (lang == currentLanguage.Name)
                    {
                        return lang;
                    }
                }

                return "en-US"; //Default language
            }
        }

        public override string Key => "Language";

        protected override void OnValueSet()
        {
            // Until the language system is initialised, the stored value changes but no language
            // is loaded.
            if (GameData.LanguageInitialized)
            {
                Singleton<GameData>.Instance.LoadLanguage(Value);
            }
        }

        protected override string[] GetAvailableValues()
        {
            return SUPPORTED_LANGUAGES;
        }
    }
}
