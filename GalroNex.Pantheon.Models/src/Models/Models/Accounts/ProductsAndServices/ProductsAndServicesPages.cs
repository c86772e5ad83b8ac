/*
 * Pages for active (0) or expired (1) products and services.
 */
namespace GalroNex.Pantheon.Models.Models.Accounts.ProductsAndServices
{
    public enum ProductsAndServicesPages
    {
        ActiveProductsAndServices = 0,
        ExpiredProductsAndServices = 1
    }
}
