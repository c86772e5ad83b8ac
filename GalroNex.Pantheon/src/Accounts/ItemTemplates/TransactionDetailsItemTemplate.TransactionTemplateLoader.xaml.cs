/*
 * Builds the visual for one transaction item when the template is loaded, as an invoice-details
 * component with its own name scope. Plain bindings resolve against the item's binding context.
 * The three command bindings take their source from an element named "invoiceDetailsItemRoot",
 * found by FindReference in the name scopes of parentValues. parentValues must therefore be set
 * before LoadDataTemplate runs.
 */
using GalroNex.Pantheon.Common.Converters;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace GalroNex.Pantheon.Accounts.ItemTemplates
{
    public sealed partial class TransactionDetailsItemTemplate : Xamarin.Forms.Grid
    {
        private sealed partial class TransactionTemplateLoader
        {
            /// <summary>
            /// Searched in array order by FindReference, and the first scope holding the name wins;
            /// each entry that is not a BindableObject, or has no name scope, is skipped.
            /// </summary>
            internal object[] parentValues;
            internal TransactionDetailsItemTemplate root;

            /// <summary>
            /// Each call creates a fresh component with a fresh name scope, so the result is not
            /// shared between items.
            /// </summary>
            internal object LoadDataTemplate()
            {
                var invoiceDetails = new TransactionInvoiceDetailsItemTemplate();
                // Gives the new component a name scope separate from the enclosing one, so names
                // inside it do not clash with the parent's.
                NameScope.SetNameScope(invoiceDetails, new NameScope());

                invoiceDetails.SetBinding(TransactionInvoiceDetailsItemTemplate.TitleProperty, new Binding("CentreTransaction.DisplayReference"));
                invoiceDetails.SetValue(Element.AutomationIdProperty, "TransactionInvoiceDetailsComponent");
                // These command bindings use an explicit source, so they read the named root
                // element's commands instead of the item's binding context.
                invoiceDetails.SetBinding(TransactionInvoiceDetailsItemTemplate.DownloadInvoiceCommandProperty, new Binding("DownloadInvoiceCommand", source: FindReference("invoiceDetailsItemRoot")));
                invoiceDetails.SetBinding(TransactionInvoiceDetailsItemTemplate.DownloadTaxDetailsCommandProperty, new Binding("DownloadTaxDetailsCommand", source: FindReference("invoiceDetailsItemRoot")));
                invoiceDetails.SetBinding(TransactionInvoiceDetailsItemTemplate.ExchangePriceProperty, new Binding("FormattedExchangePrice"));
                invoiceDetails.SetBinding(TransactionInvoiceDetailsItemTemplate.ExchangePriceSymbolProperty, new Binding("ExchangePriceSymbol"));
                invoiceDetails.SetBinding(TransactionInvoiceDetailsItemTemplate.IsCanBeSelectedProperty, new Binding("CentreTransaction.IsPayable"));
                invoiceDetails.SetBinding(TransactionInvoiceDetailsItemTemplate.IsDisabledProperty, new Binding("IsDisabled"));
                invoiceDetails.SetBinding(TransactionInvoiceDetailsItemTemplate.IsSelectedProperty, new Binding("IsSelected"));
                invoiceDetails.SetBinding(TransactionInvoiceDetailsItemTemplate.IsSingleSelectionProperty, new Binding("IsSingleSelection"));
                invoiceDetails.SetBinding(TransactionInvoiceDetailsItemTemplate.PriceProperty, new Binding("FormattedPrice"));
                invoiceDetails.SetBinding(TransactionInvoiceDetailsItemTemplate.SelectCenterTransactionCommandProperty, new Binding("SelectCenterTransactionCommand", source: FindReference("invoiceDetailsItemRoot")));
                invoiceDetails.SetBinding(TransactionInvoiceDetailsItemTemplate.StatusProperty, new Binding("CentreTransaction.PaymentStatus"));
                // The converter is set to short format and date-only output for the transaction
                // date.
                invoiceDetails.SetBinding(TransactionInvoiceDetailsItemTemplate.TransactionDateProperty, new Binding("CentreTransaction.TransactionDate", converter: new DateTimeConverter { IsShortFormat = true, Date = true }));
                invoiceDetails.SetBinding(TransactionInvoiceDetailsItemTemplate.TransactionTypeProperty, new Binding("TransactionType"));
                return invoiceDetails;
            }

            /// <summary>
            /// Returns the first non-null match for name across parentValues.
            /// </summary>
            private object FindReference(string name)
            {
                foreach (object value in parentValues)
                {
                    if (value is BindableObject bindable)
                    {
                        object found = NameScope.GetNameScope(bindable)?.FindByName(name);
                        if (found != null)
                        {
                            return found;
                        }
                    }
                }

                // Throws when no parent scope holds the name, so a missing root element fails
                // while the template loads.
                throw new System.InvalidOperationException("Can not find the object referenced by " + name);
            }
        }
    }
}
