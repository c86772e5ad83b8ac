/*
 * Builds an invoice row's XAML-backed grid and a template that gives each item a radio button. The
 * button sends its item to a command on the named root element and takes its checked state and
 * visibility from that root.
 */
using GalroNex.Pantheon.Common.Base;
using GalroNex.Pantheon.Common.Components;
using GalroNex.Pantheon.Core.Common.Event;
using GalroNex.Pantheon.Models.Models.Invoices;
using GalroNex.Pantheon.Models.Models.Transactions;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Color = Xamarin.Forms.Color;
using Grid = Xamarin.Forms.Grid;

namespace GalroNex.Pantheon.Accounts.Components
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TransactionInvoiceDetailsItem : Grid
    {
        public TransactionInvoiceDetailsItem()
        {
            // Loads the XAML and assigns its named elements, including
            // invoiceDetailsExpandedItemRoot, which the template's bindings read when each item is
            // created.
            InitializeComponent();
        }

        private DataTemplate CreateInvoiceSelectionTemplate()
        {
            // The factory runs once per templated item, so each item gets its own radio button.
            return new DataTemplate(() =>
            {
                // All buttons share GroupName "Invoices", so checking one unchecks the others.
                var radioButton = new CustomRadioButton
                {
                    Margin = new Thickness(0, 17, 0, 0),
                    AutomationId = "SelectOneInvoice",
                    GroupName = "Invoices",
                    HeightRequest = 22,
                    InputTransparent = false,
                    VerticalOptions = LayoutOptions.Start
                };

                radioButton.SetBinding(CustomRadioButton.CommandProperty,
                    new Binding("SelectCenterTransactionCommand", source: invoiceDetailsExpandedItemRoot));
                // "." passes the button's own binding context, the item, since the command belongs
                // to the root.
                radioButton.SetBinding(CustomRadioButton.CommandParameterProperty, new Binding("."));
                // The binding is two-way, so user clicks write back into the root's IsSelected.
                radioButton.SetBinding(RadioButton.IsCheckedProperty,
                    new Binding("IsSelected", BindingMode.TwoWay, source: invoiceDetailsExpandedItemRoot));
                radioButton.SetBinding(VisualElement.IsVisibleProperty,
                    new Binding("IsCanBeSelected", source: invoiceDetailsExpandedItemRoot));

                return radioButton;
            });
        }
    }
}
