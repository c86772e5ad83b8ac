namespace GalroNex.Pantheon.Core.Managers.Managers
{
    /// <summary>
    /// Formats and names the membership filter options are built from.
    /// </summary>
    internal static class Constants
    {
        /// <summary>
        /// Two membership type values joined with <see cref="Literals.Comma" />.
        /// </summary>
        public const string SortingFormat = "{0},{1}";

        public const string SingleValueFormat = "{0}";

        /// <summary>
        /// Lower-case region name shown as the translated "general" label.
        /// </summary>
        public const string GeneralRegionName = "general";
    }
}
