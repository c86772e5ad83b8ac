/*
 * String keys for the filters on the manage-bookings list.
 */
namespace GalroNex.Pantheon.Models.Models.Booking
{
    public static class ManageBookingsFilterKeys
    {
        /// <summary>
        /// Most key strings differ from their constant names, for example CENTRES_FILTER_KEY is
        /// "CentresFilter", so compare against these constants rather than retyping the text.
        /// </summary>
        public const string COUNTRIES_FILTER_KEY = "Countries";
        public const string CENTRES_FILTER_KEY = "CentresFilter";
        public const string BOOKERS_FILTER_KEY = "BookersFilter";
        public const string DATE_FILTER_KEY = "DateFilter";
        public const string CANCELED_FILTER_KEY = "CenceledFilter";
        public const string ONLY_MY_FILTER_KEY = "OnlyMyBookingsFilter";
    }
}
