/*
 * Builds the contact-centre form in code as a scrolling stack of a description, a centre title,
 * name, email, phone and message fields, and a send button. Each input binds to a view-model path
 * whose Value, Errors, IsDirty and IsValid sub-properties drive its validation display. The phone
 * field binds into PhoneNumberManager instead. Text comes from translation keys and styles from
 * application resources.
 */
using System.Windows.Input;
using Essential.Diagnostics.Abstractions;
using GalroNex.Pantheon.Common.Components;
using GalroNex.Pantheon.Common.Effects;
using GalroNex.Pantheon.Common.MarkupExtensions;
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.Common.Helpers;
using GalroNex.Pantheon.Core.ViewModels.Search.ContactCentre;
using GalroNex.Pantheon.Diagnostics.Logging.Abstractions;
using GalroNex.Pantheon.Diagnostics.Logging.Core.Models;
using GalroNex.Pantheon.Search.Components;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Search.ContactCentre
{
    using Application = Xamarin.Forms.Application;

    public partial class ContactCentrePage : BaseContentPage<ContactCentrePageViewModel>
    {
        /// <summary>
        /// The input fields are created first because later steps bind, configure and add these
        /// same instances; the phone field's bottom border appears only when both its IsValid-false
        /// and IsDirty-true conditions hold.
        /// </summary>
        private void InitializeComponent()
        {
            firstNameTextField = new TextField();
            lastNameTextField = new TextField();
            emailTextField = new TextField();
            telephoneNumberTextField = new TelephoneNumberField();
            messageTextField = new MultilineTextField();

            Title = Translate("CENTRE_DETAILS.CONTACT_CENTRE.TITLE", isUppercase: true);
            BackgroundColor = (Color)GetResource("LightBackgroundColor");

            var scrollView = new ScrollView();
            scrollView.Effects.Add(new ScrollViewContentAdjustmentEffect());

            var stackLayout = new StackLayout { Spacing = 0 };

            var descriptionLabel = new Label
            {
                Margin = new Thickness(16, 29, 16, 20),
                AutomationId = "DescriptionLabel",
                HorizontalOptions = LayoutOptions.Fill
            };
            descriptionLabel.HorizontalTextAlignment = (TextAlignment)((IMarkupExtension)new FlowDirectionExtension { Key = FlowDirectionType.Start }).ProvideValue(null);
            descriptionLabel.LineHeight = 1.2;
            descriptionLabel.Style = (Style)GetResource("TextGray");
            descriptionLabel.Text = Translate("CENTRE_DETAILS.CONTACT_CENTRE.DESCRIPTION");
            stackLayout.Children.Add(descriptionLabel);
            stackLayout.Children.Add(new HorizontalSeparatorFilled());

            var centerTitleView = new CenterTitleView
            {
                Padding = new Thickness(16),
                AutomationId = "CenterTitleComponent"
            };
            centerTitleView.SetBinding(CenterTitleView.CenterNameProperty, "CentreName");
            centerTitleView.IsEnabled = false;
            centerTitleView.SetBinding(CenterTitleView.LocationProperty, "Location");
            stackLayout.Children.Add(centerTitleView);

            SetUpTextField(firstNameTextField, "FirstNameTextField", "FirstName", 40, "CENTRE_DETAILS.CONTACT_CENTRE.FIRST_NAME_PLACEHOLDER");
            stackLayout.Children.Add(firstNameTextField);

            SetUpTextField(lastNameTextField, "LastNameTextField", "LastName", 40, "CENTRE_DETAILS.CONTACT_CENTRE.LAST_NAME_PLACEHOLDER");
            stackLayout.Children.Add(lastNameTextField);

            SetUpTextField(emailTextField, "EmailTextField", "Email", 128, "CENTRE_DETAILS.CONTACT_CENTRE.EMAIL_PLACEHOLDER");
            emailTextField.SetValue(TextField.KeyboardProperty, Keyboard.Email);
            emailTextField.SetValue(TextField.ReturnTypeProperty, ReturnType.Next);
            stackLayout.Children.Add(emailTextField);

            stackLayout.Children.Add(new HorizontalSeparator());

            var phoneNumberHeaderLabel = new HeaderLabel
            {
                Margin = new Thickness(0, 0, 0, 0),
                AutomationId = "PhoneNumberHeaderLabel"
            };
            phoneNumberHeaderLabel.Text = Translate("CENTRE_DETAILS.CONTACT_CENTRE.PHONE_PLACEHOLDER", stringFormat: "{0}*");
            stackLayout.Children.Add(phoneNumberHeaderLabel);

            telephoneNumberTextField.AutomationId = "TelephoneNumberField";
            telephoneNumberTextField.SetBinding(TelephoneNumberField.CommandProperty, "PhoneCountryPickerCommand");
            telephoneNumberTextField.SetBinding(TelephoneNumberField.DialCodeProperty, "PhoneNumberManager.PhonePrimaryCountry.DialCode");
            telephoneNumberTextField.SetBinding(TelephoneNumberField.ErrorsProperty, "PhoneNumberManager.PhonePrimary.Errors");
            telephoneNumberTextField.SetBinding(TelephoneNumberField.FlagImageSourceProperty, "PhoneNumberManager.PhonePrimaryCountry.FlagImageName");
            telephoneNumberTextField.SetValue(TelephoneNumberField.IsBottomBorderVisibleProperty, false);
            telephoneNumberTextField.SetBinding(TelephoneNumberField.IsDirtyProperty, "PhoneNumberManager.PhonePrimary.IsDirty", BindingMode.TwoWay);
            telephoneNumberTextField.SetBinding(TelephoneNumberField.IsPhoneNumberUpdatingProperty, "PhoneNumberManager.IsPhoneNumberUpdating");
            telephoneNumberTextField.SetBinding(TelephoneNumberField.IsValidProperty, "PhoneNumberManager.PhonePrimary.IsValid");
            telephoneNumberTextField.SetValue(TelephoneNumberField.IsValidationEnabledProperty, true);
            telephoneNumberTextField.SetBinding(TelephoneNumberField.PhoneNumberProperty, "PhoneNumberManager.PhonePrimary.Value", BindingMode.TwoWay);
            telephoneNumberTextField.Placeholder = Translate("CENTRE_DETAILS.CONTACT_CENTRE.PHONE_PLACEHOLDER", stringFormat: "{0}*");
            telephoneNumberTextField.SetBinding(TelephoneNumberField.ValidateNumberCommandProperty, "ValidatePhoneNumberCommand");

            var invalidPhoneTrigger = new MultiTrigger(typeof(TelephoneNumberField));
            invalidPhoneTrigger.Conditions.Add(new PropertyCondition { Property = TelephoneNumberField.IsValidProperty, Value = "False" });
            invalidPhoneTrigger.Conditions.Add(new PropertyCondition { Property = TelephoneNumberField.IsDirtyProperty, Value = "True" });
            invalidPhoneTrigger.Setters.Add(new Setter { Property = TelephoneNumberField.IsBottomBorderVisibleProperty, Value = true });
            telephoneNumberTextField.Triggers.Add(invalidPhoneTrigger);
            stackLayout.Children.Add(telephoneNumberTextField);

            stackLayout.Children.Add(new HorizontalSeparatorFilled());

            messageTextField.Title = Translate("CENTRE_DETAILS.CONTACT_CENTRE.MESSAGE", stringFormat: "{0}*");
            messageTextField.Margin = new Thickness(0);
            messageTextField.AutomationId = "MessageTextEditor";
            messageTextField.BorderColor = (Color)GetResource("BorderColor");
            messageTextField.SetValue(MultilineTextField.EditorHeightProperty, 140f);
            messageTextField.SetBinding(BaseTextField.ErrorsProperty, "Message.Errors");
            messageTextField.SetBinding(BaseTextField.IsDirtyProperty, "Message.IsDirty");
            messageTextField.SetBinding(BaseTextField.IsValidProperty, "Message.IsValid");
            messageTextField.SetValue(BaseTextField.IsValidationEnabledProperty, true);
            messageTextField.SetBinding(BaseTextField.TextProperty, "Message.Value");
            messageTextField.SetValue(MultilineTextField.TextLimitProperty, 1000);
            stackLayout.Children.Add(messageTextField);

            var fillingSeparator = new HorizontalSeparatorFilled
            {
                BackgroundColor = (Color)GetResource("HorizontalSeparatorBackgroundColor")
            };
            fillingSeparator.SetValue(HorizontalSeparatorFilled.IsLowerBorderVisibleProperty, false);
            fillingSeparator.VerticalOptions = LayoutOptions.FillAndExpand;
            stackLayout.Children.Add(fillingSeparator);
            stackLayout.Children.Add(new HorizontalSeparator());

            var contactCentreButton = new Button
            {
                Margin = new Thickness(16, 30),
                AutomationId = "ContactCentreButton"
            };
            contactCentreButton.SetBinding(Button.CommandProperty, "SubmitContactCommand");
            contactCentreButton.Style = (Style)GetResource("PrimaryButton");
            contactCentreButton.Text = Translate("CENTRE_DETAILS.CONTACT_CENTRE.SEND", isUppercase: true);
            stackLayout.Children.Add(contactCentreButton);

            scrollView.Content = stackLayout;
            Content = scrollView;
        }

        private static void SetUpTextField(TextField field, string automationId, string propertyPath, int maxLength, string placeholderKey)
        {
            field.AutomationId = automationId;
            // Paths are built by suffixing, so "Email" yields "Email.Errors", "Email.IsDirty",
            // "Email.IsValid" and "Email.Value".
            field.SetBinding(BaseTextField.ErrorsProperty, propertyPath + ".Errors");
            field.SetValue(BaseTextField.IsBottomBorderVisibleProperty, false);
            field.SetBinding(BaseTextField.IsDirtyProperty, propertyPath + ".IsDirty");
            field.SetBinding(BaseTextField.IsValidProperty, propertyPath + ".IsValid");
            field.SetValue(BaseTextField.IsValidationEnabledProperty, true);
            field.SetValue(TextField.MaxLengthProperty, maxLength);
            // The "{0}*" format appends an asterisk to the translated placeholder.
            field.Placeholder = Translate(placeholderKey, stringFormat: "{0}*");
            field.SetBinding(BaseTextField.TextProperty, propertyPath + ".Value");

            var notAuthorizedTrigger = new DataTrigger(typeof(TextField))
            {
                Binding = new Binding("IsNotAuthorized"),
                Value = "False"
            };
            notAuthorizedTrigger.Setters.Add(new Setter
            {
                Property = BaseTextField.TextColorProperty,
                Value = GetResource("EntryPlaceholderColor")
            });
            field.Triggers.Add(notAuthorizedTrigger);
        }

        private static object GetResource(string key)
        {
            // The lookup runs when the page is built, so the key must already be present in the
            // application's resources.
            return Application.Current.Resources[key];
        }

        private static string Translate(string key, bool isUppercase = false, string stringFormat = null)
        {
            var extension = new StaticTranslateExtension { Key = key };
            // Options are set only when requested, leaving the extension's defaults otherwise.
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
    }
}
