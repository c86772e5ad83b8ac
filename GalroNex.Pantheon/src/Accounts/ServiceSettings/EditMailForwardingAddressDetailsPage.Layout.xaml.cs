/*
 * Builds the mail forwarding address edit page in code, binding its pickers, address fields and
 * update button to view-model paths and commands. InitializeComponent first defers to runtime XAML
 * loading when the resource loader or a XAML file provider can supply markup, and returns early.
 * Otherwise it builds the controls directly, using Translate for localized text and GetResource
 * for application colors and styles.
 */
using System.Reflection;
using System.Runtime.CompilerServices;
using GalroNex.Pantheon.Common.Components;
using GalroNex.Pantheon.Common.MarkupExtensions;
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.ViewModels.Accounts.ServiceSettings;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;
using Picker = GalroNex.Pantheon.Common.Components.Picker;

#pragma warning disable 108
// ReSharper disable RedundantExtendsListEntry
// ReSharper disable PartialTypeWithSinglePart
namespace GalroNex.Pantheon.Accounts.ServiceSettings
{
    using Application = Xamarin.Forms.Application;

    public partial class EditMailForwardingAddressDetailsPage : BaseContentPage<EditMailForwardingAddressDetailsPageViewModel>
    {
        private EditMailForwardingAddressDetailsPage root;

        /// <summary>
        /// Loads the page's markup from the XAML the resource loader or file provider supplies.
        /// </summary>
        private void __InitComponentRuntime() => this.LoadFromXaml(typeof(EditMailForwardingAddressDetailsPage));

