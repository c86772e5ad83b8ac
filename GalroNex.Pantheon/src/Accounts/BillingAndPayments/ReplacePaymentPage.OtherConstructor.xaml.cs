/*
 * Gives the payment-replacement page a parameterless constructor; the XamlCompilation attribute
 * compiles its XAML at build time.
 */
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments;
using GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Accounts.BillingAndPayments
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public sealed partial class ReplacePaymentPage : BaseContentPage<ReplacePaymentPageViewModel>
    {
        public ReplacePaymentPage()
        {
            // Builds the controls declared in the page's XAML; without this call the page has no
            // content.
            InitializeComponent();
        }
    }
}
