/*
 * Builds in code the form that asks for a card's missing billing address: a card summary, name and
 * expiry fields, a choice between the company address and a new one, a phone field and a submit
 * button, all bound to the view model.
 */
using GalroNex.Pantheon.Accounts.Components;
using GalroNex.Pantheon.Common.Components;
using GalroNex.Pantheon.Common.Converters;
using GalroNex.Pantheon.Common.Effects;
using GalroNex.Pantheon.Common.MarkupExtensions;
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Picker = GalroNex.Pantheon.Common.Components.Picker;

namespace GalroNex.Pantheon.Accounts.BillingAndPayments
{
    using Application = Xamarin.Forms.Application;

    public partial class AddMissingCardBillingAddressPage : BaseContentPage<AddMissingCardBillingAddressPageViewModel>
    {
        #region Fields
        private TextField nameOnCardTextField;
        private Picker expiryDateTextField;
        private UseCompanyAddressItem useCompanyAddressItem;
        private TelephoneNumberField phoneTextField;
        #endregion

        #region Layout
        /// <summary>
        /// The new-address item's visibility binds to useCompanyAddressItem as its source, so that
        /// field must be assigned before the binding is created.
        /// </summary>
        private void InitializeComponent()
        {
            Title = Translate("ACCOUNT.ADD_CREDIT_DEBIT_CARD_PAGE.PLEASE_ENTER_ADDRESS", true);

            var scrollView = new ScrollView();
            scrollView.Effects.Add(new DisableBounceEffect());

            var mainLayout = new StackLayout { Spacing = 0d };

            var topSeparator = new HorizontalSeparatorFilled
            {
                Margin = new Thickness(0d, -1d, 0d, 0d),
                BackgroundColor = GetResource<Color>("PageBackgroundColor")
            };
            mainLayout.Children.Add(topSeparator);

            var cardLayout = new StackLayout
            {
                Padding = new Thickness(16d),
                Orientation = StackOrientation.Horizontal,
                Spacing = 0d
            };
            CompressedLayout.SetIsHeadless(cardLayout, true);

            var cardTypeFrame = new Frame
            {
                Margin = new Thickness(0d, 8d),
                Padding = new Thickness(0d),
                AutomationId = "CardTypeFrame",
                BorderColor = GetResource<Color>("BorderColor"),
                CornerRadius = 0f,
                HasShadow = false,
                HeightRequest = 27d,
                WidthRequest = 40d
            };
            var cardTypeImage = new Image
            {
                AutomationId = "CardTypeImage",
                HeightRequest = 17d,
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center
            };
            cardTypeImage.SetBinding(Image.SourceProperty, new Binding("Card.CardImageSource"));
            cardTypeFrame.Content = cardTypeImage;
            cardLayout.Children.Add(cardTypeFrame);

            var cardNumberLabel = new Label
            {
                Padding = new Thickness(16d, 0d),
                AutomationId = "CardNumberLabel",
                FontSize = 16d,
                Style = GetResource<Style>("HeaderLabel"),
                VerticalOptions = LayoutOptions.Center
            };
            cardNumberLabel.SetBinding(Label.TextProperty, new Binding("Card.Title"));
            cardLayout.Children.Add(cardNumberLabel);
            mainLayout.Children.Add(cardLayout);

            mainLayout.Children.Add(new HorizontalSeparatorFilled { BackgroundColor = GetResource<Color>("PageBackgroundColor") });

            nameOnCardTextField = new TextField { AutomationId = "MissingBillingAddress_NameOnCard_ID", IsEnabled = false };
            nameOnCardTextField.SetValue(BaseTextField.IsBottomBorderVisibleProperty, true);
            nameOnCardTextField.SetValue(BaseTextField.IsTopBorderVisibleProperty, false);
            nameOnCardTextField.Placeholder = Translate("ACCOUNT.EDIT_CARD_PAGE.NAME_ON_CARD");
            nameOnCardTextField.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsNameOnCardProvided"));
            nameOnCardTextField.SetBinding(BaseTextField.TextProperty, new Binding("NameOnCard"));
            mainLayout.Children.Add(nameOnCardTextField);

            expiryDateTextField = new Picker { AutomationId = "MissingBillingAddress_ExpiryDate_ID" };
            expiryDateTextField.SetValue(Picker.IsBottomBorderVisibleProperty, false);
            expiryDateTextField.SetValue(Picker.IsTopBorderVisibleProperty, false);
            expiryDateTextField.SetValue(Picker.IsRightChevronIconVisibleProperty, false);
            expiryDateTextField.SetBinding(VisualElement.IsVisibleProperty, new Binding("ExpiryDateIsProvided"));
            expiryDateTextField.SetBinding(Picker.SelectedTextProperty, new Binding("Card.ExpiredDate", converter: new DateTimeConverter { Date = true, IsShortFormat = true }));
            expiryDateTextField.Text = Translate("ACCOUNT.EDIT_CARD_PAGE.EXPIRY_DATE");
            mainLayout.Children.Add(expiryDateTextField);

            mainLayout.Children.Add(new HorizontalSeparatorFilled { BackgroundColor = GetResource<Color>("PageBackgroundColor") });

            var billingAddressHeaderLabel = new HeaderLabel { AutomationId = "CardBillingAddressHeaderLabel" };
            billingAddressHeaderLabel.Text = Translate("ACCOUNT.EDIT_CARD_PAGE.BILLING_ADDRESS");
            mainLayout.Children.Add(billingAddressHeaderLabel);

            var descriptionLabel = new Label
            {
                Margin = new Thickness(16d, -10d, 16d, 15d),
                AutomationId = "DescriptionLabel",
                FontSize = GetResource<double>("BodyFontSizeSmall"),
                LineBreakMode = LineBreakMode.WordWrap,
                Style = GetResource<Style>("TextGray"),
                Text = Translate("ACCOUNT.EDIT_CARD_PAGE.BILLING_ADDRESS_DETAILS")
            };
            mainLayout.Children.Add(descriptionLabel);

            mainLayout.Children.Add(new HorizontalSeparatorFilled { BackgroundColor = GetResource<Color>("PageBackgroundColor") });

            useCompanyAddressItem = new UseCompanyAddressItem();
            useCompanyAddressItem.SetBinding(UseCompanyAddressItem.IsUseCompanyAddressToggledProperty, new Binding("UseCompanyAddress"));
            useCompanyAddressItem.SetBinding(UseCompanyAddressItem.CompanyAddressProperty, new Binding("CompanyAddress"));
            mainLayout.Children.Add(useCompanyAddressItem);

            var addNewAddressItem = new AddNewAddressItem();
            addNewAddressItem.SetBinding(AddNewAddressItem.CanChangeCountryProperty, new Binding("CanChangeCountry"));
            addNewAddressItem.SetBinding(AddNewAddressItem.SelectedCountryProperty, new Binding("SelectedCountry"));
            addNewAddressItem.SetBinding(AddNewAddressItem.CountryPickerCommandProperty, new Binding("CountryPickerCommand"));
            addNewAddressItem.SetBinding(AddNewAddressItem.NewAddressComponentProperty, new Binding("NewAddressComponent"));
            addNewAddressItem.SetValue(AddNewAddressItem.HasMandatoryPostCodeProperty, true);
            addNewAddressItem.SetBinding(AddNewAddressItem.IsStatePickerVisibleProperty, new Binding("IsStatePickerVisible"));
            addNewAddressItem.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsUseCompanyAddressToggled", converter: GetResource<IValueConverter>("InverseBoolConverter"), source: useCompanyAddressItem));
            mainLayout.Children.Add(addNewAddressItem);

            var phoneSeparator = new HorizontalSeparatorFilled();
            phoneSeparator.SetValue(HorizontalSeparatorFilled.IsLowerBorderVisibleProperty, true);
            phoneSeparator.BackgroundColor = GetResource<Color>("PageBackgroundColor");
            mainLayout.Children.Add(phoneSeparator);

            var phoneNumberLabel = new HeaderLabel { AutomationId = "PhoneNumberLabel" };
            phoneNumberLabel.Text = Translate("ACCOUNT.EDIT_CARD_PAGE.PHONE_NUMBER");
            mainLayout.Children.Add(phoneNumberLabel);

            phoneTextField = new TelephoneNumberField { AutomationId = "TelephoneNumberField" };
            phoneTextField.SetBinding(TelephoneNumberField.CommandProperty, new Binding("PhoneCountryPickerCommand"));
            phoneTextField.SetBinding(TelephoneNumberField.DialCodeProperty, new Binding("PhoneCountry.DialCode"));
            phoneTextField.SetBinding(TelephoneNumberField.ErrorsProperty, new Binding("Phone.Errors"));
            phoneTextField.SetBinding(TelephoneNumberField.FlagImageSourceProperty, new Binding("PhoneCountry.FlagImageName"));
            phoneTextField.SetValue(TelephoneNumberField.IsBottomBorderVisibleProperty, true);
            phoneTextField.SetBinding(TelephoneNumberField.IsDirtyProperty, new Binding("Phone.IsDirty", BindingMode.TwoWay));
            phoneTextField.SetBinding(TelephoneNumberField.IsValidProperty, new Binding("Phone.IsValid"));
            phoneTextField.SetBinding(TelephoneNumberField.IsPhoneNumberUpdatingProperty, new Binding("IsPhoneNumberUpdating"));
            phoneTextField.SetValue(TelephoneNumberField.IsValidationEnabledProperty, true);
            phoneTextField.SetBinding(TelephoneNumberField.PhoneNumberProperty, new Binding("Phone.Value", BindingMode.TwoWay));
            phoneTextField.SetBinding(TelephoneNumberField.ValidateNumberCommandProperty, new Binding("ValidatePhoneNumberCommand"));

            var invalidPhoneTrigger = new MultiTrigger(typeof(TelephoneNumberField));
            invalidPhoneTrigger.Conditions.Add(new PropertyCondition { Property = TelephoneNumberField.IsValidProperty, Value = false });
            invalidPhoneTrigger.Conditions.Add(new PropertyCondition { Property = TelephoneNumberField.IsDirtyProperty, Value = true });
            invalidPhoneTrigger.Setters.Add(new Setter { Property = TelephoneNumberField.IsBottomBorderVisibleProperty, Value = true });
            phoneTextField.Triggers.Add(invalidPhoneTrigger);
            mainLayout.Children.Add(phoneTextField);

            var buttonContainer = new ContentView { BackgroundColor = GetResource<Color>("LightBackgroundColor") };
            var nextButton = new Button
            {
                Margin = new Thickness(16d, 30d),
                AutomationId = "NextButton"
            };
            nextButton.SetBinding(Button.CommandProperty, new Binding("UpdateCommand"));
            nextButton.Style = GetResource<Style>("PrimaryButton");
            nextButton.SetBinding(Button.TextProperty, new Binding("UpdateButtonText"));
            buttonContainer.Content = nextButton;
            mainLayout.Children.Add(buttonContainer);

            scrollView.Content = mainLayout;
            Content = scrollView;
        }

        private static string Translate(string key, bool isUppercase = false)
        {
            var extension = new StaticTranslateExtension { Key = key, IsUppercase = isUppercase };
            return (string)((IMarkupExtension)extension).ProvideValue(null);
        }

        private static T GetResource<T>(string key)
        {
            // A missing key leaves value null, so the cast gives null for reference types such as
            // Style and throws for value types such as Color.
            Application.Current.Resources.TryGetValue(key, out var value);
            return (T)value;
        }
        #endregion
    }
}
