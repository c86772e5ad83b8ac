/*
 * Code-behind for a XAML page that is compiled at build time; its only logic is loading the
 * markup.
 */
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.DirectDebit;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Accounts.BillingAndPayments.DirectDebit
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public sealed partial class AccountSelectionPage
    {
        public AccountSelectionPage()
        {
            // Builds the controls declared in the XAML, so named elements stay null until this
            // call returns.
            InitializeComponent();
        }
    }
}
