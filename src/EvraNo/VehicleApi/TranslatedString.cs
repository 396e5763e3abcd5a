using System.Collections.Generic;
using System.Globalization;

namespace EvraNo.VehicleApi
{
    class TranslatedString
    {
        private const string DefaultLanguage = "en"; //Language code used when the application's language is not specified, or a language code does not exist.
        public static string CurrentLanguage; //If specified, this is the language code that is used when requesting a translation. Otherwise use the system languge configuration.
        private Dictionary<string, string> Translations;

        /// <summary>
        /// Tries CurrentLanguage, else the UI culture's two-letter code, e.g. "de" for de-DE; then
        /// "en"; else an empty string. A null instance throws.
        /// </summary>
        public static implicit operator string(TranslatedString ts)
        {
            var Lang = CurrentLanguage ?? CultureInfo.CurrentUICulture.TwoLetterISOLanguageName;

            if (ts.Translations.ContainsKey(Lang))
            {
                return ts.Translations[Lang];
            }
            else if (ts.Translations.ContainsKey(DefaultLanguage))
            {
                return ts.Translations[DefaultLanguage];
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// The given text becomes the "en" translation, the fallback for every language.
        /// </summary>
        public static explicit operator TranslatedString(string s)
        {
            return new TranslatedString(s);
        }

        public TranslatedString()
        {
            Translations = new Dictionary<string, string>();
        }

        public TranslatedString(string Default)
        {
            Translations = new Dictionary<string, string>();
            Translations.Add(DefaultLanguage, Default);
        }

        /// <summary>
        /// Adds or replaces the text for that code.
        /// </summary>
        public void AddTranslation(string LangCode, string Translation)
        {
            Translations[LangCode] = Translation;
        }

        /// <summary>
        /// Return the translation for the specified language code. Calling code should usually use string conversion instead of this to retrieve the correct language based on user settings.
        /// </summary>
        /// <param name="LangCode"></param>
        /// <returns></returns>
        public string GetTranslation(string LangCode)
        {
            if (Translations.ContainsKey(LangCode))
            {
                return Translations[LangCode];
            }
            else
            {
                return "";
            }
        }
    }
}
