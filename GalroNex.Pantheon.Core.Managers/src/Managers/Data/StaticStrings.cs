namespace GalroNex.Pantheon.Core.Managers.Data
{
    /// <summary>
    /// Plain string values the managers compare against.
    /// </summary>
    internal static class StaticStrings
    {
        public const string EmptyString = "";
    }
}
