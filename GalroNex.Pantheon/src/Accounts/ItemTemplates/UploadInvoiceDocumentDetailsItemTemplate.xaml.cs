// UploadInvoiceDocumentDetailsItemTemplate: one centre transaction row (reference, date, type, status, prices) with its upload-document button, used by its caller (UploadInvoiceDocumentItemTemplate).
using System.Windows.Input;
using GalroNex.Pantheon.Models.Models.Invoices;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Accounts.ItemTemplates
{
    /// <summary>
    /// The upload button passes the row's own item (its binding context) to the command.
    /// </summary>
    public partial class UploadInvoiceDocumentDetailsItemTemplate : ContentView
    {
        public static readonly BindableProperty TitleProperty =
            BindableProperty.Create(nameof(Title), typeof(string), typeof(UploadInvoiceDocumentDetailsItemTemplate), null);

        public static readonly BindableProperty PriceProperty =
            BindableProperty.Create(nameof(Price), typeof(string), typeof(UploadInvoiceDocumentDetailsItemTemplate), null);

        public static readonly BindableProperty ExchangePriceProperty =
            BindableProperty.Create(nameof(ExchangePrice), typeof(string), typeof(UploadInvoiceDocumentDetailsItemTemplate), null);

        public static readonly BindableProperty TransactionDateProperty =
            BindableProperty.Create(nameof(TransactionDate), typeof(string), typeof(UploadInvoiceDocumentDetailsItemTemplate), null);

        public static readonly BindableProperty TransactionTypeProperty =
            BindableProperty.Create(nameof(TransactionType), typeof(string), typeof(UploadInvoiceDocumentDetailsItemTemplate), null);

        public static readonly BindableProperty StatusProperty =
            BindableProperty.Create(nameof(Status), typeof(InvoicePaymentStatus?), typeof(UploadInvoiceDocumentDetailsItemTemplate), null);

        public static readonly BindableProperty IsUploadButtonVisibleProperty =
            BindableProperty.Create(nameof(IsUploadButtonVisible), typeof(bool), typeof(UploadInvoiceDocumentDetailsItemTemplate), false);

        public static readonly BindableProperty UploadFinancialDocumentCommandProperty =
            BindableProperty.Create(nameof(UploadFinancialDocumentCommand), typeof(ICommand), typeof(UploadInvoiceDocumentDetailsItemTemplate), null);

        public UploadInvoiceDocumentDetailsItemTemplate()
        {
            InitializeComponent();
        }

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

        public string ExchangePrice
        {
            get => (string)GetValue(ExchangePriceProperty);
            set => SetValue(ExchangePriceProperty, value);
        }

        public string TransactionDate
        {
            get => (string)GetValue(TransactionDateProperty);
            set => SetValue(TransactionDateProperty, value);
        }

        public string TransactionType
        {
            get => (string)GetValue(TransactionTypeProperty);
            set => SetValue(TransactionTypeProperty, value);
        }

        public InvoicePaymentStatus? Status
        {
            get => (InvoicePaymentStatus?)GetValue(StatusProperty);
            set => SetValue(StatusProperty, value);
        }

        public bool IsUploadButtonVisible
        {
            get => (bool)GetValue(IsUploadButtonVisibleProperty);
            set => SetValue(IsUploadButtonVisibleProperty, value);
        }

        public ICommand UploadFinancialDocumentCommand
        {
            get => (ICommand)GetValue(UploadFinancialDocumentCommandProperty);
            set => SetValue(UploadFinancialDocumentCommandProperty, value);
        }
    }
}
