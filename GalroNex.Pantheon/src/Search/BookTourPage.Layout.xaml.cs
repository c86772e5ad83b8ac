/*
 * Builds the tour-booking form in code: a scroll view around one vertical stack of labels,
 * pickers, text fields, a phone field, an editor, an offers checkbox and a button, each bound by
 * property path to the binding context. Text comes from Translate, and colors and styles from
 * GetResource.
 */
using GalroNex.Pantheon.Common.Components;
using GalroNex.Pantheon.Common.Converters;
using GalroNex.Pantheon.Common.MarkupExtensions;
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.ViewModels.Search;
using GalroNex.Pantheon.Search.Components;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xamarin.Forms.Xaml.Internals;
using Picker = GalroNex.Pantheon.Common.Components.Picker;

namespace GalroNex.Pantheon.Search
{
    using Application = Xamarin.Forms.Application;

    public sealed partial class BookTourPage : BaseContentPage<BookTourPageViewModel>
    {
        private TextField LastNameTextField;
        private TextField EmailTextField;

        private void InitializeComponent()
        {
            Title = Translate("CENTRE_DETAILS.BOOK_A_TOUR_PAGE.TITLE", isUppercase: true);
            BackgroundColor = GetResource<Color>("LightBackgroundColor");

            var stackLayout = new StackLayout { Spacing = 0 };
            CompressedLayout.SetIsHeadless(stackLayout, true);

            var descriptionLabel = new Label
            {
                Margin = new Thickness(16, 29, 16, 20),
                AutomationId = "DescriptionLabel",
                HorizontalOptions = LayoutOptions.Fill,
                LineHeight = 1.2,
                Style = GetResource<Style>("TextGray"),
                Text = Translate("CENTRE_DETAILS.BOOK_A_TOUR_PAGE.DESCRIPTION")
            };
            stackLayout.Children.Add(descriptionLabel);
            stackLayout.Children.Add(new HorizontalSeparatorFilled());

            var centerTitleView = new CenterTitleView
            {
                Padding = new Thickness(16),
                AutomationId = "CenterTitleComponent",
                IsEnabled = false
            };
            centerTitleView.SetBinding(CenterTitleView.CenterNameProperty, "CenterName");
            centerTitleView.SetBinding(CenterTitleView.LocationProperty, "Location");
            stackLayout.Children.Add(centerTitleView);

            var startDateTimePicker = new Picker { AutomationId = "StartDateTimePicker" };
            startDateTimePicker.SetBinding(Picker.CommandProperty, "SelectStartTimeCommand");
            var startTimeConverter = new DateTimeConverter { Date = true, IsShortFormat = true };
            startTimeConverter.SetValue(DateTimeConverter.TimeProperty, true);
            startDateTimePicker.SetBinding(Picker.SelectedTextProperty, new Binding("StartTime", converter: startTimeConverter));
            startDateTimePicker.Text = Translate("CENTRE_DETAILS.BOOK_A_TOUR_PAGE.START_END_TIME", "{0}*");
            stackLayout.Children.Add(startDateTimePicker);

            var productOfInterestPicker = new Picker { AutomationId = "ProductOfInterestPicker" };
            productOfInterestPicker.SetBinding(Picker.CommandProperty, "SelectProductOfInterestCommand");
            productOfInterestPicker.SetValue(Picker.IsBottomBorderVisibleProperty, false);
            productOfInterestPicker.SetValue(Picker.IsTopBorderVisibleProperty, false);
            productOfInterestPicker.SetBinding(Picker.SelectedTextProperty, "Type");
            productOfInterestPicker.Text = Translate("CENTRE_DETAILS.BOOK_A_TOUR_PAGE.WORKSPACE_TYPE", "{0}*");
            stackLayout.Children.Add(productOfInterestPicker);
            stackLayout.Children.Add(new HorizontalSeparatorFilled());

            var contactHeaderLabel = new HeaderLabel { AutomationId = "HowWouldYouLikeBeContactedLabel" };
            contactHeaderLabel.SetValue(HeaderLabel.LineBreakModeProperty, LineBreakMode.WordWrap);
            contactHeaderLabel.Text = Translate("CENTRE_DETAILS.BOOK_A_TOUR_PAGE.CONTACT_INFO_SECTION_TITLE");
            stackLayout.Children.Add(contactHeaderLabel);

            var firstNameTextField = new TextField { AutomationId = "FirstNameTextField" };
            firstNameTextField.SetBinding(BaseTextField.ErrorsProperty, "FirstName.Errors");
            firstNameTextField.SetValue(BaseTextField.IsBottomBorderVisibleProperty, false);
            firstNameTextField.SetBinding(BaseTextField.IsDirtyProperty, "FirstName.IsDirty");
            firstNameTextField.SetBinding(BaseTextField.IsValidProperty, "FirstName.IsValid");
            firstNameTextField.SetValue(BaseTextField.IsValidationEnabledProperty, true);
            firstNameTextField.SetValue(TextField.MaxLengthProperty, 40);
            firstNameTextField.SetBinding(BaseTextField.OnCompleteCommandProperty, new Binding("FirstNameCompletedCommand", source: new RelativeBindingSource(RelativeBindingSourceMode.FindAncestor, typeof(BookTourPage))));
            firstNameTextField.Placeholder = Translate("CENTRE_DETAILS.BOOK_A_TOUR_PAGE.YOUR_FIRST_NAME", "{0}*");
            firstNameTextField.SetValue(TextField.ReturnTypeProperty, ReturnType.Next);
            firstNameTextField.SetBinding(BaseTextField.TextProperty, "FirstName.Value");
            stackLayout.Children.Add(firstNameTextField);

            LastNameTextField = new TextField { AutomationId = "LastNameTextField" };
            LastNameTextField.SetBinding(BaseTextField.ErrorsProperty, "LastName.Errors");
            LastNameTextField.SetValue(BaseTextField.IsBottomBorderVisibleProperty, false);
            LastNameTextField.SetBinding(BaseTextField.IsDirtyProperty, "LastName.IsDirty");
            LastNameTextField.SetBinding(BaseTextField.IsValidProperty, "LastName.IsValid");
            LastNameTextField.SetValue(BaseTextField.IsValidationEnabledProperty, true);
            LastNameTextField.SetValue(TextField.MaxLengthProperty, 40);
            LastNameTextField.SetBinding(BaseTextField.OnCompleteCommandProperty, new Binding("LastNameCompletedCommand", source: new RelativeBindingSource(RelativeBindingSourceMode.FindAncestor, typeof(BookTourPage))));
            LastNameTextField.Placeholder = Translate("CENTRE_DETAILS.BOOK_A_TOUR_PAGE.YOUR_LAST_NAME", "{0}*");
            LastNameTextField.SetValue(TextField.ReturnTypeProperty, ReturnType.Next);
            LastNameTextField.SetBinding(BaseTextField.TextProperty, "LastName.Value");
            stackLayout.Children.Add(LastNameTextField);

            EmailTextField = new TextField { AutomationId = "EmailTextField" };
            EmailTextField.SetBinding(BaseTextField.ErrorsProperty, "Email.Errors");
            EmailTextField.SetValue(BaseTextField.IsBottomBorderVisibleProperty, false);
            EmailTextField.SetBinding(BaseTextField.IsDirtyProperty, "Email.IsDirty");
            EmailTextField.SetBinding(BaseTextField.IsValidProperty, "Email.IsValid");
            EmailTextField.SetValue(BaseTextField.IsValidationEnabledProperty, true);
            EmailTextField.SetValue(TextField.KeyboardProperty, Keyboard.Email);
            EmailTextField.SetValue(TextField.MaxLengthProperty, 128);
            EmailTextField.Placeholder = Translate("CENTRE_DETAILS.BOOK_A_TOUR_PAGE.YOUR_EMAIL", "{0}*");
            EmailTextField.SetValue(TextField.ReturnTypeProperty, ReturnType.Done);
            EmailTextField.SetBinding(BaseTextField.TextProperty, "Email.Value");
            stackLayout.Children.Add(EmailTextField);
            stackLayout.Children.Add(new HorizontalSeparator());

            var phoneNumberHeaderLabel = new HeaderLabel
            {
                Margin = new Thickness(0, 0, 0, 0),
                AutomationId = "PhoneNumberHeaderLabel"
            };
            phoneNumberHeaderLabel.Text = Translate("CENTRE_DETAILS.BOOK_A_TOUR_PAGE.YOUR_PHONE", "{0}*");
            stackLayout.Children.Add(phoneNumberHeaderLabel);

            var telephoneNumberField = new TelephoneNumberField { AutomationId = "TelephoneNumberField" };
            telephoneNumberField.SetBinding(TelephoneNumberField.CommandProperty, "PhoneCountryPickerCommand");
            telephoneNumberField.SetBinding(TelephoneNumberField.DialCodeProperty, "PhoneNumberManager.PhonePrimaryCountry.DialCode");
            telephoneNumberField.SetBinding(TelephoneNumberField.ErrorsProperty, "PhoneNumberManager.PhonePrimary.Errors");
            telephoneNumberField.SetBinding(TelephoneNumberField.FlagImageSourceProperty, "PhoneNumberManager.PhonePrimaryCountry.FlagImageName");
            telephoneNumberField.SetValue(TelephoneNumberField.IsBottomBorderVisibleProperty, false);
            telephoneNumberField.SetBinding(TelephoneNumberField.IsDirtyProperty, "PhoneNumberManager.PhonePrimary.IsDirty", BindingMode.TwoWay);
            telephoneNumberField.SetBinding(TelephoneNumberField.IsPhoneNumberUpdatingProperty, "PhoneNumberManager.IsPhoneNumberUpdating");
            telephoneNumberField.SetBinding(TelephoneNumberField.IsValidProperty, "PhoneNumberManager.PhonePrimary.IsValid");
            telephoneNumberField.SetValue(TelephoneNumberField.IsValidationEnabledProperty, true);
            telephoneNumberField.SetBinding(TelephoneNumberField.PhoneNumberProperty, "PhoneNumberManager.PhonePrimary.Value", BindingMode.TwoWay);
            telephoneNumberField.Placeholder = Translate("CENTRE_DETAILS.BOOK_A_TOUR_PAGE.YOUR_PHONE", "{0}*");
            telephoneNumberField.SetBinding(TelephoneNumberField.ValidateNumberCommandProperty, "ValidatePhoneNumberCommand");
            var invalidPhoneTrigger = new MultiTrigger(typeof(TelephoneNumberField));
            invalidPhoneTrigger.Conditions.Add(new PropertyCondition { Property = TelephoneNumberField.IsValidProperty, Value = false });
            invalidPhoneTrigger.Conditions.Add(new PropertyCondition { Property = TelephoneNumberField.IsDirtyProperty, Value = true });
            invalidPhoneTrigger.Setters.Add(new Setter { Property = TelephoneNumberField.IsBottomBorderVisibleProperty, Value = true });
            telephoneNumberField.Triggers.Add(invalidPhoneTrigger);
            stackLayout.Children.Add(telephoneNumberField);
            stackLayout.Children.Add(new HorizontalSeparatorFilled());

            var additionalInformationEditor = new MultilineTextField
            {
                Title = Translate("CENTRE_DETAILS.BOOK_A_TOUR_PAGE.ADDITIONAL_INFORMATION", "{0}*"),
                Margin = new Thickness(0, 0, 0, 10),
                AutomationId = "AdditionalInformationEditor",
                BorderColor = GetResource<Color>("BorderColor")
            };
            additionalInformationEditor.SetValue(MultilineTextField.EditorHeightProperty, 140f);
            additionalInformationEditor.SetBinding(BaseTextField.ErrorsProperty, "AdditionalInfo.Errors");
            additionalInformationEditor.SetBinding(BaseTextField.IsDirtyProperty, "AdditionalInfo.IsDirty");
            additionalInformationEditor.SetBinding(BaseTextField.IsValidProperty, "AdditionalInfo.IsValid");
            additionalInformationEditor.SetValue(BaseTextField.IsValidationEnabledProperty, true);
            additionalInformationEditor.SetBinding(BaseTextField.TextProperty, "AdditionalInfo.Value");
            additionalInformationEditor.TextColor = GetResource<Color>("BlackTextColor");
            additionalInformationEditor.SetValue(MultilineTextField.TextLimitProperty, 4000);
            stackLayout.Children.Add(additionalInformationEditor);
            stackLayout.Children.Add(new HorizontalSeparatorFilled());

            var offersGrid = new Grid
            {
                Padding = new Thickness(16, 16),
                AutomationId = "OffersGrid",
                ColumnSpacing = 16
            };
            offersGrid.SetBinding(VisualElement.IsVisibleProperty, "IsOffersCommsCheckboxVisible");
            offersGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(22) });
            offersGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            offersGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

