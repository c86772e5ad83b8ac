/*
 * Builds the billing address page's view in code. It lays out a header with a step indicator and a
 * title, a separator line, and a scrolling form with the agreement options, a company address
 * switch, a country picker, and address and phone fields. All content binds to view model paths.
 */
using System.Collections.Generic;
using FFImageLoading.Forms;
using GalroNex.Pantheon.Accounts.Components;
using GalroNex.Pantheon.Common.Components;
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Common.ViewModels;
using GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Accounts.BillingAndPayments
{
    using Application = Xamarin.Forms.Application;

    public sealed partial class AddCardBillingAddressPage : BaseContentPage<AddCardBillingAddressPageViewModel>
    {
        private void InitializeComponent()
        {
            var validableNullableBoolToBoolConverter = new ValidableNullableBoolToBoolConverter();

            SetBinding(TitleProperty, "PageTitle");
            ControlTemplate = FindResource<ControlTemplate>("PantheonContentPage");

            var rootGrid = new Grid
            {
                RowDefinitions =
                {
                    new RowDefinition { Height = 100 },
                    new RowDefinition { Height = 1 },
                    new RowDefinition { Height = GridLength.Star },
                    new RowDefinition { Height = GridLength.Auto }
                },
                ColumnDefinitions = { new ColumnDefinition { Width = GridLength.Star } }
            };

            var headerGrid = new Grid
            {
                RowDefinitions =
                {
                    new RowDefinition { Height = 45 },
                    new RowDefinition { Height = 50 }
                },
                ColumnDefinitions = { new ColumnDefinition { Width = GridLength.Star } }
            };
            Grid.SetRow(headerGrid, 0);

            var stepHeader = new StepHeader { StyleClass = new List<string> { "Registration" } };
            Grid.SetRow(stepHeader, 0);
            stepHeader.SetBinding(StepHeader.CurrentProperty, "PaymentManager.CurrentStep");
            stepHeader.SetBinding(StepHeader.TotalProperty, "PaymentManager.TotalSteps");
            stepHeader.SetBinding(IsVisibleProperty, new Binding("BindingContext.IsRegistrationJourney", source: this));
            headerGrid.Children.Add(stepHeader);

            var headerLabel = new Label
            {
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalTextAlignment = TextAlignment.Center,
                Style = FindResource<Style>("BillingAddress_Title")
            };
            Grid.SetRow(headerLabel, 1);
            headerLabel.SetBinding(Label.TextProperty, "PageHeader");
            headerGrid.Children.Add(headerLabel);

            rootGrid.Children.Add(headerGrid);

            var line = new BoxView { Style = FindResource<Style>("PantheonLine") };
            Grid.SetRow(line, 1);
            rootGrid.Children.Add(line);

            var scrollView = new ScrollView { Padding = new Thickness(40, 0) };
            Grid.SetRow(scrollView, 2);

            var stackLayout = new StackLayout { VerticalOptions = LayoutOptions.Center };

            var subtitleLabel = new Label { Style = FindResource<Style>("AddCardBillingAddressPage_SubtitleLabel") };
            subtitleLabel.SetBinding(Label.TextProperty, "PageSubtitle");
            subtitleLabel.SetBinding(IsVisibleProperty, "PageSubtitleShown");
            stackLayout.Children.Add(subtitleLabel);

            var agreementGrid = new Grid
            {
                RowDefinitions =
                {
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto }
                },
                ColumnDefinitions = { new ColumnDefinition { Width = GridLength.Star } },
                Padding = new Thickness(0, 0, 0, 10)
            };

            var primaryCardDescription = new BillingAndPaymentsPrimaryCardDescriptionView();
            primaryCardDescription.SetBinding(IsVisibleProperty, new Binding("PaymentManager.ShowCanChangePrimary", converter: FindResource<IValueConverter>("InvertedBoolConverter")));
            agreementGrid.Children.Add(primaryCardDescription);

            RadioButtonsGrid = new PaymentDefaultAgreementView();
            Grid.SetRow(RadioButtonsGrid, 1);
            RadioButtonsGrid.SetBinding(PaymentDefaultAgreementView.HasPrimaryAccountProperty, new Binding("PaymentManager.IsPrimary", converter: validableNullableBoolToBoolConverter));
            RadioButtonsGrid.SetBinding(IsVisibleProperty, "PaymentManager.CanChangeIsPrimary");
            RadioButtonsGrid.SetBinding(PaymentDefaultAgreementView.HasAgreedToFeesProperty, "PaymentManager.IsDefaultPaymentMethod");
            RadioButtonsGrid.SetBinding(PaymentDefaultAgreementView.IsPrimaryChangedProperty, new Binding("BindingContext.PaymentManager.IsPrimaryChanged", source: this));
            RadioButtonsGrid.SetBinding(PaymentDefaultAgreementView.IsAgreementChangedProperty, new Binding("BindingContext.PaymentManager.IsAgreementChanged", source: this));
            agreementGrid.Children.Add(RadioButtonsGrid);

            stackLayout.Children.Add(agreementGrid);

            useCompanyAddressItem = new UseCompanyAddressItem();
            useCompanyAddressItem.SetBinding(IsVisibleProperty, "PaymentManager.IsCompanySetup");
            useCompanyAddressItem.SetBinding(UseCompanyAddressItem.AddressProperty, "CompanyAddress");
            useCompanyAddressItem.SetBinding(UseCompanyAddressItem.CheckedProperty, "UseCompanyAddress");
            stackLayout.Children.Add(useCompanyAddressItem);

            var companyAddressGrid = new Grid
            {
                RowDefinitions = { new RowDefinition { Height = GridLength.Star } },
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = GridLength.Auto },
                    new ColumnDefinition { Width = GridLength.Star }
                },
                Padding = new Thickness(60, 0)
            };
            companyAddressGrid.SetBinding(IsVisibleProperty, "ShowAddressInputs");

            var companyAddressLabel = new Label
            {
                Text = "I would like to pay using my account address",
                VerticalOptions = LayoutOptions.Center,
                Style = FindResource<Style>("AddCardBillingAddressPage_SubtitleLabel"),
                LineBreakMode = Device.RuntimePlatform == Device.iOS ? LineBreakMode.WordWrap : LineBreakMode.NoWrap
            };
            Grid.SetRow(companyAddressLabel, 0);
            Grid.SetColumn(companyAddressLabel, 0);
            companyAddressGrid.Children.Add(companyAddressLabel);

            var companyAddressSwitch = new Switch
            {
                HorizontalOptions = LayoutOptions.End,
                VerticalOptions = LayoutOptions.Center
            };
            Grid.SetRow(companyAddressSwitch, 0);
            Grid.SetColumn(companyAddressSwitch, 1);
            companyAddressSwitch.SetBinding(Switch.IsToggledProperty, "UseCompanyAddress");
            companyAddressSwitch.SetBinding(IsVisibleProperty, "PaymentManager.IsCompanySetup");
            companyAddressGrid.Children.Add(companyAddressSwitch);

            stackLayout.Children.Add(companyAddressGrid);

            var countryGrid = new Grid();
            countryGrid.SetBinding(IsVisibleProperty, "IsRegistrationJourney");

            var countryContentGrid = new Grid
            {
                RowDefinitions = { new RowDefinition { Height = 45 } },
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = 40 },
                    new ColumnDefinition { Width = GridLength.Auto },
                    new ColumnDefinition { Width = GridLength.Star },
                    new ColumnDefinition { Width = 40 }
                }
            };

            var countryFlag = new CachedImage { Style = FindResource<Style>("AddressCountryFlag") };
            Grid.SetColumn(countryFlag, 1);
            countryFlag.SetBinding(CachedImage.SourceProperty, "SelectedCountry.FlagImageName");
            countryContentGrid.Children.Add(countryFlag);

            var countryLabel = new Label { Style = FindResource<Style>("AddressCountryLabel") };
            Grid.SetColumn(countryLabel, 2);
            countryLabel.SetBinding(Label.TextProperty, "SelectedCountry.Name");
            countryContentGrid.Children.Add(countryLabel);

            var countryPicker = new BasePickerSelection
            {
                Content = new Frame
                {
                    CornerRadius = 8,
                    Content = countryContentGrid
                }
            };
            countryPicker.SetBinding(BasePickerSelection.CommandProperty, "CountryPickerCommand");
            countryPicker.SetBinding(IsEnabledProperty, "CanChangeCountry");
            countryGrid.Children.Add(countryPicker);

            stackLayout.Children.Add(countryGrid);

            address1TextField = CreateAddressTextField("Address", "Building name or number, and street", "BillingAddressLine1");
            address1TextField.AutoComplete = AutoCompleteType.AddressLine1;
            stackLayout.Children.Add(address1TextField);

            address2TextField = CreateAddressTextField("Address Line 2", string.Empty, "BillingAddressLine2");
            address2TextField.AutoComplete = AutoCompleteType.AddressLine2;
            stackLayout.Children.Add(address2TextField);

            address3TextField = CreateAddressTextField("Address Line 3", string.Empty, "BillingAddressLine3");
            stackLayout.Children.Add(address3TextField);

            cityTextField = CreateAddressTextField("Town/City", string.Empty, "BillingAddressTown");
            cityTextField.AutoComplete = AutoCompleteType.AddressLocality;
            stackLayout.Children.Add(cityTextField);

            postcodeTextField = CreateAddressTextField("Postcode", string.Empty, "BillingAddressPostcode");
            postcodeTextField.AutoComplete = AutoCompleteType.PostalCode;
            stackLayout.Children.Add(postcodeTextField);

            phoneTextField = new TelephoneNumberField
            {
                ValueControlTemplate = FindResource<ControlTemplate>("RoundedValueTemplate"),
                Header = "Mobile Number",
                Placeholder = "XXXXXX XXXXXX"
            };
            phoneTextField.SetBinding(TelephoneNumberField.ErrorsProperty, "BillingAddressManager.BillingAddressTelephoneNumber.Errors");
            phoneTextField.SetBinding(TelephoneNumberField.NumberProperty, "BillingAddressManager.BillingAddressTelephoneNumber.Value");
            stackLayout.Children.Add(phoneTextField);

            scrollView.Content = stackLayout;
            rootGrid.Children.Add(scrollView);

            Content = rootGrid;
        }

        private TextField CreateAddressTextField(string header, string placeholder, string fieldName)
        {
            var textField = new TextField
            {
                ValueControlTemplate = FindResource<ControlTemplate>("RoundedValueTemplate"),
                Header = header,
                Keyboard = Keyboard.Default,
                Placeholder = placeholder
            };
            // fieldName picks a property under BillingAddressManager. For example,
            // "BillingAddressPostcode" binds to
            // BillingAddressManager.BillingAddressPostcode.Errors and .Value.
            textField.SetBinding(TextField.ErrorsProperty, "BillingAddressManager." + fieldName + ".Errors");
            textField.SetBinding(TextField.TextProperty, "BillingAddressManager." + fieldName + ".Value");
            // The source is the page itself, so the path goes through BindingContext. Each field
            // is disabled while UseCompanyAddress is true.
            textField.SetBinding(IsEnabledProperty, new Binding("BindingContext.UseCompanyAddress", converter: FindResource<IValueConverter>("InvertedBoolConverter"), source: this));
            return textField;
        }

        private T FindResource<T>(string key)
        {
            // Page resources win over application resources with the same key. A value of the
            // wrong type falls through to the application lookup.
            if (Resources != null && Resources.TryGetValue(key, out var value) && value is T pageResource)
            {
                return pageResource;
            }

            if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out value) && value is T appResource)
            {
                return appResource;
            }

            // When neither dictionary holds a matching value, this returns default, which is null
            // for styles and templates.
            return default;
        }
    }
}
