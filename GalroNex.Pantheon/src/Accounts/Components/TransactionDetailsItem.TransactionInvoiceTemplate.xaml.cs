/*
 * Builds the invoice view shown for one transaction row and wires its bindings. Most bindings use
 * plain paths, so they resolve against whatever binding context the new view inherits. The three
 * commands are instead bound to the element named invoiceDetailsItemRoot in this control's name
 * scope. The finished view is returned typed as object.
 */
using GalroNex.Pantheon.Common.Converters;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Accounts.Components
{
    [XamlFilePath("Accounts/Components/TransactionDetailsItem.xaml")]
    public partial class TransactionDetailsItem : Grid
    {
        /// <summary>
        /// A new TransactionInvoiceDetailsItem and a new set of bindings are created on every call,
        /// so calls never share one view instance.
        /// </summary>
        private object LoadTransactionInvoiceTemplate()
        {
            // The commands live on this named element rather than on the row's data, so the
            // command bindings below pass it as an explicit source.
            var detailsRoot = FindByName("invoiceDetailsItemRoot");

            var invoiceDetailsItem = new TransactionInvoiceDetailsItem
            {
                AutomationId = "TransactionInvoiceDetailsComponent"
            };

            invoiceDetailsItem.SetBinding(TransactionInvoiceDetailsItem.TitleProperty, "CentreTransaction.DisplayReference");
            invoiceDetailsItem.SetBinding(TransactionInvoiceDetailsItem.DownloadInvoiceCommandProperty, new Binding("DownloadInvoiceCommand", source: detailsRoot));
            invoiceDetailsItem.SetBinding(TransactionInvoiceDetailsItem.DownloadTaxDetailsCommandProperty, new Binding("DownloadTaxDetailsCommand", source: detailsRoot));
            invoiceDetailsItem.SetBinding(TransactionInvoiceDetailsItem.ExchangePriceProperty, "FormattedExchangePrice");
            invoiceDetailsItem.SetBinding(TransactionInvoiceDetailsItem.ExchangePriceSymbolProperty, "ExchangePriceSymbol");
            // Whether the row can be selected follows the transaction's IsPayable value directly.
            invoiceDetailsItem.SetBinding(TransactionInvoiceDetailsItem.IsCanBeSelectedProperty, "CentreTransaction.IsPayable");
            invoiceDetailsItem.SetBinding(TransactionInvoiceDetailsItem.IsDisabledProperty, "IsDisabled");
            invoiceDetailsItem.SetBinding(TransactionInvoiceDetailsItem.IsSelectedProperty, "IsSelected");
            invoiceDetailsItem.SetBinding(TransactionInvoiceDetailsItem.IsSingleSelectionProperty, "IsSingleSelection");
            invoiceDetailsItem.SetBinding(TransactionInvoiceDetailsItem.PriceProperty, "FormattedPrice");
            invoiceDetailsItem.SetBinding(TransactionInvoiceDetailsItem.SelectCenterTransactionCommandProperty, new Binding("SelectCenterTransactionCommand", source: detailsRoot));
            invoiceDetailsItem.SetBinding(TransactionInvoiceDetailsItem.StatusProperty, "CentreTransaction.PaymentStatus");

            // The converter is created per call and set to short, date-only output.
            var dateConverter = new DateTimeConverter
            {
                IsShortFormat = true,
                Date = true
            };
            // The converter is attached only to the date binding; the other bindings pass their
            // values through unconverted.
            invoiceDetailsItem.SetBinding(TransactionInvoiceDetailsItem.TransactionDateProperty, new Binding("CentreTransaction.TransactionDate", converter: dateConverter));
            invoiceDetailsItem.SetBinding(TransactionInvoiceDetailsItem.TransactionTypeProperty, "TransactionType");

            return invoiceDetailsItem;
        }
    }
}
