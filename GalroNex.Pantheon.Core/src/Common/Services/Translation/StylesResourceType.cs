namespace GalroNex.Pantheon.Core.Common.Services.Translation
{
    /// <summary>
    /// Class names of the app's resource dictionaries that hold the fonts.
    /// </summary>
    public static class StylesResourceType
    {
        public const string MergedResourceDictionary = "MergedResourceDictionary";
        public const string LightTheme = "LightTheme";
    }
}
