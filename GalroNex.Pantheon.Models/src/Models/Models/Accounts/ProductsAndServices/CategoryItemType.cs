/*
 * Whether a category item is a workspace (0) or a service (1).
 */
namespace GalroNex.Pantheon.Models.Models.Accounts.ProductsAndServices
{
    public enum CategoryItemType
    {
        Workspace = 0,
        Service = 1
    }
}
