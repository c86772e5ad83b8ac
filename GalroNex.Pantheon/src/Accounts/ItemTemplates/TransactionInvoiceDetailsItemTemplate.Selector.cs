// TransactionInvoiceDetailsItemTemplate selector: adds the row's selection control (radio button or checkbox) when the row gets its item, as Components/TransactionInvoiceDetailsItem does.
using System;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Accounts.ItemTemplates
{
    public sealed partial class TransactionInvoiceDetailsItemTemplate : Grid
    {
        private View _selector;

        private void RootViewOnBindingContextChanged(object sender, EventArgs e)
        {
            if (BindingContext == null)
            {
                return;
            }

            var key = IsSingleSelection ? "RadiobuttonTemplate" : "CheckboxTemplate";
            if (Resources.TryGetValue(key, out var value) && value is DataTemplate template)
            {
                var selector = (View)template.CreateContent();
                Grid.SetRow(selector, 1);
                Grid.SetColumn(selector, 0);
                Grid.SetRowSpan(selector, 6);
                if (_selector != null)
                    invoiceDetailsExpandedItemRoot.Children.Remove(_selector);
                invoiceDetailsExpandedItemRoot.Children.Add(selector);
                _selector = selector;
            }
        }
    }
}
