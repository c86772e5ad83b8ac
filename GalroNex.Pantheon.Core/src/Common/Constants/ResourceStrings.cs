namespace GalroNex.Pantheon.Core.Common.Constants
{
    /// <summary>
    /// Translation keys of the common services.
    /// </summary>
    public static class ResourceStrings
    {
        public const string TitleLbl = "COMMON.TITLE_PICKER.TITLE";
    }
}
