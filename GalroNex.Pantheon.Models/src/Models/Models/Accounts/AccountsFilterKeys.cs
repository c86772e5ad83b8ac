/*
 * String keys naming the locations and product filters on account lists.
 */
namespace GalroNex.Pantheon.Models.Models.Accounts
{
    public static class AccountsFilterKeys
    {
        public const string LOCATIONS_FILTER_KEY = "Locations";
        public const string PRODUCT_FILTER_KEY = "Product";
    }
}
