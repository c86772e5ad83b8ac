using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.ViewModels.Accounts.InvoicesAndTransactions;
using GalroNex.Pantheon.Models.Models.Transactions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Accounts.InvoicesAndTransactions
{
    [XamlFilePath("Accounts\\InvoicesAndTransactions\\InvoicesAndTransactionsDetailsPage.xaml")]
    public sealed partial class InvoicesAndTransactionsDetailsPage : BaseContentPage<InvoicesAndTransactionsDetailsPageViewModel>
    {
    }
}
