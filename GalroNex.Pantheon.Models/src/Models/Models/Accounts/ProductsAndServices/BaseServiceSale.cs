/*
 * Unsealed holder of a service sale id and service id, open to subclasses.
 */
namespace GalroNex.Pantheon.Models.Models.Accounts.ProductsAndServices;

public class BaseServiceSale
{
    public int ServiceSaleId { get; set; }
    public int ServiceId { get; set; }
}
