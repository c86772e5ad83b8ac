/*
 * Code-behind for a XAML page whose generic base is given RequestDepositReturnPageViewModel, and
 * whose constructor just loads its markup.
 */
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.DepositBalances;

namespace GalroNex.Pantheon.Accounts.BillingAndPayments.DepositBalances
{
    public sealed partial class RequestDepositReturnPage : BaseContentPage<RequestDepositReturnPageViewModel>
    {
        public RequestDepositReturnPage ()
        {
            // Builds the elements declared in this page's XAML, so named elements exist only after
            // this call.
            this.InitializeComponent();
        }
    }
}
