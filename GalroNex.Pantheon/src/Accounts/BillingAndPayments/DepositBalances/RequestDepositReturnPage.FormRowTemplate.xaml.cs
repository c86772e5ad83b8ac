/*
 * Builds, in code, the visual tree for one row of the deposit-return form: a zero-spacing stack
 * holding a currency picker, a bank-code picker and a validated text field. Each child is bound
 * two ways. Plain paths such as Placeholder or IsCurrencyPicker resolve against the row item.
 * Paths starting with BindingContext use the element named root as their source, so they reach the
 * page's view model. ProvideMarkupValue evaluates the markup extensions each binding needs, with
 * the row's name scope and the loader's parentValues as context.
 */
using System.Linq;
using System.Reflection;
using GalroNex.Pantheon.Common.Components;
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.DepositBalances;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;
using Xamarin.Forms.Xaml.Internals;
using Picker = GalroNex.Pantheon.Common.Components.Picker;

namespace GalroNex.Pantheon.Accounts.BillingAndPayments.DepositBalances
{
    public sealed partial class RequestDepositReturnPage : BaseContentPage<RequestDepositReturnPageViewModel>
    {
        private sealed partial class FormRowTemplateLoader
        {
            internal object LoadDataTemplate()
            {
                var grid = new StackLayout();
                INameScope nameScope = new NameScope();
                // The scope is attached to the stack before any child is built, because
                // ProvideMarkupValue later resolves names through the objects it is given,
                // starting with this stack.
                NameScope.SetNameScope(grid, nameScope);
                nameScope.RegisterName("grid", grid);
                if (grid.StyleId == null)
                    grid.StyleId = "grid";
                grid.SetValue(StackLayout.SpacingProperty, 0.0);

                var currencyPicker = new Picker();
                currencyPicker.SetBinding(Element.AutomationIdProperty, new Binding("AutomationId"));
                // Only grid is registered in the local scope, so resolving root depends on the
                // objects appended from parentValues rather than on this scope.
                var currencyRoot = ProvideMarkupValue(new ReferenceExtension { Name = "root" }, "Source", nameScope, currencyPicker, grid);
                // The command comes from the page view model found through root, not from the row
                // item, so every currency row invokes the same page-level command.
                currencyPicker.SetBinding(Picker.CommandProperty, new Binding("BindingContext.CurrencyPickerCommand", source: currencyRoot));
                currencyPicker.SetValue(Picker.IsBottomBorderVisibleProperty, false);
                // Which child actually shows is decided by the row item's flags (IsCurrencyPicker,
                // ShowBankCodePicker, ShowInputBankCode), so one template serves currency rows,
                // bank-code rows and free-text rows.
                currencyPicker.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsCurrencyPicker"));
                var currencyIdRoot = ProvideMarkupValue(new ReferenceExtension { Name = "root" }, "Source", nameScope, currencyPicker, grid);
                // The displayed selection is the page's chosen currency id, not a per-row value.
                currencyPicker.SetBinding(Picker.SelectedTextProperty, new Binding("BindingContext.Currency.Id", source: currencyIdRoot));
                currencyPicker.SetBinding(Picker.TextProperty, new Binding("Placeholder"));
                grid.Children.Add(currencyPicker);

                var bankCodePicker = new Picker();
                bankCodePicker.SetBinding(Element.AutomationIdProperty, new Binding("AutomationId"));
                var bankCodeRoot = ProvideMarkupValue(new ReferenceExtension { Name = "root" }, "Source", nameScope, bankCodePicker, grid);
                bankCodePicker.SetBinding(Picker.CommandProperty, new Binding("BindingContext.BankCodePickerCommand", source: bankCodeRoot));
                bankCodePicker.SetValue(Picker.IsBottomBorderVisibleProperty, false);
                bankCodePicker.SetBinding(VisualElement.IsVisibleProperty, new Binding("ShowBankCodePicker"));
                var bankCodeValueRoot = ProvideMarkupValue(new ReferenceExtension { Name = "root" }, "Source", nameScope, bankCodePicker, grid);
                bankCodePicker.SetBinding(Picker.SelectedTextProperty, new Binding("BindingContext.BankCode.Value", source: bankCodeValueRoot));
                bankCodePicker.SetBinding(Picker.TextProperty, new Binding("Placeholder"));
                grid.Children.Add(bankCodePicker);

