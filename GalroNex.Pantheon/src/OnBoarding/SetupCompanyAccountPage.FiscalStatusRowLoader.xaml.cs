/*
 * Builds in code the view for one fiscal-status row: a grid holding a validated text field and a
 * picker, which swap visibility on the row's IsPicker value. Row bindings resolve against the row
 * item. Command and selected-label bindings climb to the ancestor whose binding context is
 * SetupCompanyAccountPageViewModel. Resources and the "root" element are found by walking
 * parentValues, which the loader holds but does not fill here; resources fall back to the
 * application's dictionary.
 */
using System.Linq;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.ViewModels.OnBoarding;
using GalroNex.Pantheon.Common.Pages;
using Xamarin.Forms;

namespace GalroNex.Pantheon.OnBoarding
{
    using Application = Xamarin.Forms.Application;

    public sealed partial class SetupCompanyAccountPage : BaseContentPage<SetupCompanyAccountPageViewModel>
    {
        private sealed partial class FiscalStatusRowTemplateLoader
        {
            internal object LoadDataTemplate()
            {
                var grid = new Grid();
                // Neither child gets a row or column, so both sit in the same cell; visibility
                // alone decides which one shows.
                grid.SetValue(Grid.RowSpacingProperty, 0d);

                var textField = new Common.Components.TextField();
                textField.SetValue(Element.AutomationIdProperty, "FiscalStatusExtendedDataTextField");
                textField.SetBinding(Common.Components.BaseTextField.ErrorsProperty, new Binding("ValidatableValue.Errors"));
                textField.SetValue(Common.Components.BaseTextField.IsBottomBorderVisibleProperty, false);
                textField.SetBinding(Common.Components.BaseTextField.IsDirtyProperty, new Binding("ValidatableValue.IsDirty", BindingMode.OneWay));
                textField.SetValue(Common.Components.BaseTextField.IsTopBorderVisibleProperty, true);
                textField.SetBinding(Common.Components.BaseTextField.IsValidProperty, new Binding("ValidatableValue.IsValid"));
                textField.SetValue(Common.Components.BaseTextField.IsValidationEnabledProperty, true);
                // The converter comes from FindResource, so its lookup follows the parent walk and
                // then the application resources.
                textField.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsPicker", converter: (IValueConverter)FindResource("InverseBoolConverter")));
                textField.SetBinding(Common.Components.BaseTextField.PlaceholderProperty, new Binding("Key"));
                textField.SetBinding(Common.Components.BaseTextField.TextProperty, new Binding("ValidatableValue.Value"));
                // This command comes from the page view model rather than the row item, so every
                // row reports edits to the same handler.
                textField.SetBinding(Common.Components.BaseTextField.TextChangedCommandProperty, new Binding("FiscalStatusDataChangedCommand", source: CreateViewModelSource()));

                var infoIcon = new Image();
                infoIcon.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsTooltipVisible"));
                // FindResource returns null for a missing key, and casting null to ImageSource
                // yields a null source rather than an exception.
                infoIcon.Source = (ImageSource)FindResource("InfoIcon");

                var tooltipBehavior = new Common.Behaviors.TooltipBehavior();
                tooltipBehavior.SetBinding(Common.Behaviors.TooltipBehavior.TextProperty, new Binding("TooltipKey"));
                // The cast throws if the object named "root" is not ITooltipAware; a null result
                // passes through unchanged.
                tooltipBehavior.TooltipAware = (ITooltipAware)FindReference("root");
                infoIcon.Behaviors.Add(tooltipBehavior);

                textField.SetValue(Common.Components.BaseTextField.TrailingContentProperty, infoIcon);

                // The bottom border appears only when the field is both invalid and dirty. For
                // example, an untouched empty field can be invalid yet shows no border until
                // edited. The setter reverts as soon as either condition stops holding.
                var invalidTrigger = new MultiTrigger(typeof(Common.Components.TextField));
                invalidTrigger.Conditions.Add(new PropertyCondition
                {
                    Property = Common.Components.BaseTextField.IsValidProperty,
                    Value = false
                });
                invalidTrigger.Conditions.Add(new PropertyCondition
                {
                    Property = Common.Components.BaseTextField.IsDirtyProperty,
                    Value = true
                });
                invalidTrigger.Setters.Add(new Setter
                {
                    Property = Common.Components.BaseTextField.IsBottomBorderVisibleProperty,
                    Value = true
                });
                textField.Triggers.Add(invalidTrigger);

                grid.Children.Add(textField);

                var picker = new Common.Components.Picker();
                picker.SetValue(Element.AutomationIdProperty, "FiscalStatusExtendedFieldsPicker");
                // The command lives on the page view model, while its parameter is this row's own
                // FieldOptions.
                picker.SetBinding(Common.Components.Picker.CommandProperty, new Binding("SelectSuggestOptionCommand", source: CreateViewModelSource()));
                picker.SetBinding(Common.Components.Picker.CommandParameterProperty, new Binding("FieldOptions"));
                picker.SetValue(View.HorizontalOptionsProperty, LayoutOptions.Fill);
                picker.SetValue(Common.Components.Picker.IsBottomBorderVisibleProperty, false);
                picker.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsPicker"));
                // Every picker row binds the same FiscalDataManager label on the page view model,
                // so all picker rows show the same selected text.
                picker.SetBinding(Common.Components.Picker.SelectedTextProperty, new Binding("FiscalDataManager.SelectedSuggestOptionLabel", source: CreateViewModelSource()));
                picker.SetBinding(Common.Components.Picker.TextProperty, new Binding("Key"));

                grid.Children.Add(picker);

                return grid;
            }

            /// <summary>
            /// Matches the nearest ancestor whose BindingContext is a
            /// SetupCompanyAccountPageViewModel.
            /// </summary>
            private static RelativeBindingSource CreateViewModelSource()
            {
                return new RelativeBindingSource(RelativeBindingSourceMode.FindAncestorBindingContext, typeof(SetupCompanyAccountPageViewModel));
            }

            private object FindResource(string key)
            {
                // Order matters: the first visual parent in parentValues that defines the key
                // wins, and entries that are not VisualElements are skipped.
                foreach (var parent in parentValues.OfType<VisualElement>())
                {
                    if (parent.Resources != null && parent.Resources.TryGetValue(key, out var value))
                    {
                        return value;
                    }
                }

                object applicationValue = null;
                // If there is no current application or no resource dictionary, the method returns
                // null.
                Application.Current?.Resources?.TryGetValue(key, out applicationValue);
                return applicationValue;
            }

            private object FindReference(string name)
            {
                // Each parent's own name scope is searched in turn, and the first non-null match
                // is returned.
                foreach (var parent in parentValues.OfType<BindableObject>())
                {
                    var scope = Xamarin.Forms.Internals.NameScope.GetNameScope(parent);
                    var value = scope?.FindByName(name);
                    if (value != null)
                    {
                        return value;
                    }
                }

                return null;
            }
        }
    }
}
