// TransactionDetailsItemTemplate bindable properties: the properties its callers (InvoicesAndTransactionsDetailsPage) and its row builder bind; shaped as in Components/TransactionDetailsItem.Properties.
using System.Collections.Generic;
using System.Windows.Input;
using GalroNex.Pantheon.Models.Models.Transactions;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Accounts.ItemTemplates
{
    public sealed partial class TransactionDetailsItemTemplate : Grid
    {
        public static readonly BindableProperty TitleProperty = BindableProperty.Create(
            nameof(Title), typeof(string), typeof(TransactionDetailsItemTemplate), null, BindingMode.TwoWay);

        public static readonly BindableProperty PriceProperty = BindableProperty.Create(
            nameof(Price), typeof(string), typeof(TransactionDetailsItemTemplate));

        public static readonly BindableProperty CentreTransactionsProperty = BindableProperty.Create(
            nameof(CentreTransactions), typeof(IEnumerable<CentreTransactionItemModel>), typeof(TransactionDetailsItemTemplate));

        public static readonly BindableProperty HasCentreTransactionsProperty = BindableProperty.Create(
            nameof(HasCentreTransactions), typeof(bool), typeof(TransactionDetailsItemTemplate), false);

        public static readonly BindableProperty IsCheckBoxVisibleProperty = BindableProperty.Create(
            nameof(IsCheckBoxVisible), typeof(bool), typeof(TransactionDetailsItemTemplate), false);

        public static readonly BindableProperty IsExpandedProperty = BindableProperty.Create(
            nameof(IsExpanded), typeof(bool), typeof(TransactionDetailsItemTemplate), false);

        public static readonly BindableProperty IsFormatedPriceVisibleProperty = BindableProperty.Create(
            nameof(IsFormatedPriceVisible), typeof(bool), typeof(TransactionDetailsItemTemplate), false);

        public static readonly BindableProperty IsLoadingProperty = BindableProperty.Create(
            nameof(IsLoading), typeof(bool), typeof(TransactionDetailsItemTemplate), false);

        public static readonly BindableProperty IsMoreButtonVisibleProperty = BindableProperty.Create(
            nameof(IsMoreButtonVisible), typeof(bool), typeof(TransactionDetailsItemTemplate), true, BindingMode.TwoWay);

        public static readonly BindableProperty IsOpsCentreProperty = BindableProperty.Create(
            nameof(IsOpsCentre), typeof(bool), typeof(TransactionDetailsItemTemplate), false);

        public static readonly BindableProperty IsSelectedProperty = BindableProperty.Create(
            nameof(IsSelected), typeof(bool), typeof(TransactionDetailsItemTemplate), false, BindingMode.TwoWay);

        public static readonly BindableProperty IsSoaEnabledProperty = BindableProperty.Create(
            nameof(IsSoaEnabled), typeof(bool), typeof(TransactionDetailsItemTemplate), false);

        public static readonly BindableProperty ExpandCommandProperty = BindableProperty.Create(
            nameof(ExpandCommand), typeof(ICommand), typeof(TransactionDetailsItemTemplate));

        public static readonly BindableProperty LoadMoreCommandProperty = BindableProperty.Create(
            nameof(LoadMoreCommand), typeof(ICommand), typeof(TransactionDetailsItemTemplate));

        public static readonly BindableProperty DownloadInvoiceCommandProperty = BindableProperty.Create(
            nameof(DownloadInvoiceCommand), typeof(ICommand), typeof(TransactionDetailsItemTemplate));

        public static readonly BindableProperty DownloadTaxDetailsCommandProperty = BindableProperty.Create(
            nameof(DownloadTaxDetailsCommand), typeof(ICommand), typeof(TransactionDetailsItemTemplate));

        public static readonly BindableProperty DownloadPdfStatementDocumentsCommandProperty = BindableProperty.Create(
            nameof(DownloadPdfStatementDocumentsCommand), typeof(ICommand), typeof(TransactionDetailsItemTemplate));

        public static readonly BindableProperty DownloadExcelStatementDocumentsCommandProperty = BindableProperty.Create(
            nameof(DownloadExcelStatementDocumentsCommand), typeof(ICommand), typeof(TransactionDetailsItemTemplate));

        public static readonly BindableProperty SelectCenterCommandProperty = BindableProperty.Create(
            nameof(SelectCenterCommand), typeof(ICommand), typeof(TransactionDetailsItemTemplate), null, BindingMode.TwoWay);

        public static readonly BindableProperty SelectCenterTransactionCommandProperty = BindableProperty.Create(
            nameof(SelectCenterTransactionCommand), typeof(ICommand), typeof(TransactionDetailsItemTemplate), null, BindingMode.TwoWay);

        public string Title
        {
            get => (string)GetValue(TitleProperty);
            set => SetValue(TitleProperty, value);
        }

        public string Price
        {
            get => (string)GetValue(PriceProperty);
            set => SetValue(PriceProperty, value);
        }

        public IEnumerable<CentreTransactionItemModel> CentreTransactions
        {
            get => (IEnumerable<CentreTransactionItemModel>)GetValue(CentreTransactionsProperty);
            set => SetValue(CentreTransactionsProperty, value);
        }

        public bool HasCentreTransactions
        {
            get => (bool)GetValue(HasCentreTransactionsProperty);
            set => SetValue(HasCentreTransactionsProperty, value);
        }

        public bool IsCheckBoxVisible
        {
            get => (bool)GetValue(IsCheckBoxVisibleProperty);
            set => SetValue(IsCheckBoxVisibleProperty, value);
        }

        public bool IsExpanded
        {
            get => (bool)GetValue(IsExpandedProperty);
            set => SetValue(IsExpandedProperty, value);
        }

        public bool IsFormatedPriceVisible
        {
            get => (bool)GetValue(IsFormatedPriceVisibleProperty);
            set => SetValue(IsFormatedPriceVisibleProperty, value);
        }

        public bool IsLoading
        {
            get => (bool)GetValue(IsLoadingProperty);
            set => SetValue(IsLoadingProperty, value);
        }

        public bool IsMoreButtonVisible
        {
            get => (bool)GetValue(IsMoreButtonVisibleProperty);
            set => SetValue(IsMoreButtonVisibleProperty, value);
        }

        public bool IsOpsCentre
        {
            get => (bool)GetValue(IsOpsCentreProperty);
            set => SetValue(IsOpsCentreProperty, value);
        }

        public bool IsSelected
        {
            get => (bool)GetValue(IsSelectedProperty);
            set => SetValue(IsSelectedProperty, value);
        }

        public bool IsSoaEnabled
        {
            get => (bool)GetValue(IsSoaEnabledProperty);
            set => SetValue(IsSoaEnabledProperty, value);
        }

        public ICommand ExpandCommand
        {
            get => (ICommand)GetValue(ExpandCommandProperty);
            set => SetValue(ExpandCommandProperty, value);
        }

        public ICommand LoadMoreCommand
        {
            get => (ICommand)GetValue(LoadMoreCommandProperty);
            set => SetValue(LoadMoreCommandProperty, value);
        }

        public ICommand DownloadInvoiceCommand
        {
            get => (ICommand)GetValue(DownloadInvoiceCommandProperty);
            set => SetValue(DownloadInvoiceCommandProperty, value);
        }

        public ICommand DownloadTaxDetailsCommand
        {
            get => (ICommand)GetValue(DownloadTaxDetailsCommandProperty);
            set => SetValue(DownloadTaxDetailsCommandProperty, value);
        }

        public ICommand DownloadPdfStatementDocumentsCommand
        {
            get => (ICommand)GetValue(DownloadPdfStatementDocumentsCommandProperty);
            set => SetValue(DownloadPdfStatementDocumentsCommandProperty, value);
        }

        public ICommand DownloadExcelStatementDocumentsCommand
        {
            get => (ICommand)GetValue(DownloadExcelStatementDocumentsCommandProperty);
            set => SetValue(DownloadExcelStatementDocumentsCommandProperty, value);
        }

        public ICommand SelectCenterCommand
        {
            get => (ICommand)GetValue(SelectCenterCommandProperty);
            set => SetValue(SelectCenterCommandProperty, value);
        }

        public ICommand SelectCenterTransactionCommand
        {
            get => (ICommand)GetValue(SelectCenterTransactionCommandProperty);
            set => SetValue(SelectCenterTransactionCommandProperty, value);
        }
    }
}
