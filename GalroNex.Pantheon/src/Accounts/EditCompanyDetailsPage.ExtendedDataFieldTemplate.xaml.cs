/*
 * Builds the row template for extended fiscal-data fields on the company details page. Each row is
 * a grid holding a text field and a picker, and the item's IsPicker flag decides which of the two
 * is visible. Item bindings such as Key, ValidatableValue, FieldOptions and TooltipKey resolve
 * against each row's own item. Commands and the selected suggestion label bind to the page's view
 * model, found by walking up the visual tree. Resources are looked up on the page first and then
 * on the application.
 */
using GalroNex.Pantheon.Common.Behaviors;
using GalroNex.Pantheon.Common.Components;
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.ViewModels.Accounts;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Picker = GalroNex.Pantheon.Common.Components.Picker;

namespace GalroNex.Pantheon.Accounts
{
    using Application = Xamarin.Forms.Application;

    [XamlFilePath("Accounts\\EditCompanyDetailsPage.xaml")]
    public sealed partial class EditCompanyDetailsPage : BaseContentPage<EditCompanyDetailsPageViewModel>
    {
        private DataTemplate CreateExtendedDataFieldTemplate()
        {
            // The factory runs each time a row is inflated, so every row gets its own controls,
            // trigger and tooltip behavior.
            return new DataTemplate(() =>
            {
                var grid = new Grid { RowSpacing = 0d };

                var textField = new TextField { AutomationId = "FiscalStatusExtendedDataTextField" };
                textField.SetBinding(BaseTextField.ErrorsProperty, "ValidatableValue.Errors");
                // The bottom border starts hidden, and the trigger below shows it only when the
                // field is both invalid and dirty; an untouched field with errors stays
                // borderless.
                textField.SetValue(BaseTextField.IsBottomBorderVisibleProperty, false);
                // TwoWay lets the field write its dirty state back to ValidatableValue.IsDirty,
                // which the validation bindings and the border trigger rely on.
                textField.SetBinding(BaseTextField.IsDirtyProperty, "ValidatableValue.IsDirty", BindingMode.TwoWay);
                textField.SetValue(BaseTextField.IsTopBorderVisibleProperty, true);
                textField.SetBinding(BaseTextField.IsValidProperty, "ValidatableValue.IsValid");
                textField.SetValue(BaseTextField.IsValidationEnabledProperty, true);
                // The visibility is the inverse of IsPicker, so the text field and the picker are
                // never shown together.
                textField.SetBinding(VisualElement.IsVisibleProperty,
                    new Binding("IsPicker", converter: (IValueConverter)FindStaticResource("InverseBoolConverter")));
                textField.SetBinding(BaseTextField.PlaceholderProperty, "Key");
                textField.SetBinding(BaseTextField.TextProperty, "ValidatableValue.Value");
                textField.SetBinding(BaseTextField.TextChangedCommandProperty,
                    new Binding("FiscalStatusDataChangedCommand", source: CreateViewModelSource()));

                var infoImage = new Image();
                infoImage.SetBinding(VisualElement.IsVisibleProperty, "IsTooltipVisible");
                infoImage.Source = (ImageSource)FindStaticResource("InfoIcon");

                var tooltipBehavior = new TooltipBehavior();
                tooltipBehavior.SetBinding(TooltipBehavior.TextProperty, "TooltipKey");
                // The cast throws when the template is inflated if root does not implement
                // ITooltipAware.
                tooltipBehavior.TooltipAware = (ITooltipAware)root;
                infoImage.Behaviors.Add(tooltipBehavior);

                textField.SetValue(BaseTextField.TrailingContentProperty, infoImage);

                var borderTrigger = new MultiTrigger(typeof(TextField));
                borderTrigger.Conditions.Add(new PropertyCondition { Property = BaseTextField.IsValidProperty, Value = false });
                borderTrigger.Conditions.Add(new PropertyCondition { Property = BaseTextField.IsDirtyProperty, Value = true });
                borderTrigger.Setters.Add(new Setter { Property = BaseTextField.IsBottomBorderVisibleProperty, Value = true });
                textField.Triggers.Add(borderTrigger);

                // Both controls are added without a row or column, so they share the same cell and
                // only the visible one is seen.
                grid.Children.Add(textField);

                var picker = new Picker { AutomationId = "FiscalStatusExtendedFieldsPicker" };
                picker.SetBinding(Picker.CommandProperty,
                    new Binding("SelectExtendedDataSuggestOptionCommand", source: CreateViewModelSource()));
                // The item's options are passed to the view-model command, so it knows which
                // choices belong to this row.
                picker.SetBinding(Picker.CommandParameterProperty, "FieldOptions");
                picker.SetValue(View.HorizontalOptionsProperty, LayoutOptions.Fill);
                picker.SetValue(Picker.IsBottomBorderVisibleProperty, false);
                picker.SetBinding(VisualElement.IsVisibleProperty, "IsPicker");
                // Every picker row binds to the same view-model label, so all visible pickers show
                // the same selected text.
                picker.SetBinding(Picker.SelectedTextProperty,
                    new Binding("FiscalDataManager.SelectedSuggestOptionLabel", source: CreateViewModelSource()));
                picker.SetBinding(Picker.TextProperty, "Key");

                grid.Children.Add(picker);

                return grid;
            });
        }

        private static RelativeBindingSource CreateViewModelSource()
        {
            // The row's own context is its item, so the search skips it and stops at the first
            // ancestor whose context is this view model type.
            return new RelativeBindingSource(RelativeBindingSourceMode.FindAncestorBindingContext, typeof(EditCompanyDetailsPageViewModel));
        }

        private object FindStaticResource(string key)
        {
            // Page-level resources take precedence over application resources that use the same
            // key.
            if (Resources != null && Resources.TryGetValue(key, out var value))
            {
                return value;
            }

            // If the key is in neither dictionary, the indexer throws instead of returning null.
            return Application.Current.Resources[key];
        }
    }
}
