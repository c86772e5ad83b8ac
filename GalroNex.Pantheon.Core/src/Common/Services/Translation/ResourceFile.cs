namespace GalroNex.Pantheon.Core.Common.Services.Translation
{
    /// <summary>
    /// Where the bundled English texts are: the core assembly and its embedded resource.
    /// </summary>
    public static class ResourceFile
    {
        public const string CoreAssembly = "GalroNex.Pantheon.Core";
        public const string Translations = "GalroNex.Pantheon.Core.Resources.Translations.json";
    }
}
