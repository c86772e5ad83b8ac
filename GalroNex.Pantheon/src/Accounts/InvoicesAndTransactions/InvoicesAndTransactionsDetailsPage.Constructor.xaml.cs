using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.ViewModels.Accounts.InvoicesAndTransactions;
using GalroNex.Pantheon.Models.Models.Transactions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Accounts.InvoicesAndTransactions
{
    public sealed partial class InvoicesAndTransactionsDetailsPage : BaseContentPage<InvoicesAndTransactionsDetailsPageViewModel>
    {
        public InvoicesAndTransactionsDetailsPage()
        {
            InitializeComponent();
            transactionsList.ItemTemplate = CreateTransactionDetailsItemTemplate();
        }
    }
}
