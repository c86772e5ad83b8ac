/*
 * Holds a centre's number, name and address, which product responses carry as CenterInfo.
 */
namespace GalroNex.Pantheon.Models.Models.Accounts.ProductsAndServices
{
    public sealed class ProductCentreInfo
    {
        public string Address { get; set; }
        public int CentreNumber { get; set; }
        public string Name { get; set; }
    }
}
