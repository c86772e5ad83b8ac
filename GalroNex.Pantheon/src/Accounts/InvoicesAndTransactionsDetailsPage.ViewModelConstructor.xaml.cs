/*
 * Connects a transaction details page's three scrolling lists to its view model in code. The
 * constructor hands the view model to the base page and builds the controls declared in XAML. It
 * then binds each list's items and its load-more command by property name. The
 * invoices/receivables list also gets an item template built here. In that template, display
 * values bind to each row's own item, while the action commands bind through the element named
 * "root" to the page-level binding context, so all rows share one set of commands.
 */
using GalroNex.Pantheon.Accounts.ItemTemplates;
using GalroNex.Pantheon.Common.Behaviors;
using GalroNex.Pantheon.Common.Components;
using GalroNex.Pantheon.Common.Converters;
using GalroNex.Pantheon.Common.MarkupExtensions;
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.Accounts;
using GalroNex.Pantheon.Core.Views.Base;
using GalroNex.Pantheon.Models.Models.Common;
using GalroNex.Pantheon.Models.Models.Transactions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using View=GalroNex.Pantheon.Models.Models.Common.View;

namespace GalroNex.Pantheon.Accounts
{
    [XamlFilePath("Accounts/InvoicesAndTransactions/InvoicesAndTransactionsDetailsPage.xaml")]
    public partial class InvoicesAndTransactionsDetailsPage : BaseContentPage<InvoicesAndTransactionsDetailsPageViewModel>
    {
        public InvoicesAndTransactionsDetailsPage(InvoicesAndTransactionsDetailsPageViewModel invoicesAndTransactionsDetailsPageViewModel)
            : base(invoicesAndTransactionsDetailsPageViewModel)
        {
            // InitializeComponent must run before Bindings, because it assigns the named
            // collection-view fields that Bindings uses.
            this.InitializeComponent();
            this.Bindings();
        }

        private void Bindings()
        {
            // The local copy is only read inside nameof, which yields a plain member name such as
            // "AllInvoicesTransactions". Each binding path is therefore resolved at runtime
            // against the collection view's binding context, not against this specific instance.
            InvoicesAndTransactionsDetailsPageViewModel invoicesAndTransactionsDetailsPageViewModelClone = this.ViewModel;
            this.invoicesReceivableTransactionsCollectionView.Bind(ItemsView.ItemsSourceProperty, nameof(invoicesAndTransactionsDetailsPageViewModelClone.AllInvoicesTransactions));

            // This command fires when scrolling comes within the list's remaining-items threshold
            // of the last loaded item. That is the point where the view model can append another
            // page of invoice transactions.
            this.invoicesReceivableTransactionsCollectionView.Bind(ItemsView.RemainingItemsThresholdReachedCommandProperty, 
                                                                   nameof(invoicesAndTransactionsDetailsPageViewModelClone.LoadMoreInvoicesTransactionsCommand));

            // Only the invoices/receivables list has its item template assigned in this method.
            this.invoicesReceivableTransactionsCollectionView.ItemTemplate = this.CreateTransactionDetailsItemTemplate();

            // The sales-debits and payments-credits lists follow the same pattern as the invoices
            // list. Each has its own collection and its own load-more command, so each list pages
            // independently.
            this.salesDebitsTransactionsCollectionView.Bind(ItemsView.ItemsSourceProperty, nameof(invoicesAndTransactionsDetailsPageViewModelClone.AllTransactionDebitSales));
            this.paymentsCreditsTransactionsCollectionView.Bind(ItemsView.ItemsSourceProperty, nameof(invoicesAndTransactionsDetailsPageViewModelClone.AllCorporateCredits));
            
            this.salesDebitsTransactionsCollectionView.Bind(ItemsView.RemainingItemsThresholdReachedCommandProperty, 
                                                            nameof(invoicesAndTransactionsDetailsPageViewModelClone.LoadMoreSalesDebitsTransactionsCommand));
            
            this.paymentsCreditsTransactionsCollectionView.Bind(ItemsView.RemainingItemsThresholdReachedCommandProperty, 
                                                                nameof(invoicesAndTransactionsDetailsPageViewModelClone.LoadMorePaymentsCreditsTransactionsCommand));
        }

