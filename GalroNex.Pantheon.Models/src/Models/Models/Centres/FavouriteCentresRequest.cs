namespace GalroNex.Pantheon.Models.Models.Centres
{
    using GalroNex.Pantheon.Models.Models.Common;

    /// <summary>
    /// Request for fetching the favorite centres.
    /// </summary>
    public sealed class FavouriteCentresRequest : PagedRequest
    {
        /// <summary>Gets or sets the sort by which option.</summary>
        public FavouriteCentreSortByType SortBy { get; set; }

        /// <summary>Gets or sets the sort direction type.</summary>
        public SortDirectionType SortDirection { get; set; }
    }
}
