namespace GalroNex.Pantheon.Core.Common.Services.Translation
{
    /// <summary>
    /// Cache keys of the texts: the same hidden keys Translator reads the server texts and the
    /// bundled fallback texts under.
    /// </summary>
    public static class CacheKeys
    {
        public static string Translations => aba.cpo.GU();

        public static string LocalTranslations => aba.cpo.Gu();
    }
}
