/*
 * String keys for the country, location, category and date-range filters on products and services.
 */
namespace GalroNex.Pantheon.Models.Models.Accounts.ProductsAndServices
{
    public static class ProductsAndServicesFilterKeys
    {
        public const string COUNTRY = "Country";
        public const string LOCATION = "Location";
        public const string CATEGORY = "Category";
        public const string DATE_RANGE = "DateRange";
    }
}
