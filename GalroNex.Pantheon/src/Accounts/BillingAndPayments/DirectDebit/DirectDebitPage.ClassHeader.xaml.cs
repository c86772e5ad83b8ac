using GalroNex.Pantheon.Common;
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Common.Services;
using GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.DirectDebit;
using GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments.DirectDebit;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Accounts.BillingAndPayments.DirectDebit
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public sealed partial class DirectDebitPage : BaseContentPage<DirectDebitPageViewModel>
    { }
}
