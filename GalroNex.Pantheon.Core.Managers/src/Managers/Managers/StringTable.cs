namespace GalroNex.Pantheon.Core.Managers.Managers
{
    /// <summary>
    /// Slots of the app's hidden string table. The table is not in the repository and nothing here
    /// decodes it: every slot is a blank placeholder (null).
    /// </summary>
    internal static class StringTable
    {
        public static string CachedString59() => null;

        public static string CachedString61() => null;

        public static string CachedString62() => null;

        public static string CachedString69() => null;

        public static string CachedString91() => null;

        public static string CachedString97() => null;

        public static string CachedString142() => null;

        public static string CachedString143() => null;

        public static string CachedString144() => null;

        public static string CachedString145() => null;

        public static string CachedString146() => null;
    }
}