            var offersCheckbox = new Checkbox
            {
                AutomationId = "OffersCheckbox",
                VerticalOptions = LayoutOptions.Center
            };
            offersCheckbox.SetBinding(Checkbox.IsCheckedProperty, "IsOffersCheckboxChecked");
            offersGrid.Children.Add(offersCheckbox, 0, 0);

            var offersTextLabel = new Label
            {
                AutomationId = "OffersTextLabel",
                FontSize = GetResource<double>("FormField2FontSize"),
                Style = GetResource<Style>("BodyTextBlack"),
                Text = Translate("CENTRE_DETAILS.SUBMIT_ENQUIRY_PAGE.OFFERS_AND_COMMUNICATIONS", isUppercase: false),
                VerticalOptions = LayoutOptions.Center
            };
            offersGrid.Children.Add(offersTextLabel, 1, 0);
            stackLayout.Children.Add(offersGrid);

            var offersSeparator = new HorizontalSeparatorFilled
            {
                BackgroundColor = GetResource<Color>("HorizontalSeparatorBackgroundColor"),
                VerticalOptions = LayoutOptions.FillAndExpand
            };
            offersSeparator.SetValue(HorizontalSeparatorFilled.IsLowerBorderVisibleProperty, false);
            offersSeparator.SetBinding(VisualElement.IsVisibleProperty, "IsOffersCommsCheckboxVisible");
            stackLayout.Children.Add(offersSeparator);