        private DataTemplate CreateTransactionDetailsItemTemplate()
        {
            // The factory runs each time the list needs a new item view, so every row gets a fresh
            // TransactionDetailsItemTemplate and repeats the "root" lookup.
            return new DataTemplate(() =>
            {
                // Bindings given "root" as source with a path of "BindingContext.X" read commands
                // from root's context rather than from the row's item. This is how every row
                // reaches the shared page-level commands.
                object root = this.FindByName<object>("root");
                TransactionDetailsItemTemplate transactionDetailsItemTemplate = new TransactionDetailsItemTemplate();

                // Bindings with a plain path and no source resolve against the row's own item, a
                // TransactionSummaryItemModel.
                transactionDetailsItemTemplate.SetBinding(TransactionDetailsItemTemplate.TitleProperty, nameof(TransactionSummaryItemModel.CentreName));
                transactionDetailsItemTemplate.AutomationId = "TransactionDetailsComponent";
                transactionDetailsItemTemplate.SetBinding(TransactionDetailsItemTemplate.CentreTransactionsProperty, nameof(TransactionSummaryItemModel.CentreTransactions));
                transactionDetailsItemTemplate.SetBinding(TransactionDetailsItemTemplate.DownloadExcelStatementDocumentsCommandProperty,
                                                          new Binding("BindingContext.DownloadExcelStatementDocumentsCommand", source: root));
                transactionDetailsItemTemplate.SetBinding(TransactionDetailsItemTemplate.DownloadInvoiceCommandProperty,
                                                          new Binding("BindingContext.DownloadInvoiceCommand", source: root));
                transactionDetailsItemTemplate.SetBinding(TransactionDetailsItemTemplate.DownloadPdfStatementDocumentsCommandProperty,
                                                          new Binding("BindingContext.DownloadPdfStatementDocumentsCommand", source: root));
                transactionDetailsItemTemplate.SetBinding(TransactionDetailsItemTemplate.DownloadTaxDetailsCommandProperty,
                                                          new Binding("BindingContext.DownloadTaxDetailsCommand", source: root));
                transactionDetailsItemTemplate.SetBinding(TransactionDetailsItemTemplate.ExpandCommandProperty,
                                                          new Binding("BindingContext.ExpandDetailsCommand", source: root));
                transactionDetailsItemTemplate.SetBinding(TransactionDetailsItemTemplate.HasCentreTransactionsProperty, nameof(TransactionSummaryItemModel.HasCentreTransactions));
                // A value of false means the row itself receives touch input, so its checkbox,
                // expand and download actions can respond.
                transactionDetailsItemTemplate.InputTransparent = false;
                // The dotted path reads IsPayable on the item's nested TransactionSummary, so only
                // payable entries show a selection checkbox.
                transactionDetailsItemTemplate.SetBinding(TransactionDetailsItemTemplate.IsCheckBoxVisibleProperty, "TransactionSummary.IsPayable");
                transactionDetailsItemTemplate.SetBinding(TransactionDetailsItemTemplate.IsExpandedProperty, nameof(TransactionSummaryItemModel.IsExpanded));
                transactionDetailsItemTemplate.SetBinding(TransactionDetailsItemTemplate.IsFormatedPriceVisibleProperty, nameof(TransactionSummaryItemModel.IsFormatedPriceVisible));
                transactionDetailsItemTemplate.SetBinding(TransactionDetailsItemTemplate.IsLoadingProperty, nameof(TransactionSummaryItemModel.IsLoading));
                transactionDetailsItemTemplate.SetBinding(TransactionDetailsItemTemplate.IsMoreButtonVisibleProperty, nameof(TransactionSummaryItemModel.IsMoreButtonVisible));
                // IsOpsCentre also comes from the nested TransactionSummary rather than directly
                // from the item.
                transactionDetailsItemTemplate.SetBinding(TransactionDetailsItemTemplate.IsOpsCentreProperty, "TransactionSummary.IsOpsCentre");
                transactionDetailsItemTemplate.SetBinding(TransactionDetailsItemTemplate.IsSelectedProperty, nameof(TransactionSummaryItemModel.IsSelected));
                transactionDetailsItemTemplate.SetBinding(TransactionDetailsItemTemplate.IsSoaEnabledProperty, nameof(TransactionSummaryItemModel.IsSoaEnabled));
                // This row-level load-more command is separate from the list-level
                // LoadMoreInvoicesTransactionsCommand. Here a row asks the page context to load
                // more of its own centre transactions.
                transactionDetailsItemTemplate.SetBinding(TransactionDetailsItemTemplate.LoadMoreCommandProperty,
                                                          new Binding("BindingContext.LoadMoreTransactionsCommand", source: root));
                transactionDetailsItemTemplate.SetBinding(TransactionDetailsItemTemplate.PriceProperty, nameof(TransactionSummaryItemModel.FormatedPrice));
                // Both selection commands come from the page context, so the view model handles
                // selecting a whole centre and selecting a single transaction within it.
                transactionDetailsItemTemplate.SetBinding(TransactionDetailsItemTemplate.SelectCenterCommandProperty,
                                                          new Binding("BindingContext.SelectCenterCommand", source: root));
                transactionDetailsItemTemplate.SetBinding(TransactionDetailsItemTemplate.SelectCenterTransactionCommandProperty,
                                                          new Binding("BindingContext.SelectCenterTransactionCommand", source: root));

                // Every template instance carries the same fixed AutomationId, so UI tests see all
                // rows under one identifier.
                return transactionDetailsItemTemplate;
            });
        }
    }
}
