namespace GalroNex.Pantheon.Core.Common
{
    /// <summary>
    /// Fixed formats and image keys the Common extensions use (date and day formats, the RTL
    /// wrapper, flag image names of two-letter country codes).
    /// </summary>
    public static class PantheonResources
    {
        public const string DateTimeShortDateFormat = "dd MMM yyyy";
        public const string DateTimeShortDateFormatShort = "dd/MM/yyyy";
        /// <summary>
        /// Translation key of a day's long name, e.g. DayOfWeek_Monday.
        /// </summary>
        public const string LongDayOfTheWeekFormat = "DayOfWeek_{0}";
        public const string HtmlRtlFormat = "<div dir=\"rtl\">{0}</div>";
        public const string SpaceOpenRoundBracket = " (";
        public const string CloseRoundBracketDashSpace = ") - ";

        public const string DefaultFlagSuffix = "_flag";
        public const string SpecialCaseFlagSuffix = "_flag_custom";
        public const string CyprusResourceKey = "cy";
        public const string GibraltarResourceKey = "gi";
        public const string InternationalResourceKey = "int";
        public const string MaltaResourceKey = "mt";
        public const string PortugalResourceKey = "pt";
        public const string SaudiArabiaResourceKey = "sa";
        public const string SingaporeResourceKey = "sg";
        public const string SpainResourceKey = "es";
        public const string TurkeyResourceKey = "tr";
        public const string TurksAndCaicosIslandsResourceKey = "tc";
        public const string UnitedArabEmiratesResourceKey = "ae";
        public const string UsvirginislandsResourceKey = "vi";
        public const string UKResourceKey = "uk";
        public const string UnitedKingdomResourceKey = "gb";
        public const string QatarResourceKey = "qa";
    }
}
