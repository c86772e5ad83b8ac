using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Models.Models.Common;

namespace GalroNex.Pantheon.Core.Common.Abstractions
{
    /// <summary>
    /// Runs the purchase of a product chosen on a product page.
    /// </summary>
    public interface IProductCoordinator
    {
        Task PurchaseProduct(INavigationParameters navigationParameters, ProductType productType, bool shouldNavigateBackOnFailure);
    }
}
