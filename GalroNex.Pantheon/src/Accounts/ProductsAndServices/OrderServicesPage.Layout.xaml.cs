/*
 * Builds the order-services page in code. A description and title sit above a list of service
 * groups bound to ServiceGroups, then an expandable details form whose fields bind to validated
 * view-model properties, then a footer whose button runs NextCommand.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using GalroNex.Pantheon.Common.Components;
using GalroNex.Pantheon.Common.MarkupExtensions;
using GalroNex.Pantheon.Core.ViewModels.Accounts.ProductsAndServices;
using GalroNex.Pantheon.Models.Models.Accounts.ProductsAndServices;

namespace GalroNex.Pantheon.Accounts.ProductsAndServices
{
    using Application = Xamarin.Forms.Application;

    public partial class OrderServicesPage : GalroNex.Pantheon.Common.Pages.BaseContentPage<OrderServicesViewModel>
    {
        private OrderServicesPage orderServices;
        /// <summary>
        /// Two-way bound to the yourDetails group's IsExpanded, so the header template and the
        /// group share one expanded state.
        /// </summary>
        private ExpandableLayout yourDetailsExpandable;

        public OrderServicesPage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Resources are set before the title and controls, so the expandable header can resolve
        /// its template.
        /// </summary>
        private void InitializeComponent()
        {
            orderServices = this;

            var yourDetails = new OrderServicesGroup
            {
                GroupTitle = Translate(new StaticTranslateExtension { Key = "ACCOUNT.WORKSPACES_AND_SERVICES.ORDER_SERVICES_PAGE.YOUR_DETAILS" }),
                IconCode = "\uE991"
            };
            var expandableHeader = new ControlTemplate(LoadExpandableHeaderTemplate);
            Resources = new ResourceDictionary
            {
                { "yourDetails", yourDetails },
                { "ExpandableHeader", expandableHeader }
            };

            Title = Translate(new StaticTranslateExtension
            {
                IsUppercase = true,
                Key = "ACCOUNT.WORKSPACES_AND_SERVICES.ORDER_SERVICES_PAGE.TITLE"
            });

            var mainLayout = new StackLayout { Spacing = 0 };

            var descriptionLabel = new Label
            {
                Margin = new Thickness(16, 24),
                AutomationId = "CountrySelectionTitle",
                Style = FindResource<Style>("PickerSelectedLabel"),
                Text = Translate(new StaticTranslateExtension { Key = "ACCOUNT.WORKSPACES_AND_SERVICES.ORDER_SERVICES_PAGE.DESCRIPTION" })
            };
            mainLayout.Children.Add(descriptionLabel);
            mainLayout.Children.Add(new HorizontalSeparator());

            var titleLabel = new Label
            {
                Margin = new Thickness(16, 24),
                AutomationId = "BenefitsDescriptionTitle",
                Style = FindResource<Style>("Headline2Bold"),
                Text = Translate(new StaticTranslateExtension { Key = "ACCOUNT.WORKSPACES_AND_SERVICES.ORDER_SERVICES_PAGE.TITLE" })
            };
            mainLayout.Children.Add(titleLabel);
            mainLayout.Children.Add(new HorizontalSeparator());

            var serviceGroupsLayout = new StackLayout { Spacing = 0 };
            serviceGroupsLayout.SetBinding(BindableLayout.ItemsSourceProperty, "ServiceGroups");
            BindableLayout.SetItemTemplate(serviceGroupsLayout, CreateOrderServicesGroupTemplate());
            mainLayout.Children.Add(serviceGroupsLayout);

            yourDetailsExpandable = new ExpandableLayout();
            yourDetailsExpandable.SetBinding(ExpandableLayout.IsExpandedProperty, new Binding("IsExpanded", BindingMode.TwoWay, source: yourDetails));
            yourDetailsExpandable.ExpandableParentView = new ContentView
            {
                BindingContext = yourDetails,
                ControlTemplate = expandableHeader
            };

            var detailsLayout = new StackLayout { Spacing = 0 };

            var firstNameField = new TextField
            {
                AutomationId = "FirstNameTextField",
                IsBottomBorderVisible = false,
                IsTopBorderVisible = false,
                IsValidationEnabled = true,
                MaxLength = 40,
                Placeholder = Translate(new StaticTranslateExtension
                {
                    StringFormat = "{0}*",
                    Key = "ACCOUNT.WORKSPACES_AND_SERVICES.ORDER_SERVICES_PAGE.FIRST_NAME"
                })
            };
            firstNameField.SetBinding(BaseTextField.ErrorsProperty, "FirstName.Errors");
            firstNameField.SetBinding(BaseTextField.IsDirtyProperty, "FirstName.IsDirty");
            firstNameField.SetBinding(BaseTextField.IsValidProperty, "FirstName.IsValid");
            firstNameField.SetBinding(BaseTextField.TextProperty, "FirstName.Value");
            detailsLayout.Children.Add(firstNameField);

            var surnameField = new TextField
            {
                AutomationId = "SurnameTextField",
                IsBottomBorderVisible = false,
                IsValidationEnabled = true,
                MaxLength = 40,
                Placeholder = Translate(new StaticTranslateExtension
                {
                    StringFormat = "{0}*",
                    Key = "ACCOUNT.WORKSPACES_AND_SERVICES.ORDER_SERVICES_PAGE.SURNAME"
                })
            };
            surnameField.SetBinding(BaseTextField.ErrorsProperty, "LastName.Errors");
            surnameField.SetBinding(BaseTextField.IsDirtyProperty, "LastName.IsDirty");
            surnameField.SetBinding(BaseTextField.IsValidProperty, "LastName.IsValid");
            surnameField.SetBinding(BaseTextField.TextProperty, "LastName.Value");
            detailsLayout.Children.Add(surnameField);

            var companyNameField = new TextField
            {
                AutomationId = "CompanyNameTextField",
                IsBottomBorderVisible = false,
                IsValidationEnabled = true,
                MaxLength = 60,
                Placeholder = Translate(new StaticTranslateExtension
                {
                    StringFormat = "{0}*",
                    Key = "ACCOUNT.WORKSPACES_AND_SERVICES.ORDER_SERVICES_PAGE.COMPANY_NAME"
                }),
                ReturnType = ReturnType.Done
            };
            companyNameField.SetBinding(BaseTextField.ErrorsProperty, "CompanyName.Errors");
            companyNameField.SetBinding(BaseTextField.IsDirtyProperty, "CompanyName.IsDirty");
            companyNameField.SetBinding(BaseTextField.IsValidProperty, "CompanyName.IsValid");
            companyNameField.SetBinding(BaseTextField.TextProperty, "CompanyName.Value");
            detailsLayout.Children.Add(companyNameField);

            var companyAccountField = new TextField
            {
                AutomationId = "CompanyAccountTextField",
                IsBottomBorderVisible = false,
                IsValidationEnabled = true,
                Keyboard = Keyboard.Numeric,
                MaxLength = 9,
                Placeholder = Translate(new StaticTranslateExtension
                {
                    StringFormat = "{0}*",
                    Key = "ACCOUNT.WORKSPACES_AND_SERVICES.ORDER_SERVICES_PAGE.COMPANY_ACCOUNT"
                }),
                ReturnType = ReturnType.Done
            };
            companyAccountField.SetBinding(BaseTextField.ErrorsProperty, "CompanyAccount.Errors");
            companyAccountField.SetBinding(BaseTextField.IsDirtyProperty, "CompanyAccount.IsDirty");
            companyAccountField.SetBinding(BaseTextField.IsValidProperty, "CompanyAccount.IsValid");
            companyAccountField.SetBinding(BaseTextField.TextProperty, "CompanyAccount.Value");
            detailsLayout.Children.Add(companyAccountField);

            var emailField = new TextField
            {
                AutomationId = "EmailTextField",
                IsValidationEnabled = true,
                Keyboard = Keyboard.Email,
                MaxLength = 128,
                Placeholder = Translate(new StaticTranslateExtension
                {
                    StringFormat = "{0}*",
                    Key = "ACCOUNT.WORKSPACES_AND_SERVICES.ORDER_SERVICES_PAGE.EMAIL"
                })
            };
            emailField.SetBinding(BaseTextField.ErrorsProperty, "Email.Errors");
            emailField.SetBinding(BaseTextField.IsDirtyProperty, "Email.IsDirty");
            emailField.SetBinding(BaseTextField.IsValidProperty, "Email.IsValid");
            emailField.SetBinding(BaseTextField.TextProperty, "Email.Value");
            detailsLayout.Children.Add(emailField);

            var phoneNumberHeader = new HeaderLabel
            {
                AutomationId = "PhoneNumberHeader",
                Text = Translate(new StaticTranslateExtension
                {
                    StringFormat = "{0}*",
                    Key = "ACCOUNT.WORKSPACES_AND_SERVICES.ORDER_SERVICES_PAGE.PHONE_NUMBER"
                })
            };
            detailsLayout.Children.Add(phoneNumberHeader);

            var phoneNumberField = new TelephoneNumberField
            {
                AutomationId = "PhoneNumberField",
                IsValidationEnabled = true,
                Placeholder = Translate(new StaticTranslateExtension { Key = "ACCOUNT.WORKSPACES_AND_SERVICES.ORDER_SERVICES_PAGE.PHONE_NUMBER" })
            };
            phoneNumberField.SetBinding(TelephoneNumberField.CommandProperty, "PhonePrimaryPickerCommand");
            phoneNumberField.SetBinding(TelephoneNumberField.DialCodeProperty, "PhoneNumberManager.PhonePrimaryCountry.DialCode");
            phoneNumberField.SetBinding(TelephoneNumberField.ErrorsProperty, "PhoneNumberManager.PhonePrimary.Errors");
            phoneNumberField.SetBinding(TelephoneNumberField.FlagImageSourceProperty, "PhoneNumberManager.PhonePrimaryCountry.FlagImageName");
            phoneNumberField.SetBinding(TelephoneNumberField.IsDirtyProperty, "PhoneNumberManager.PhonePrimary.IsDirty", BindingMode.TwoWay);
            phoneNumberField.SetBinding(TelephoneNumberField.IsPhoneNumberUpdatingProperty, "PhoneNumberManager.IsPhoneNumberUpdating");
            phoneNumberField.SetBinding(TelephoneNumberField.IsValidProperty, "PhoneNumberManager.PhonePrimary.IsValid");
            phoneNumberField.SetBinding(TelephoneNumberField.PhoneNumberProperty, "PhoneNumberManager.PhonePrimary.Value", BindingMode.TwoWay);
            phoneNumberField.SetBinding(TelephoneNumberField.ValidateNumberCommandProperty, "ValidatePrimaryPhoneNumberCommand");
            detailsLayout.Children.Add(phoneNumberField);

            yourDetailsExpandable.ExpandableChildView = detailsLayout;
            mainLayout.Children.Add(yourDetailsExpandable);

            var footerLayout = new StackLayout
            {
                Padding = new Thickness(16),
                BackgroundColor = FindResource<Color>("PageBackgroundColor"),
                Spacing = 0,
                VerticalOptions = LayoutOptions.FillAndExpand
            };

            var numberOfServicesLabel = new Label
            {
                Style = FindResource<Style>("SmallTextGray"),
                Text = Translate(new StaticTranslateExtension { Key = "ACCOUNT.WORKSPACES_AND_SERVICES.ORDER_SERVICES_PAGE.NUMBER_OF_SERVICES" })
            };
            footerLayout.Children.Add(numberOfServicesLabel);

            var serviceSelectedLabel = new Label
            {
                Margin = new Thickness(0, 4, 0, 0),
                Style = FindResource<Style>("Headline2Bold")
            };
            serviceSelectedLabel.SetBinding(Label.TextProperty, "ServiceSelectedMessage");
            footerLayout.Children.Add(serviceSelectedLabel);

            var fillDetailsLabel = new Label
            {
                Margin = new Thickness(0, 16, 0, 0),
                Style = FindResource<Style>("SmallTextGray"),
                Text = Translate(new StaticTranslateExtension { Key = "ACCOUNT.WORKSPACES_AND_SERVICES.ORDER_SERVICES_PAGE.FILL_YOUR_DETAILS" })
            };
            footerLayout.Children.Add(fillDetailsLabel);

            var saveButton = new Button
            {
                Margin = new Thickness(0, 16),
                AutomationId = "SaveButton",
                Style = FindResource<Style>("PrimaryButton"),
                Text = Translate(new StaticTranslateExtension
                {
                    IsUppercase = true,
                    Key = "ACCOUNT.WORKSPACES_AND_SERVICES.ORDER_SERVICES_PAGE.ENQUIRE"
                })
            };
            saveButton.SetBinding(Button.CommandProperty, "NextCommand");
            saveButton.SetBinding(VisualElement.IsEnabledProperty, "CanExecuteDoneCommand");
            footerLayout.Children.Add(saveButton);

            mainLayout.Children.Add(footerLayout);

            Content = new ScrollView { Content = mainLayout };
        }

        private object LoadExpandableHeaderTemplate()
        {
            // The header loader resolves its static resources from this page outward.
            return new GroupHeaderTemplate { parentValues = new object[] { this } }.LoadDataTemplate();
        }

        private static string Translate(StaticTranslateExtension extension)
        {
            // Markup extension evaluated with no service provider.
            return (string)((IMarkupExtension)extension).ProvideValue(null);
        }

        private static T FindResource<T>(string key)
        {
            // A missing key or a value of another type throws rather than returning a default.
            return (T)Application.Current.Resources[key];
        }
    }
}
