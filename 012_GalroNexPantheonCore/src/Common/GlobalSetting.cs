namespace GalroNex.Pantheon.Core.Common
{
    /// <summary>
    /// App-wide keys of the brand resources the common services read.
    /// </summary>
    public static class GlobalSetting
    {
        public static class StaticResources
        {
            public const string Primary = "PrimaryColor";
        }
    }
}
