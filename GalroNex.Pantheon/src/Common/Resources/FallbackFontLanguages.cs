/*
 * Holds three fixed lists of two-letter language codes, grouped under Lato, Aller and
 * brand-specific font names.
 */
namespace GalroNex.Pantheon.Common.Resources
{
    public static class FallbackFontLanguages
    {
        public static readonly string[] LatoFallbackLanguagesArray = { "th", "ko", "ja", "he", "ar", "zh" };
        /// <summary>
        /// Repeats all six Lato codes and adds ten more.
        /// </summary>
        public static readonly string[] AllerFallbackLanguagesArray = { "th", "ko", "ja", "he", "ar", "zh", "az", "bg", "da", "fi", "fr", "el", "nb", "ru", "uk", "vi" };

        /// <summary>
        /// Also begins with the six Lato codes, then sixteen others.
        /// </summary>
        public static readonly string[] BrandSpecificFallbackLanguagesArray = {
            "th", "ko", "ja", "he", "ar", "zh", "az", "bg", "hr",
            "cs", "el", "hu", "lv", "lt", "pl", "ro", "ru", "sk", "sl", "tr", "uk", "vi"
        };
    }
}
