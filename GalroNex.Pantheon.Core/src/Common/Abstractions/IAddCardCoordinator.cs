namespace GalroNex.Pantheon.Core.Common.Abstractions
{
    using GalroNex.Pantheon.Core.Navigation;
    using GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments;
    using System.Threading.Tasks;

    /// <summary>
    /// Opens the add card flow. By default the scenario is the enum default, the main page is not replaced,
    /// and the billing address status is the enum default.
    /// </summary>
    public interface IAddCardCoordinator
    {
        Task NavigateToAddCardPage(NavigationParameters navigationParameters, PaymentNavigationScenario paymentNavigationScenario=default, bool replaceMainPage=false, BillingAddressPageStatus billingAddressPageStatus=default(BillingAddressPageStatus));
    }
}
