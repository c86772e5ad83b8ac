namespace GalroNex.Pantheon.Core.Common.Helpers
{
    /// <summary>
    /// Provides an info about Region.
    /// </summary>
    public static class RegionInfoHelper
    {
        #region Constants

        private const string GB_3_REGION_NAME = "GBR";

        #endregion

        #region Methods

        /// <summary>
        /// Checks if user's <see cref="System.Globalization.RegionInfo"/> is GBR 3 letters region name
        /// </summary>
        /// <param name="threeLetterISORegionName">The the three-letter code defined in ISO 3166 for the country or region.</param>
        /// <returns>True if user's <see cref="System.Globalization.RegionInfo"/> is GBR 3 letters region name, otherwise false.</returns>
        public static bool IsGBRThreeLetterISORegionName(string? threeLetterISORegionName)
        {
            // Ordinal, case-sensitive match; "gbr", "GB" and null all return false.
            return GB_3_REGION_NAME == threeLetterISORegionName;
        }

        #endregion
    }
}