            var privacySeparator = new HorizontalSeparator();
            privacySeparator.SetBinding(VisualElement.IsVisibleProperty, "IsOffersCommsCheckboxVisible");
            stackLayout.Children.Add(privacySeparator);

            var privacyPolicyLabel = new LinkableLabel
            {
                Margin = new Thickness(16, 16, 16, 4),
                AutomationId = "PrivacyPolicyLabel",
                VerticalOptions = LayoutOptions.Center
            };
            privacyPolicyLabel.SetValue(Label.FontSizeProperty, 14d);
            privacyPolicyLabel.SetBinding(VisualElement.IsVisibleProperty, "IsOffersCommsCheckboxVisible");
            privacyPolicyLabel.SetValue(Label.LineHeightProperty, 1.357);
            privacyPolicyLabel.SetBinding(LinkableLabel.LinkCommandProperty, "NavigateToPrivacyPolicyCommand");
            privacyPolicyLabel.SetValue(LinkableLabel.LinkPatternEndProperty, "ConsumerInput_LinkEnd");
            privacyPolicyLabel.SetValue(LinkableLabel.LinkPatternStartProperty, "ConsumerInput_LinkStart");
            privacyPolicyLabel.LinkStyle = GetResource<Style>("SmallLinkLabel");
            privacyPolicyLabel.Style = GetResource<Style>("TextGray");
            privacyPolicyLabel.SetBinding(LinkableLabel.TextProperty, "AgreeToPrivacyPolicy");
            stackLayout.Children.Add(privacyPolicyLabel);

