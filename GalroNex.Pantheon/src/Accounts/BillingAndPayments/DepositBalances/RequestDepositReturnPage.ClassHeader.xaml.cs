using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.DepositBalances;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Accounts.BillingAndPayments.DepositBalances
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public sealed partial class RequestDepositReturnPage : BaseContentPage<RequestDepositReturnPageViewModel>
    {
    }
}
