/*
 * Declares a Xamarin.Forms page whose constructor loads its XAML markup, with
 * SetupDirectDebitPageViewModel as its view-model type through BaseContentPage.
 */
using GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.DirectDebit;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Accounts.BillingAndPayments.DirectDebit
{
    public partial class SetupDirectDebitPage : Common.Pages.BaseContentPage<SetupDirectDebitPageViewModel>
    {
        public SetupDirectDebitPage()
        {
            // Builds the controls declared in the page's XAML; without this call the page shows
            // none of them.
            InitializeComponent();
        }
    }
}
