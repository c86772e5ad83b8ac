namespace GalroNex.Pantheon.Accounts.BillingAndPayments
{
    using Common.Pages;
    using Common.Services;
    using Core.ViewModels.Accounts.BillingAndPayments;
    using Xamarin.Forms;
    using Xamarin.Forms.Xaml;

    /// <summary>
    /// Add Card Billing Address Page.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public sealed partial class AddCardBillingAddressPage : BaseContentPage<AddCardBillingAddressPageViewModel>
    {
    }
}
