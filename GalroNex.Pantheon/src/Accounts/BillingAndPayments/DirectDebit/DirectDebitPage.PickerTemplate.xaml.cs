/*
 * Builds the item template for the direct debit page, where each item is one bank code entry shown
 * as a vertical stack holding a picker and a free text field. The item's ShowBankCodePicker and
 * ShowInputBankCode flags decide which of the two is visible. The text field binds to the item's
 * value and validation state, while the picker's command and selected text come from the
 * page-level view model reached through the element named "root".
 */
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.DirectDebit;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using FFImageLoading.Forms;
using Xamarin.CommunityToolkit.UI.Views;
using Xamarin.CommunityToolkit.Extensions;
using GalroNex.Pantheon.Common.Converters;
using GalroNex.Pantheon.Common.Components;
using GalroNex.Pantheon.Application;
using Picker = GalroNex.Pantheon.Common.Components.Picker;

namespace GalroNex.Pantheon.Accounts.BillingAndPayments.DirectDebit
{
    public sealed partial class DirectDebitPage : BaseContentPage<DirectDebitPageViewModel>
    {
        private DataTemplate LoadDataTemplate()
        {
            // The factory lambda runs each time the template is realised, so every item gets its
            // own controls and bindings.
            return new DataTemplate(() =>
            {
                StackLayout root = new StackLayout()
                {
                    Spacing = 0
                };

                Picker picker = new Picker();

                // For an item whose Name is "Sort", the picker's AutomationId becomes
                // "Sort_Picker", and the text field below gets plain "Sort".
                picker.SetBinding(Picker.AutomationIdProperty, new Binding
                {
                    StringFormat = "{0}_Picker",
                    Path = "Name"
                });

                // FindByName looks up the page's XAML element called "root", not the local
                // StackLayout of the same name, so the command binds to the page view model rather
                // than the item.
                picker.SetBinding(Picker.CommandProperty, new Binding("BindingContext.BankCodePickerCommand", source: this.FindByName<object>("root")));
                picker.SetValue(Picker.IsBottomBorderVisibleProperty, false);
                picker.SetBinding(IsVisibleProperty, new Binding("ShowBankCodePicker"));
                // All pickers show the same page-level BankCode value, whatever item they belong
                // to.
                picker.SetBinding(Picker.SelectedTextProperty, new Binding("BindingContext.BankCode.Value", source: this.FindByName<object>("root")));
                picker.SetBinding(Picker.TextProperty, new Binding
                {
                    StringFormat = "{0}*",
                    Path = "Placeholder"
                });

                root.Children.Add(picker);

                MultilinePlaceholderTextField textField = new MultilinePlaceholderTextField();

                textField.SetBinding(AutomationIdProperty, new Binding("Name"));
                textField.SetBinding(BaseTextField.ErrorsProperty, new Binding("Errors"));
                textField.SetValue(BaseTextField.IsBottomBorderVisibleProperty, false);

                textField.SetBinding(BaseTextField.IsDirtyProperty, new Binding("IsDirty"));
                // Prepopulated items are read-only: IsPrepopulated true gives IsEnabled false
                // through the inverse converter.
                textField.SetBinding(IsEnabledProperty, new Binding("IsPrepopulated", converter: (IValueConverter)App.Current.Resources["InverseBoolConverter"]));
                textField.SetValue(BaseTextField.IsTopBorderVisibleProperty, true);

                textField.SetBinding(BaseTextField.IsValidProperty, new Binding("IsValid"));
                textField.SetValue(BaseTextField.IsValidationEnabledProperty, true);
                textField.SetBinding(IsVisibleProperty, new Binding("ShowInputBankCode"));
                textField.SetValue(MultilinePlaceholderTextField.MaxLengthProperty, 100);
                // The whole item, not one property, goes to the converter that builds the
                // required-field placeholder.
                textField.SetBinding(BaseTextField.PlaceholderProperty, new Binding(".", converter: (IValueConverter)App.Current.Resources["TextFieldRequiredStringConverter"]));
                textField.SetBinding(BaseTextField.TextProperty, new Binding("Value"));

                // Both conditions must hold, so a field the user has not touched shows no bottom
                // border even while invalid.
                textField.Triggers.Add(new MultiTrigger(typeof(MultilinePlaceholderTextField))
                {
                    Conditions =
                    {
                        new PropertyCondition { Property = BaseTextField.IsValidProperty, Value = "False" },
                        new PropertyCondition { Property = BaseTextField.IsDirtyProperty, Value = "True" }
                    },

                    Setters =
                    {
                        new Setter {
                            Property = BaseTextField.IsBottomBorderVisibleProperty,
                            Value = true
                        }
                    }
                });

                root.Children.Add(textField);
                return root;
            });
        }
    }
}
