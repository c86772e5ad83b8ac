/*
 * Builds the radio button that a data template creates for each invoice item, and binds it to an
 * element found by name in an enclosing page's name scopes. LoadDataTemplate resolves that element
 * through FindReference, which searches the parentValues array set before the call.
 */
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using GalroNex.Pantheon.Common.Components;

namespace GalroNex.Pantheon.Accounts.ItemTemplates
{
    public sealed partial class TransactionInvoiceDetailsItemTemplate : Grid
    {
        private sealed partial class RadioButtonTemplateLoader
        {
            private const string RootName = "invoiceDetailsExpandedItemRoot";

            /// <summary>
            /// Must be filled before LoadDataTemplate runs; if it is null or holds no match, the
            /// root passed as binding source is null.
            /// </summary>
            internal object[] parentValues;

            internal object LoadDataTemplate()
            {
                var customRadioButton = new CustomRadioButton();
                // Each created button gets its own name scope, so names inside one template
                // instance cannot clash with those of another.
                var nameScope = new NameScope();
                NameScope.SetNameScope(customRadioButton, nameScope);
                customRadioButton.SetValue(View.MarginProperty, new Thickness(0.0, 17.0, 0.0, 0.0));
                customRadioButton.SetValue(Element.AutomationIdProperty, "SelectOneInvoice");

                var root = FindReference(RootName);

                customRadioButton.SetBinding(CustomRadioButton.CommandProperty, new Binding("SelectCenterTransactionCommand", source: root));
                // The "." path passes the item's whole binding context as the command parameter.
                customRadioButton.SetBinding(CustomRadioButton.CommandParameterProperty, new Binding("."));
                // Buttons sharing this group name are mutually exclusive, so checking one invoice
                // unchecks the others.
                customRadioButton.SetValue(RadioButton.GroupNameProperty, "Invoices");
                customRadioButton.SetValue(VisualElement.HeightRequestProperty, 22.0);
                customRadioButton.SetValue(VisualElement.InputTransparentProperty, false);
                // TwoWay writes the user's check back to IsSelected on the root element.
                customRadioButton.SetBinding(RadioButton.IsCheckedProperty, new Binding("IsSelected", BindingMode.TwoWay, source: root));
                customRadioButton.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsCanBeSelected", source: root));
                customRadioButton.SetValue(View.VerticalOptionsProperty, LayoutOptions.Start);
                return customRadioButton;
            }

            private object FindReference(string name)
            {
                if (parentValues == null)
                {
                    return null;
                }

                // The first object in array order whose scope knows the name wins; later matches
                // are ignored.
                foreach (var value in parentValues)
                {
                    if (value is BindableObject bindable)
                    {
                        var scope = NameScope.GetNameScope(bindable);
                        // The null-conditional skips objects that carry no name scope.
                        var found = scope?.FindByName(name);
                        if (found != null)
                        {
                            return found;
                        }
                    }
                }

                return null;
            }
        }
    }
}
