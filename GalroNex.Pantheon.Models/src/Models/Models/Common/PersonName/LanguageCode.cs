namespace GalroNex.Pantheon.Models.Models.Common.PersonName
{
    /// <summary>
    /// Culture name and name layouts used when formatting a personal name.
    /// </summary>
    public static class LanguageCode
    {
        public const string JAPAN_CULTURE_INFO_NAME = "ja-JP";

        public const string FULLNAME_DISPLAY_FORMAT = "{0} {1}";

        public const string FULLNAME_WITH_TITLE_DISPLAY_FORMAT = "{0} {1} {2}";
    }
}
