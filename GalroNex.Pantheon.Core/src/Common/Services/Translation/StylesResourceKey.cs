namespace GalroNex.Pantheon.Core.Common.Services.Translation
{
    /// <summary>
    /// Resource keys of the font families that change with the language.
    /// </summary>
    public static class StylesResourceKey
    {
        public const string BodyFontRegular = "BodyFontRegular";
        public const string BodyFontBold = "BodyFontBold";
        public const string BodyMediumFontRegular = "BodyMediumFontRegular";
        public const string BodyMediumFontBold = "BodyMediumFontBold";
        public const string BodyLargeFontRegular = "BodyLargeFontRegular";
        public const string HeaderMediumFontBold = "HeaderMediumFontBold";
        public const string HeaderLargeFontBold = "HeaderLargeFontBold";
        public const string BodyFontRegularLato = "BodyFontRegularLato";
        public const string BodyFontBoldLato = "BodyFontBoldLato";
        public const string HeaderFontBoldLato = "HeaderFontBoldLato";
        public const string HeaderLargeFontBoldLato = "HeaderLargeFontBoldLato";
        public const string NunitoBodyFontRegular = "NunitoBodyFontRegular";
        public const string NunitoBodyFontBold = "NunitoBodyFontBold";
        public const string NunitoHeaderFontBold = "NunitoHeaderFontBold";
        public const string NunitoHeaderMediumFontBold = "NunitoHeaderMediumFontBold";
    }
}
