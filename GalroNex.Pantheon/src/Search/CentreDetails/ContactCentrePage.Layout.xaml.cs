/*
 * Builds the contact-centre form in code: a scrolling single-column stack with a description, a
 * disabled centre title, name, email, phone and message inputs, and a send button bound to
 * SubmitContactCommand. Each input binds to a view-model property's Value, Errors, IsDirty and
 * IsValid paths, so validation state lives in the view model and the controls only show it. Labels
 * come from Translate and styles from GetResource, which reads Application.Current.Resources.
 */
using GalroNex.Pantheon.Common.Components;
using GalroNex.Pantheon.Common.Effects;
using GalroNex.Pantheon.Common.MarkupExtensions;
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.Common.Helpers.Direction;
using GalroNex.Pantheon.Core.Common.Helpers;
using GalroNex.Pantheon.Core.ViewModels.Search.ContactCentre;
using GalroNex.Pantheon.Search.Components;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Search.CentreDetails
{
    using Application = Xamarin.Forms.Application;

    [XamlCompilation(XamlCompilationOptions.Compile)]
    public sealed partial class ContactCentrePage : BaseContentPage<ContactCentrePageViewModel>
    {
        /// <summary>
        /// These stay null until InitializeComponent assigns them.
        /// </summary>
        private TextField firstNameTextField;
        private TextField lastNameTextField;
        private TextField emailTextField;
        private TelephoneNumberField telephoneNumberTextField;
        private MultilineTextField messageTextField;

        /// <summary>
        /// Children are added in display order. The phone field's bottom border starts hidden, and
        /// a MultiTrigger shows it only when the number is both dirty and invalid.
        /// </summary>
        private void InitializeComponent()
        {
            Title = Translate("CENTRE_DETAILS.CONTACT_CENTRE.TITLE", isUppercase: true);
            BackgroundColor = GetResource<Color>("LightBackgroundColor");

            var scrollView = new ScrollView();
            scrollView.Effects.Add(new ScrollViewContentAdjustmentEffect());

            var stackLayout = new StackLayout { Spacing = 0 };

            var descriptionLabel = new Label
            {
                Margin = new Thickness(16, 29, 16, 20),
                AutomationId = "DescriptionLabel",
                HorizontalOptions = LayoutOptions.Fill,
                HorizontalTextAlignment = (TextAlignment)((IMarkupExtension)new FlowDirectionExtension { Key = FlowDirectionType.StartTextAlignment }).ProvideValue(null),
                LineHeight = 1.2,
                Style = GetResource<Style>("TextGray"),
                Text = Translate("CENTRE_DETAILS.CONTACT_CENTRE.DESCRIPTION")
            };
            stackLayout.Children.Add(descriptionLabel);
            stackLayout.Children.Add(new HorizontalSeparatorFilled());

            var centerTitleView = new CenterTitleView { AutomationId = "CenterTitleComponent" };
            centerTitleView.SetValue(Xamarin.Forms.Layout.PaddingProperty, new Thickness(16));
            centerTitleView.SetBinding(CenterTitleView.CenterNameProperty, new Binding("CentreName"));
            centerTitleView.IsEnabled = false;
            centerTitleView.SetBinding(CenterTitleView.LocationProperty, new Binding("Location"));
            stackLayout.Children.Add(centerTitleView);

            firstNameTextField = CreateTextField("FirstNameTextField", "FirstName", 40, "CENTRE_DETAILS.CONTACT_CENTRE.FIRST_NAME_PLACEHOLDER");
            stackLayout.Children.Add(firstNameTextField);

            lastNameTextField = CreateTextField("LastNameTextField", "LastName", 40, "CENTRE_DETAILS.CONTACT_CENTRE.LAST_NAME_PLACEHOLDER");
            stackLayout.Children.Add(lastNameTextField);

            emailTextField = CreateTextField("EmailTextField", "Email", 128, "CENTRE_DETAILS.CONTACT_CENTRE.EMAIL_PLACEHOLDER");
            emailTextField.SetValue(TextField.KeyboardProperty, Keyboard.Email);
            emailTextField.SetValue(TextField.ReturnTypeProperty, ReturnType.Next);
            stackLayout.Children.Add(emailTextField);

            stackLayout.Children.Add(new HorizontalSeparator());

            var phoneNumberHeaderLabel = new HeaderLabel
            {
                Margin = new Thickness(0, 0, 0, 0),
                AutomationId = "PhoneNumberHeaderLabel",
                Text = Translate("CENTRE_DETAILS.CONTACT_CENTRE.PHONE_PLACEHOLDER", stringFormat: "{0}*")
            };
            stackLayout.Children.Add(phoneNumberHeaderLabel);

            telephoneNumberTextField = new TelephoneNumberField { AutomationId = "TelephoneNumberField" };
            telephoneNumberTextField.SetBinding(TelephoneNumberField.CommandProperty, new Binding("PhoneCountryPickerCommand"));
            telephoneNumberTextField.SetBinding(TelephoneNumberField.DialCodeProperty, new Binding("PhoneNumberManager.PhonePrimaryCountry.DialCode"));
            telephoneNumberTextField.SetBinding(TelephoneNumberField.ErrorsProperty, new Binding("PhoneNumberManager.PhonePrimary.Errors"));
            telephoneNumberTextField.SetBinding(TelephoneNumberField.FlagImageSourceProperty, new Binding("PhoneNumberManager.PhonePrimaryCountry.FlagImageName"));
            telephoneNumberTextField.SetValue(TelephoneNumberField.IsBottomBorderVisibleProperty, false);
            telephoneNumberTextField.SetBinding(TelephoneNumberField.IsDirtyProperty, new Binding("PhoneNumberManager.PhonePrimary.IsDirty", BindingMode.TwoWay));
            telephoneNumberTextField.SetBinding(TelephoneNumberField.IsPhoneNumberUpdatingProperty, new Binding("PhoneNumberManager.IsPhoneNumberUpdating"));
            telephoneNumberTextField.SetBinding(TelephoneNumberField.IsValidProperty, new Binding("PhoneNumberManager.PhonePrimary.IsValid"));
            telephoneNumberTextField.SetValue(TelephoneNumberField.IsValidationEnabledProperty, true);
            telephoneNumberTextField.SetBinding(TelephoneNumberField.PhoneNumberProperty, new Binding("PhoneNumberManager.PhonePrimary.Value", BindingMode.TwoWay));
            telephoneNumberTextField.Placeholder = Translate("CENTRE_DETAILS.CONTACT_CENTRE.PHONE_PLACEHOLDER", stringFormat: "{0}*");
            telephoneNumberTextField.SetBinding(TelephoneNumberField.ValidateNumberCommandProperty, new Binding("ValidatePhoneNumberCommand"));

            var invalidPhoneTrigger = new MultiTrigger(typeof(TelephoneNumberField));
            invalidPhoneTrigger.Conditions.Add(new PropertyCondition { Property = TelephoneNumberField.IsValidProperty, Value = "False" });
            invalidPhoneTrigger.Conditions.Add(new PropertyCondition { Property = TelephoneNumberField.IsDirtyProperty, Value = "True" });
            invalidPhoneTrigger.Setters.Add(new Setter { Property = TelephoneNumberField.IsBottomBorderVisibleProperty, Value = true });
            telephoneNumberTextField.Triggers.Add(invalidPhoneTrigger);
            stackLayout.Children.Add(telephoneNumberTextField);

            stackLayout.Children.Add(new HorizontalSeparatorFilled());

            messageTextField = new MultilineTextField
            {
                Title = Translate("CENTRE_DETAILS.CONTACT_CENTRE.MESSAGE", stringFormat: "{0}*"),
                Margin = new Thickness(0),
                AutomationId = "MessageTextEditor",
                BorderColor = GetResource<Color>("BorderColor")
            };
            messageTextField.SetValue(MultilineTextField.EditorHeightProperty, 140f);
            messageTextField.SetBinding(BaseTextField.ErrorsProperty, new Binding("Message.Errors"));
            messageTextField.SetBinding(BaseTextField.IsDirtyProperty, new Binding("Message.IsDirty"));
            messageTextField.SetBinding(BaseTextField.IsValidProperty, new Binding("Message.IsValid"));
            messageTextField.SetValue(BaseTextField.IsValidationEnabledProperty, true);
            messageTextField.SetBinding(BaseTextField.TextProperty, new Binding("Message.Value"));
            messageTextField.SetValue(MultilineTextField.TextLimitProperty, 1000);
            stackLayout.Children.Add(messageTextField);

            var bottomSeparator = new HorizontalSeparatorFilled
            {
                BackgroundColor = GetResource<Color>("HorizontalSeparatorBackgroundColor")
            };
            bottomSeparator.SetValue(HorizontalSeparatorFilled.IsLowerBorderVisibleProperty, false);
            bottomSeparator.VerticalOptions = LayoutOptions.FillAndExpand;
            stackLayout.Children.Add(bottomSeparator);

            stackLayout.Children.Add(new HorizontalSeparator());

            var contactCentreButton = new Button
            {
                Margin = new Thickness(16, 30),
                AutomationId = "ContactCentreButton"
            };
            contactCentreButton.SetBinding(Button.CommandProperty, new Binding("SubmitContactCommand"));
            contactCentreButton.Style = GetResource<Style>("PrimaryButton");
            contactCentreButton.Text = Translate("CENTRE_DETAILS.CONTACT_CENTRE.SEND", isUppercase: true);
            stackLayout.Children.Add(contactCentreButton);

            scrollView.Content = stackLayout;
            Content = scrollView;
        }

        /// <summary>
        /// For example, "Email" binds Text to Email.Value and Errors to Email.Errors, and the
        /// "{0}*" format appends an asterisk to the placeholder.
        /// </summary>
        private static TextField CreateTextField(string automationId, string propertyName, int maxLength, string placeholderKey)
        {
            var textField = new TextField { AutomationId = automationId };
            textField.SetBinding(BaseTextField.ErrorsProperty, new Binding($"{propertyName}.Errors"));
            textField.SetValue(BaseTextField.IsBottomBorderVisibleProperty, false);
            textField.SetBinding(BaseTextField.IsDirtyProperty, new Binding($"{propertyName}.IsDirty"));
            textField.SetBinding(BaseTextField.IsValidProperty, new Binding($"{propertyName}.IsValid"));
            textField.SetValue(BaseTextField.IsValidationEnabledProperty, true);
            textField.SetValue(TextField.MaxLengthProperty, maxLength);
            textField.Placeholder = Translate(placeholderKey, stringFormat: "{0}*");
            textField.SetBinding(BaseTextField.TextProperty, new Binding($"{propertyName}.Value"));
            textField.Triggers.Add(CreateNotAuthorizedTrigger());
            return textField;
        }

        private static DataTrigger CreateNotAuthorizedTrigger()
        {
            // Value is the string "False", compared with the bound IsNotAuthorized value.
            var trigger = new DataTrigger(typeof(TextField))
            {
                Binding = new Binding("IsNotAuthorized"),
                Value = "False"
            };
            trigger.Setters.Add(new Setter
            {
                Property = BaseTextField.TextColorProperty,
                Value = GetResource<object>("EntryPlaceholderColor")
            });
            return trigger;
        }

        /// <summary>
        /// IsUppercase and StringFormat are set only when requested, so the extension keeps its own
        /// defaults otherwise.
        /// </summary>
        private static string Translate(string key, bool isUppercase = false, string stringFormat = null)
        {
            var extension = new StaticTranslateExtension { Key = key };
            if (isUppercase)
            {
                extension.IsUppercase = true;
            }
            if (stringFormat != null)
            {
                extension.StringFormat = stringFormat;
            }
            return (string)((IMarkupExtension)extension).ProvideValue(null);
        }

        private static T GetResource<T>(string key)
        {
            // A missing key or a resource of another type makes this throw.
            return (T)Application.Current.Resources[key];
        }
    }
}