        private void InitializeComponent()
        {
            if (ResourceLoader.IsEnabled)
            {
                var __resourceLoadingQuery = new ResourceLoader.ResourceLoadingQuery {AssemblyName = typeof(EditMailForwardingAddressDetailsPage).GetTypeInfo().Assembly.GetName(), ResourcePath = "Accounts/ServiceSettings/EditMailForwardingAddressDetailsPage.xaml", Instance = this};
                if (ResourceLoader.CanProvideContentFor(__resourceLoadingQuery))
                {
                    __InitComponentRuntime();
                    return;
                }
            }
            if (Xamarin.Forms.Xaml.Internals.XamlLoader.XamlFileProvider != null && Xamarin.Forms.Xaml.Internals.XamlLoader.XamlFileProvider(GetType()) != null)
            {
                __InitComponentRuntime();
                return;
            }

            root = this;
            Title = Translate("ACCOUNT.MAIL_FORWADING_ADDRESS.EDIT_YOUR_DETAILS", isUppercase: true);
            AutomationId = "EditMailForwardingAddressDetailsPage";

            var scrollView = new ScrollView();
            var stackLayout = new StackLayout { Spacing = 0d };

            var contactPicker = new Picker { AutomationId = "ContactPicker" };
            contactPicker.SetBinding(Picker.CommandProperty, "SelectContactCommand");
            contactPicker.SetValue(Picker.IsTopBorderVisibleProperty, false);
            contactPicker.SetBinding(Picker.SelectedTextProperty, "SelectedContactLabel");
            contactPicker.Text = Translate("ACCOUNT.MAIL_FORWADING_ADDRESS.CONTACT", "{0}*");
            stackLayout.Children.Add(contactPicker);

            var addressTypePicker = new Picker { AutomationId = "AddressTypePicker" };
            addressTypePicker.SetBinding(Picker.CommandProperty, "SelectAddressTypeCommand");
            addressTypePicker.SetValue(Picker.IsTopBorderVisibleProperty, false);
            addressTypePicker.SetBinding(Picker.SelectedTextProperty, "SelectedAddressTypeLabel");
            addressTypePicker.Text = Translate("ACCOUNT.MAIL_FORWADING_ADDRESS.ADDRESS_TYPE_LABEL", "{0}*");
            stackLayout.Children.Add(addressTypePicker);

            var headerLabel = new HeaderLabel { AutomationId = "MailForwardingAddressHeaderLabel" };
            headerLabel.Text = Translate("ACCOUNT.MAIL_FORWADING_ADDRESS.TITLE");
            stackLayout.Children.Add(headerLabel);

            var countryPicker = new CountryPicker { AutomationId = "CountryPicker" };
            countryPicker.SetBinding(CountryPicker.CommandProperty, "SelectCountryCommand");
            countryPicker.SetBinding(VisualElement.IsEnabledProperty, "CanChangeCountry");
            countryPicker.SetBinding(CountryPicker.SelectedItemImageProperty, "SelectedCountry.FlagImageName");
            countryPicker.SetBinding(CountryPicker.SelectedTextProperty, "SelectedCountry.Name");
            countryPicker.Text = Translate("ACCOUNT.MAIL_FORWADING_ADDRESS.COUNTRY_REGION", "{0}*");
            stackLayout.Children.Add(countryPicker);

            var feeWarningView = new ContentView { AutomationId = "FeeWarningView" };
            feeWarningView.BackgroundColor = (Color)GetResource("LightGrayBackgroundColor");
            var feeWarningLabel = new Label
            {
                Margin = new Thickness(16d, 10d),
                AutomationId = "FeeWarningLabel",
                FontSize = 14d
            };
            feeWarningLabel.Style = (Style)GetResource("BodyTextBlack");
            feeWarningLabel.Text = Translate("ACCOUNT.MAIL_FORWADING_ADDRESS.FEE_WARNING");
            feeWarningView.Content = feeWarningLabel;
            stackLayout.Children.Add(feeWarningView);

            var addressLine1TextField = new TextField { AutomationId = "AddressLine1TextField" };
            addressLine1TextField.SetBinding(BaseTextField.ErrorsProperty, "BillingAddressManager.BillingAddressLine1.Errors");
            addressLine1TextField.SetValue(BaseTextField.IsBottomBorderVisibleProperty, false);
            addressLine1TextField.SetBinding(BaseTextField.IsDirtyProperty, "BillingAddressManager.BillingAddressLine1.IsDirty");
            addressLine1TextField.SetBinding(BaseTextField.IsValidProperty, "BillingAddressManager.BillingAddressLine1.IsValid");
            addressLine1TextField.SetValue(BaseTextField.IsValidationEnabledProperty, true);
            addressLine1TextField.SetValue(TextField.MaxLengthProperty, 50);
            addressLine1TextField.Placeholder = Translate("ACCOUNT.MAIL_FORWADING_ADDRESS.ADDRESS_LINE_1", "{0}*");
            addressLine1TextField.SetBinding(BaseTextField.TextProperty, "BillingAddressManager.BillingAddressLine1.Value");
            stackLayout.Children.Add(addressLine1TextField);

            var addressLine2TextField = new TextField { AutomationId = "AddressLine2TextField" };
            addressLine2TextField.SetValue(TextField.MaxLengthProperty, 50);
            addressLine2TextField.Placeholder = Translate("ACCOUNT.MAIL_FORWADING_ADDRESS.ADDRESS_LINE_2");
            addressLine2TextField.SetBinding(BaseTextField.TextProperty, "BillingAddressManager.BillingAddressLine2");
            stackLayout.Children.Add(addressLine2TextField);

            var addressLine3TextField = new TextField { AutomationId = "AddressLine3TextField" };
            addressLine3TextField.SetValue(BaseTextField.IsBottomBorderVisibleProperty, false);
            addressLine3TextField.SetValue(BaseTextField.IsTopBorderVisibleProperty, false);
            addressLine3TextField.SetValue(TextField.MaxLengthProperty, 50);
            addressLine3TextField.Placeholder = Translate("ACCOUNT.MAIL_FORWADING_ADDRESS.ADDRESS_LINE_3");
            addressLine3TextField.SetBinding(BaseTextField.TextProperty, "BillingAddressManager.BillingAddressLine3");
            stackLayout.Children.Add(addressLine3TextField);

            var cityTextField = new TextField { AutomationId = "CityTextField" };
            cityTextField.SetBinding(BaseTextField.ErrorsProperty, "BillingAddressManager.City.Errors");
            cityTextField.SetValue(BaseTextField.IsBottomBorderVisibleProperty, false);
            cityTextField.SetBinding(BaseTextField.IsDirtyProperty, "BillingAddressManager.City.IsDirty");
            cityTextField.SetBinding(BaseTextField.IsValidProperty, "BillingAddressManager.City.IsValid");
            cityTextField.SetValue(BaseTextField.IsValidationEnabledProperty, true);
            cityTextField.SetValue(TextField.MaxLengthProperty, 40);
            cityTextField.Placeholder = Translate("ACCOUNT.MAIL_FORWADING_ADDRESS.CITY", "{0}*");
            cityTextField.SetBinding(BaseTextField.TextProperty, "BillingAddressManager.City.Value");
            stackLayout.Children.Add(cityTextField);

            var statePicker = new Picker { AutomationId = "StatePicker" };
            statePicker.SetBinding(Picker.CommandProperty, "SelectStateCommand");
            statePicker.SetValue(Picker.IsBottomBorderVisibleProperty, false);
            statePicker.SetBinding(VisualElement.IsVisibleProperty, "StateManager.IsStatePickerVisible");
            statePicker.SetBinding(Picker.SelectedTextProperty, "StateManager.County.StateName");
            statePicker.SetBinding(Picker.TextProperty, "StateManager.StatePickerLabelTranslation");
            stackLayout.Children.Add(statePicker);

            var postcodeTextField = new TextField { AutomationId = "PostcodeTextField" };
            postcodeTextField.SetBinding(BaseTextField.ErrorsProperty, "BillingAddressManager.Postcode.Errors");
            postcodeTextField.SetBinding(BaseTextField.IsDirtyProperty, "BillingAddressManager.Postcode.IsDirty");
            postcodeTextField.SetBinding(BaseTextField.IsValidProperty, "BillingAddressManager.Postcode.IsValid");
            postcodeTextField.SetValue(BaseTextField.IsValidationEnabledProperty, true);
            postcodeTextField.SetValue(TextField.MaxLengthProperty, 12);
            postcodeTextField.Placeholder = Translate("ACCOUNT.MAIL_FORWADING_ADDRESS.POSTCODE");
            postcodeTextField.SetBinding(BaseTextField.TextProperty, "BillingAddressManager.Postcode.Value");

            var postcodeMandatoryTrigger = new DataTrigger(typeof(TextField))
            {
                Binding = new Binding("SelectedCountry.Options.IsPostCodeMandatory"),
                Value = "True"
            };
            postcodeMandatoryTrigger.Setters.Add(new Setter
            {
                Property = BaseTextField.PlaceholderProperty,
                Value = Translate("ACCOUNT.MAIL_FORWADING_ADDRESS.POSTCODE", "{0}*")
            });
            postcodeMandatoryTrigger.Setters.Add(new Setter
            {
                Property = BaseTextField.IsValidProperty,
                Value = new Binding("BillingAddressManager.Postcode.IsValid")
            });
            postcodeTextField.Triggers.Add(postcodeMandatoryTrigger);

            var postcodeOptionalTrigger = new DataTrigger(typeof(TextField))
            {
                Binding = new Binding("SelectedCountry.Options.IsPostCodeMandatory"),
                Value = "False"
            };
            postcodeOptionalTrigger.Setters.Add(new Setter
            {
                Property = BaseTextField.IsValidProperty,
                Value = true
            });
            postcodeTextField.Triggers.Add(postcodeOptionalTrigger);
            stackLayout.Children.Add(postcodeTextField);

            var separator = new HorizontalSeparatorFilled();
            separator.SetValue(HorizontalSeparatorFilled.IsUpperBorderVisibleProperty, false);
            separator.SetValue(HorizontalSeparatorFilled.SeparatorHeightProperty, -1);
            separator.SetValue(HorizontalSeparatorFilled.SeparatorVerticalOptionsProperty, LayoutOptions.FillAndExpand);
            stackLayout.Children.Add(separator);

            var updateButton = new Button
            {
                Margin = new Thickness(16d, 24d),
                AutomationId = "UpdateButton"
            };
            updateButton.SetBinding(Button.CommandProperty, "UpdateCommand");
            updateButton.SetBinding(VisualElement.IsEnabledProperty, "CanExecuteUpdateCommand");
            updateButton.Style = (Style)GetResource("PrimaryButton");
            updateButton.Text = Translate("ACCOUNT.MAIL_FORWADING_ADDRESS.UPDATE_BUTTON", isUppercase: true);
            stackLayout.Children.Add(updateButton);

            scrollView.Content = stackLayout;
            Content = scrollView;
        }

        /// <summary>
        /// A stringFormat of "{0}*" appends an asterisk to the translated text, so a translated
        /// "City" label would read "City*".
        /// </summary>
        private static string Translate(string key, string stringFormat = null, bool isUppercase = false)
        {
            var extension = new StaticTranslateExtension { Key = key, IsUppercase = isUppercase };
            // When no stringFormat is given, the extension keeps its own default format.
            if (stringFormat != null)
            {
                extension.StringFormat = stringFormat;
            }
            return (string)((IMarkupExtension)extension).ProvideValue(null);
        }

        private static object GetResource(string key)
        {
            // Needs Application.Current to be set, and the dictionary indexer throws if the key is
            // missing.
            return Application.Current.Resources[key];
        }
    }
}
#pragma warning restore 108
