/*
 * Holds the string keys for colour, font and letter-spacing values in one class, so every lookup
 * shares one spelling. Each value is its constant's name without the "Key" suffix, except the
 * tertiary colour key.
 */
namespace GalroNex.Pantheon.Brands
{
    /// <summary>
    /// Members are const, so C# copies their values into calling code at compile time, and callers
    /// in other assemblies keep the old string until rebuilt.
    /// </summary>
    public static class BrandResourceKeys
    {
        /// <summary>
        /// Color Resources
        /// </summary>
        public const string PrimaryColorKey = "PrimaryColor";
        public const string PrimaryDarkColorKey = "PrimaryDarkColor";
        public const string PrimaryBlackColorKey = "PrimaryBlackColor";
        /// <summary>
        /// Its value is "PrimaryTertiaryColor", so a lookup by this key finds that name.
        /// </summary>
        public const string PrimaryTertiaryCTAColorKey = "PrimaryTertiaryColor";
        public const string SecondaryColorKey = "SecondaryColor";
        public const string SecondaryDarkColorKey = "SecondaryDarkColor";
        public const string PrimaryButtonTextColorKey = "PrimaryButtonTextColor";
        public const string MapStartingPointPinColorKey = "MapStartingPointPinColor";

        /// <summary>
        /// Font Resources
        /// </summary>
        public const string Headine1BoldFontKey = "Headine1BoldFont";
        /// <summary>
        /// The Headine keys pair bold with regular for levels 1 and 2, while level 3 has only a
        /// bold key.
        /// </summary>
        public const string Headine1RegularFontKey = "Headine1RegularFont";
        public const string Headine2BoldFontKey = "Headine2BoldFont";
        public const string Headine2RegularFontKey = "Headine2RegularFont";
        public const string Headine3BoldFontKey = "Headine3BoldFont";
        public const string FallbackGeneralBoldFontKey = "FallbackGeneralBoldFont";
        public const string FallbackGeneralRegularFontKey = "FallbackGeneralRegularFont";
        public const string FallbackGeneralLightFontKey = "FallbackGeneralLightFont";
        public const string FallbackGeneralBlackFontKey = "FallbackGeneralBlackFont";
        public const string FallbackGeneralBoldItalicFontKey = "FallbackGeneralBoldItalicFont";
        /// <summary>
        /// Sits under the font summary but names a letter-spacing dimension, not a font.
        /// </summary>
        public const string LetterSpacingDimenKey = "LetterSpacingDimen";
    }
}
