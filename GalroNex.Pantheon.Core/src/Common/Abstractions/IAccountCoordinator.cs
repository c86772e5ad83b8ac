/*
 * Account-status contract: two awaitable checks for a suspended or blocked account, one taking
 * options to show a popup, go to the root or remove the current page (only the popup flag is
 * required), plus navigation to company details for a country code and a synchronous reset of the
 * stored status.
 */
namespace GalroNex.Pantheon.Core.Common.Abstractions
{
    using GalroNex.Pantheon.Core.Navigation;
    using System.Threading;
    using System.Threading.Tasks;

    public interface IAccountCoordinator
    {
        Task<bool> CheckIsAccountSuspendedOrBlocked(bool showPopup, bool shouldNavigateToRoot=false, bool shouldRemoveCurrentPage=false, CancellationToken cancellationToken=default(CancellationToken));
        Task<bool> IsAccountSuspendedOrBlocked(CancellationToken cancellationToken=default(CancellationToken));
        Task NavigateToCompanyDetails(INavigationParameters navigationParameters, string countryIsoCode, CancellationToken cancellationToken=default(CancellationToken));
        void ResetAccountStatus();
    }
}