            var bookTourButton = new Button
            {
                Margin = new Thickness(16, 30),
                AutomationId = "BookTourButton",
                Style = GetResource<Style>("PrimaryButton"),
                Text = Translate("CENTRE_DETAILS.BOOK_A_TOUR_PAGE.BOOK_A_TOUR", isUppercase: true),
                VerticalOptions = LayoutOptions.Start
            };
            bookTourButton.SetBinding(Button.CommandProperty, "BookTourCommand");
            stackLayout.Children.Add(bookTourButton);

            Content = new ScrollView { Content = stackLayout };
        }

        private static string Translate(string key, string stringFormat = null, bool? isUppercase = null)
        {
            var extension = new StaticTranslateExtension { Key = key };
            // Null keeps the extension's own format; callers pass "{0}*" to append an asterisk to
            // the translated text.
            if (stringFormat != null)
            {
                extension.StringFormat = stringFormat;
            }
            if (isUppercase.HasValue)
            {
                extension.IsUppercase = isUppercase.Value;
            }
            // Runs the markup extension outside XAML with a fresh service provider, then casts its
            // result to string.
            return (string)((IMarkupExtension)extension).ProvideValue(new XamlServiceProvider());
        }

        private static T GetResource<T>(string key)
        {
            // The cast fails if the stored value is not a T, such as a double resource read as
            // Color.
            return (T)Application.Current.Resources[key];
        }
    }
}
