/*
 * Builds stacked password and confirmation fields whose icons and rule lists follow bound
 * validation state.
 */
using GalroNex.Pantheon.Common.MarkupExtensions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Common.Components
{
    using Application = Xamarin.Forms.Application;

    public partial class ConfirmPasswordWithValidationsComponent : Grid
    {
        /// <summary>
        /// Trigger conditions compare bound values against the strings "True" and "False".
        /// </summary>
        private void InitializeComponent()
        {
            object StaticResource(string key) => Application.Current.Resources[key];

            Binding RootBinding(string path) => new Binding(path, source: this);

            Binding NotEmptyBinding(string path) => new Binding
            {
                Source = RootBinding(path),
                Converter = (IValueConverter)StaticResource("NotNullOrEmptyConverter"),
                FallbackValue = "False"
            };

            BindingCondition Condition(BindingBase binding, string value) =>
                new BindingCondition { Binding = binding, Value = value };

            FontImageSource Icon(string glyph, string colorKey) => new FontImageSource
            {
                FontFamily = (string)StaticResource("PantheonIcons"),
                Glyph = glyph,
                Size = 20,
                Color = (Color)StaticResource(colorKey)
            };

            string Translate(string key) =>
                (string)((IMarkupExtension)new StaticTranslateExtension
                {
                    StringFormat = "{0}*",
                    Key = key
                }).ProvideValue(null);

            root = this;

            Resources = new ResourceDictionary();
            Resources.Add("ValidationRule", new DataTemplate(LoadValidationRuleTemplate));

            AutomationId = "ConfirmPasswordComponent";
            RowSpacing = 0;
            RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

            passwordField = new PasswordField();
            passwordField.SetValue(AutomationIdProperty, "PasswordField");
            passwordField.SetValue(BaseTextField.IsBottomBorderVisibleProperty, false);
            passwordField.SetBinding(BaseTextField.IsDirtyProperty, RootBinding("Password.IsDirty"));
            passwordField.SetValue(TextField.IsPasswordProperty, false);
            passwordField.SetBinding(BaseTextField.IsValidProperty, RootBinding("Password.IsValid"));
            passwordField.SetValue(BaseTextField.IsValidationEnabledProperty, true);
            passwordField.SetBinding(BaseTextField.OnCompleteCommandProperty, RootBinding("CompletedCommand"));
            passwordField.Placeholder = Translate("ACCOUNT.NETWORK_DEVICES.PRIORITY_INTERNET.PASSWORD");
            passwordField.SetValue(TextField.ReturnTypeProperty, ReturnType.Next);
            passwordField.SetValue(TextField.ShouldShowErrorLabelProperty, false);
            passwordField.SetBinding(BaseTextField.TextProperty, RootBinding("Password.Value"));

            passwordField.Triggers.Add(new MultiTrigger(typeof(PasswordField))
            {
                Conditions =
                {
                    Condition(NotEmptyBinding("Password.Value"), "False"),
                    Condition(RootBinding("Password.IsDirty"), "False"),
                    Condition(RootBinding("Password.IsValid"), "True")
                },
                Setters =
                {
                    new Setter { Property = TextField.LeadingImageSourceProperty, Value = null }
                }
            });
            passwordField.Triggers.Add(new MultiTrigger(typeof(PasswordField))
            {
                Conditions =
                {
                    Condition(RootBinding("Password.IsDirty"), "True"),
                    Condition(RootBinding("Password.IsValid"), "False")
                },
                Setters =
                {
                    new Setter { Property = TextField.LeadingImageSourceProperty, Value = Icon("\uE909", "ErrorColor") }
                }
            });
            passwordField.Triggers.Add(new MultiTrigger(typeof(PasswordField))
            {
                Conditions =
                {
                    Condition(RootBinding("Password.IsDirty"), "True"),
                    Condition(RootBinding("Password.IsValid"), "True")
                },
                Setters =
                {
                    new Setter { Property = TextField.LeadingImageSourceProperty, Value = Icon("\uE92D", "SuccessColor") }
                }
            });
            Children.Add(passwordField);

            confirmPasswordField = new PasswordField();
            Grid.SetRow(confirmPasswordField, 1);
            confirmPasswordField.SetValue(AutomationIdProperty, "ConfirmPasswordField");
            confirmPasswordField.SetBinding(BaseTextField.IsDirtyProperty, RootBinding("ConfirmPassword.IsDirty"));
            confirmPasswordField.SetValue(TextField.IsPasswordProperty, false);
            confirmPasswordField.SetBinding(BaseTextField.IsValidProperty, RootBinding("ConfirmPassword.IsValid"));
            confirmPasswordField.SetValue(BaseTextField.IsValidationEnabledProperty, true);
            confirmPasswordField.Placeholder = Translate("ACCOUNT.NETWORK_DEVICES.PRIORITY_INTERNET.CONFIRM_PASSWORD");
            confirmPasswordField.SetValue(TextField.ReturnTypeProperty, ReturnType.Done);
            confirmPasswordField.SetValue(TextField.ShouldShowErrorLabelProperty, false);
            confirmPasswordField.SetBinding(BaseTextField.TextProperty, RootBinding("ConfirmPassword.Value"));

            confirmPasswordField.Triggers.Add(new MultiTrigger(typeof(PasswordField))
            {
                Conditions =
                {
                    Condition(NotEmptyBinding("ConfirmPassword.Value"), "False"),
                    Condition(RootBinding("ConfirmPassword.IsDirty"), "False"),
                    Condition(RootBinding("ConfirmPassword.IsValid"), "True")
                },
                Setters =
                {
                    new Setter { Property = TextField.LeadingImageSourceProperty, Value = null }
                }
            });
            confirmPasswordField.Triggers.Add(new MultiTrigger(typeof(PasswordField))
            {
                Conditions =
                {
                    Condition(NotEmptyBinding("ConfirmPassword.Value"), "True"),
                    Condition(RootBinding("ConfirmPassword.IsDirty"), "True"),
                    Condition(RootBinding("ConfirmPassword.IsValid"), "False")
                },
                Setters =
                {
                    new Setter { Property = TextField.LeadingImageSourceProperty, Value = Icon("\uE909", "ErrorColor") }
                }
            });
            confirmPasswordField.Triggers.Add(new MultiTrigger(typeof(PasswordField))
            {
                Conditions =
                {
                    Condition(NotEmptyBinding("ConfirmPassword.Value"), "True"),
                    Condition(RootBinding("ConfirmPassword.IsDirty"), "True"),
                    Condition(RootBinding("ConfirmPassword.IsValid"), "True")
                },
                Setters =
                {
                    new Setter { Property = TextField.LeadingImageSourceProperty, Value = Icon("\uE92D", "SuccessColor") }
                }
            });
            confirmPasswordField.Triggers.Add(new MultiTrigger(typeof(PasswordField))
            {
                Conditions =
                {
                    Condition(RootBinding("Password.IsDirty"), "True"),
                    Condition(RootBinding("ConfirmPassword.IsDirty"), "True"),
                    Condition(RootBinding("Password.IsValid"), "False"),
                    Condition(RootBinding("ConfirmPassword.IsValid"), "False")
                },
                Setters =
                {
                    new Setter { Property = BaseTextField.IsTopBorderVisibleProperty, Value = false }
                }
            });
            Children.Add(confirmPasswordField);

            var passwordRules = new StackLayout();
            Grid.SetRow(passwordRules, 2);
            passwordRules.Margin = new Thickness(0, 10, 0, 0);
            BindableLayout.SetItemTemplate(passwordRules, (DataTemplate)Resources["ValidationRule"]);
            passwordRules.SetBinding(BindableLayout.ItemsSourceProperty, RootBinding("Password.ValidationRules"));
            passwordRules.Spacing = 0;
            Children.Add(passwordRules);

            var confirmPasswordRules = new StackLayout();
            Grid.SetRow(confirmPasswordRules, 3);
            confirmPasswordRules.Margin = new Thickness(0, 0, 0, 10);
            BindableLayout.SetItemTemplate(confirmPasswordRules, (DataTemplate)Resources["ValidationRule"]);
            confirmPasswordRules.SetBinding(BindableLayout.ItemsSourceProperty, RootBinding("ConfirmPassword.ValidationRules"));
            confirmPasswordRules.Spacing = 0;
            Children.Add(confirmPasswordRules);
        }
    }
}
