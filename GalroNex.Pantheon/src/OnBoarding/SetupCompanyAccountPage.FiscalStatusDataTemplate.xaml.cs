/*
 * Builds the control for one fiscal status entry in the company account setup page.
 * LoadDataTemplate creates a validated text field bound to the item's ValidatableValue and Key,
 * adds an info icon with a tooltip as trailing content, and sends text changes to a command on the
 * page view model. A trigger shows the top border only while the value is invalid and dirty.
 * FindResource looks up the icon image first in parentValues and then in application resources.
 */
using System;
using GalroNex.Pantheon.Common.Behaviors;
using GalroNex.Pantheon.Common.Components;
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.ViewModels.OnBoarding;
using GalroNex.Pantheon.Models.Models.Common;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.OnBoarding
{
    using Application = Xamarin.Forms.Application;

    [XamlFilePath("OnBoarding\\SetupCompanyAccountPage.xaml")]
    public sealed partial class SetupCompanyAccountPage : BaseContentPage<SetupCompanyAccountPageViewModel>
    {
        private sealed partial class FiscalStatusDataTemplate
        {
            /// <summary>
            /// Each call builds a new control tree. The bindings have no explicit source, so they
            /// resolve against the BindingContext that each entry receives when the template is
            /// applied.
            /// </summary>
            internal object LoadDataTemplate()
            {
                var textField = new TextField
                {
                    AutomationId = "FiscalStatusExtendedDataTextField"
                };
                textField.SetBinding(BaseTextField.ErrorsProperty, new Binding("ValidatableValue.Errors"));
                textField.SetBinding(BaseTextField.IsDirtyProperty, new Binding("ValidatableValue.IsDirty"));
                // The top border stays hidden by default; invalidTrigger turns it on, and when its
                // conditions stop holding the border returns to this false value.
                textField.SetValue(BaseTextField.IsTopBorderVisibleProperty, false);
                textField.SetBinding(BaseTextField.IsValidProperty, new Binding("ValidatableValue.IsValid"));
                textField.SetValue(BaseTextField.IsValidationEnabledProperty, true);
                textField.SetBinding(BaseTextField.PlaceholderProperty, new Binding("Key"));
                textField.SetBinding(BaseTextField.TextProperty, new Binding("ValidatableValue.Value"));
                // The relative source climbs to the nearest ancestor whose BindingContext is a
                // SetupCompanyAccountPageViewModel, so edits reach the page's command rather than
                // a command on the entry.
                textField.SetBinding(
                    BaseTextField.TextChangedCommandProperty,
                    new Binding(
                        "FiscalStatusDataChangedCommand",
                        source: new RelativeBindingSource(
                            RelativeBindingSourceMode.FindAncestorBindingContext,
                            typeof(SetupCompanyAccountPageViewModel))));

                var infoIcon = new Image
                {
                    Source = (ImageSource)FindResource("InfoIcon")
                };

                var tooltipBehavior = new TooltipBehavior();
                tooltipBehavior.SetBinding(TooltipBehavior.TextProperty, new Binding("TooltipKey"));
                tooltipBehavior.TooltipAware = root;
                infoIcon.Behaviors.Add(tooltipBehavior);

                textField.SetValue(BaseTextField.TrailingContentProperty, infoIcon);

                // The conditions hold only when both match, so a field that fails validation but
                // has not been edited yet shows no border.
                var invalidTrigger = new MultiTrigger(typeof(TextField));
                invalidTrigger.Conditions.Add(new PropertyCondition
                {
                    Property = BaseTextField.IsValidProperty,
                    Value = "False"
                });
                invalidTrigger.Conditions.Add(new PropertyCondition
                {
                    Property = BaseTextField.IsDirtyProperty,
                    Value = "True"
                });
                invalidTrigger.Setters.Add(new Setter
                {
                    Property = BaseTextField.IsTopBorderVisibleProperty,
                    Value = true
                });
                textField.Triggers.Add(invalidTrigger);

                return textField;
            }

            /// <summary>
            /// The first element in parentValues whose Resources contain the key wins. If both a
            /// parent and the application define "InfoIcon", the parent's value is returned.
            /// </summary>
            private object FindResource(string key)
            {
                if (parentValues != null)
                {
                    foreach (var parent in parentValues)
                    {
                        if (parent is VisualElement element
                            && element.Resources != null
                            && element.Resources.TryGetValue(key, out var value))
                        {
                            return value;
                        }
                    }
                }

                var applicationResources = Application.Current?.Resources;
                if (applicationResources != null && applicationResources.TryGetValue(key, out var applicationValue))
                {
                    return applicationValue;
                }

                // A missing key fails while the template is being built, not later when the icon
                // is drawn.
                throw new InvalidOperationException($"StaticResource not found for key {key}");
            }
        }
    }
}
