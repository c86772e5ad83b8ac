/*
 * Code-behind for a compiled XAML page tied to SelectReturnBankAccountPageViewModel through the
 * generic base page; it only loads its markup.
 */
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.DepositBalances;
using Xamarin.CommunityToolkit.Converters;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Accounts.BillingAndPayments.DepositBalances
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SelectReturnBankAccountPage : BaseContentPage<SelectReturnBankAccountPageViewModel>
    {
        public SelectReturnBankAccountPage()
        {
            // Builds the controls declared in the XAML, so it must run before any of them are
            // used.
            InitializeComponent();
        }
    }
}
