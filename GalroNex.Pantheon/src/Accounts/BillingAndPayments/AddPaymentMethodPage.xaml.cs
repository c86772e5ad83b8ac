/*
 * Xamarin.Forms code-behind page with compiled XAML, typed to AddPaymentMethodPageViewModel
 * through its generic base page.
 */
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Accounts.BillingAndPayments
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public sealed partial class AddPaymentMethodPage : BaseContentPage<AddPaymentMethodPageViewModel>
    {
        public AddPaymentMethodPage()
        {
            // Builds the XAML-declared controls; named elements are null until this runs.
            InitializeComponent();
        }
    }
}
