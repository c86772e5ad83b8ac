/*
 * String keys for the country, centre and date-range filters on documents.
 */
namespace GalroNex.Pantheon.Models.Models.Documents
{
    public static class DocumentsFilterKeys
    {
        public const string COUNTRIES_FILTER_KEY = "Countries";
        public const string CENTRES_FILTER_KEY = "Centres";
        public const string DATE_FILTER_KEY = "DateRange";
    }
}
