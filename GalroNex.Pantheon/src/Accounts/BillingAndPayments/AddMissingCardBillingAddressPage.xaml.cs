/*
 * Code-behind for a XAML page typed by its generic base to the missing-card billing address view
 * model.
 */
using GalroNex.Pantheon.Common.Pages;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Accounts.BillingAndPayments
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AddMissingCardBillingAddressPage : BaseContentPage<Core.ViewModels.Accounts.BillingAndPayments.AddMissingCardBillingAddressPageViewModel>
    {
        public AddMissingCardBillingAddressPage()
        {
            // Builds the page's XAML-defined elements, compiled at build time; this must run
            // before any of them are used.
            InitializeComponent();
        }
    }
}