                var inputField = new TextField();
                inputField.SetBinding(Element.AutomationIdProperty, new Binding("AutomationId"));
                inputField.SetBinding(BaseTextField.ErrorsProperty, new Binding("ValidatableValue.Errors"));
                inputField.SetValue(BaseTextField.IsBottomBorderVisibleProperty, false);
                inputField.SetBinding(BaseTextField.IsDirtyProperty, new Binding("ValidatableValue.IsDirty"));
                var inverseBoolConverter = (IValueConverter)ProvideMarkupValue(new StaticResourceExtension { Key = "InverseBoolConverter" }, "Converter", nameScope, inputField, grid);
                // InverseBoolConverter is fetched as a static resource, so it must be defined in a
                // resource dictionary reachable from this element or its parents; prepopulated
                // rows end up disabled for editing.
                inputField.SetBinding(VisualElement.IsEnabledProperty, new Binding("IsPrepopulated", converter: inverseBoolConverter));
                inputField.SetValue(BaseTextField.IsTopBorderVisibleProperty, true);
                inputField.SetBinding(BaseTextField.IsValidProperty, new Binding("ValidatableValue.IsValid"));
                inputField.SetValue(BaseTextField.IsValidationEnabledProperty, true);
                inputField.SetBinding(VisualElement.IsVisibleProperty, new Binding("ShowInputBankCode"));
                // Input is capped at 100 characters.
                inputField.SetValue(TextField.MaxLengthProperty, 100);
                inputField.SetBinding(BaseTextField.PlaceholderProperty, new Binding("Placeholder"));
                inputField.SetBinding(BaseTextField.TextProperty, new Binding("ValidatableValue.Value"));

                // The bottom border is hidden by default and turned on only while both conditions
                // hold, for example when a field has been edited (IsDirty true) and then fails
                // validation (IsValid false); an untouched invalid field stays without it.
                var invalidTrigger = new MultiTrigger(typeof(TextField));
                // Condition values are given as the strings False and True and are compared
                // against the bool properties.
                invalidTrigger.Conditions.Add(new PropertyCondition { Property = BaseTextField.IsValidProperty, Value = "False" });
                invalidTrigger.Conditions.Add(new PropertyCondition { Property = BaseTextField.IsDirtyProperty, Value = "True" });
                invalidTrigger.Setters.Add(new Setter { Property = BaseTextField.IsBottomBorderVisibleProperty, Value = true });
                inputField.Triggers.Add(invalidTrigger);
                grid.Children.Add(inputField);

                return grid;
            }

            /// <summary>
            /// Runs a markup extension outside the XAML parser by building the service provider it
            /// expects; targets are listed nearest first, with parentValues appended after them.
            /// </summary>
            private object ProvideMarkupValue(IMarkupExtension extension, string targetProperty, INameScope nameScope, params object[] targets)
            {
                // The target property is looked up on BindingExtension by name, which is why
                // callers pass Source or Converter, the property the result will fill.
                var valueTarget = new SimpleValueTargetProvider(targets.Concat(parentValues).ToArray(), typeof(BindingExtension).GetRuntimeProperty(targetProperty), nameScope);
                var serviceProvider = new XamlServiceProvider();
                serviceProvider.Add(typeof(IProvideValueTarget), valueTarget);
                // The same provider is registered for reference lookup, which ReferenceExtension
                // needs in order to find root by name.
                serviceProvider.Add(typeof(IReferenceProvider), valueTarget);
                return extension.ProvideValue(serviceProvider);
            }
        }
    }
}
