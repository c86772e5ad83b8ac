/*
 * Builds the direct debit success popup in code. It sets up page styles and a check-mark badge in
 * the navigation bar, then adds translated texts and a done button. A select-all checkbox and the
 * centre list appear only while HasAdditionalCentres is true.
 */
using GalroNex.Pantheon.Common.Components;
using GalroNex.Pantheon.Common.Converters;
using GalroNex.Pantheon.Common.MarkupExtensions;
using GalroNex.Pantheon.Common.PopupPages;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.DirectDebit;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Accounts.BillingAndPayments.DirectDebit
{
    using Application = Xamarin.Forms.Application;

    public sealed partial class DirectDebitSuccessfulPopup : BaseFullPagePopupPage, IPopupView<DirectDebitSuccessfulPopupViewModel>
    {
        private DirectDebitSuccessfulPopup root;

        private void InitializeComponent()
        {
            var nameScope = NameScope.GetNameScope(this) ?? new NameScope();
            NameScope.SetNameScope(this, nameScope);
            nameScope.RegisterName("root", this);
            if (StyleId == null)
            {
                StyleId = "root";
            }
            root = this;

            var resources = new ResourceDictionary();
            Resources = resources;

            var pickerSelectedGrayLabel = new Style(typeof(Label))
            {
                BasedOn = GetStaticResource<Style>("PickerSelectedLabel")
            };
            pickerSelectedGrayLabel.Setters.Add(new Setter
            {
                Property = Label.TextColorProperty,
                Value = GetStaticResource<object>("GreyishBrownTwo")
            });
            resources.Add("PickerSelectedGrayLabel", pickerSelectedGrayLabel);

            var bodyTextGraySingleLine = new Style(typeof(Label))
            {
                BasedOn = GetStaticResource<Style>("BodyTextGray")
            };
            bodyTextGraySingleLine.Setters.Add(new Setter
            {
                Property = Label.LineHeightProperty,
                Value = 1.0
            });
            resources.Add("BodyTextGraySingleLine", bodyTextGraySingleLine);
            resources.Add("AddressConverter", new AddressConverter());

            BackgroundColor = GetStaticResource<Color>("LightBackgroundColor");
            SetValue(IsNavigationBarContentVisibleProperty, true);

            var checkIconSource = new FontImageSource
            {
                FontFamily = GetStaticResource<string>("PantheonIcons"),
                Glyph = "\uE9DD",
                Color = Color.White
            };
            var checkIcon = new Image
            {
                AutomationId = "CheckIcon",
                HeightRequest = 20.0,
                HorizontalOptions = LayoutOptions.Center,
                WidthRequest = 20.0,
                Source = checkIconSource
            };
            var checkFrame = new Frame
            {
                Padding = new Thickness(0.0),
                BackgroundColor = GetStaticResource<Color>("PrimaryColor"),
                CornerRadius = 18f,
                HasShadow = false,
                HeightRequest = 36.0,
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center,
                WidthRequest = 36.0,
                Content = checkIcon
            };
            SetValue(NavigationBarContentProperty, checkFrame);
            Resources = resources;

            var scrollView = new ScrollView();
            var contentLayout = new StackLayout
            {
                BackgroundColor = GetStaticResource<Color>("PageBackgroundColor"),
                Spacing = 0.0
            };

            var successTitleLabel = new Label
            {
                Padding = new Thickness(16.0, 20.0, 16.0, 10.0),
                AutomationId = "SuccessTitleLabel",
                BackgroundColor = GetStaticResource<Color>("LightBackgroundColor"),
                HorizontalTextAlignment = TextAlignment.Center,
                Style = GetStaticResource<Style>("Headline1Bold"),
                Text = Translate("ACCOUNT.BILLING_AND_PAYMENTS.DIRECT_DEBIT.DIRECT_DEBIT_SUCCESSFUL_PAGE.SUCCESS_TITLE")
            };
            contentLayout.Children.Add(successTitleLabel);

            var successEmailLabel = new Label
            {
                Padding = new Thickness(16.0, 0.0),
                AutomationId = "SuccessEmailLabel",
                BackgroundColor = GetStaticResource<Color>("LightBackgroundColor"),
                Style = GetStaticResource<Style>("TextGray"),
                Text = Translate("ACCOUNT.BILLING_AND_PAYMENTS.DIRECT_DEBIT.DIRECT_DEBIT_SUCCESSFUL_PAGE.SUCCESS_EMAIL_DESCRIPTION")
            };
            contentLayout.Children.Add(successEmailLabel);

            var invoicesPaymentView = new ContentView
            {
                Padding = new Thickness(16.0, 10.0, 16.0, 16.0),
                BackgroundColor = GetStaticResource<Color>("LightBackgroundColor")
            };
            var invoicesPaymentLabel = new Label
            {
                AutomationId = "InvoicesPaymentLabel",
                Style = GetStaticResource<Style>("TextGray"),
                Text = Translate("ACCOUNT.BILLING_AND_PAYMENTS.DIRECT_DEBIT.DIRECT_DEBIT_SUCCESSFUL_PAGE.INVOICES_PAYMENT_DESCRIPTION")
            };
            invoicesPaymentView.Content = invoicesPaymentLabel;
            contentLayout.Children.Add(invoicesPaymentView);

            var upperSeparator = new HorizontalSeparatorFilled();
            upperSeparator.SetBinding(HorizontalSeparatorFilled.IsLowerBorderVisibleProperty, nameof(DirectDebitSuccessfulPopupViewModel.HasAdditionalCentres));
            contentLayout.Children.Add(upperSeparator);

            var additionalCentresLabel = new Label
            {
                Padding = new Thickness(16.0, 10.0, 16.0, 10.0),
                AutomationId = "AdditionalCentresLabel",
                BackgroundColor = GetStaticResource<Color>("LightBackgroundColor")
            };
            additionalCentresLabel.SetBinding(IsVisibleProperty, nameof(DirectDebitSuccessfulPopupViewModel.HasAdditionalCentres));
            additionalCentresLabel.Style = GetStaticResource<Style>("Headline2Bold");
            additionalCentresLabel.Text = Translate("ACCOUNT.BILLING_AND_PAYMENTS.DIRECT_DEBIT.DIRECT_DEBIT_SUCCESSFUL_PAGE.ADDITIONAL_CENTRES_TITLE");
            contentLayout.Children.Add(additionalCentresLabel);

            var additionalCentresDescription = new Label
            {
                Padding = new Thickness(16.0, 0.0, 16.0, 16.0),
                AutomationId = "AdditionalCentresDescription",
                BackgroundColor = GetStaticResource<Color>("LightBackgroundColor")
            };
            additionalCentresDescription.SetBinding(IsVisibleProperty, nameof(DirectDebitSuccessfulPopupViewModel.HasAdditionalCentres));
            additionalCentresDescription.Style = GetStaticResource<Style>("TextGray");
            additionalCentresDescription.Text = Translate("ACCOUNT.BILLING_AND_PAYMENTS.DIRECT_DEBIT.DIRECT_DEBIT_SUCCESSFUL_PAGE.ADDITIONAL_CENTRES_DESCRIPTION");
            contentLayout.Children.Add(additionalCentresDescription);

            var selectAllCheckBox = new CheckboxItem
            {
                AutomationId = "SelectAllCheckBox",
                BackgroundColor = GetStaticResource<Color>("LightBackgroundColor")
            };
            selectAllCheckBox.SetBinding(CheckboxItem.CommandProperty, nameof(DirectDebitSuccessfulPopupViewModel.SelectAllCommand));
            selectAllCheckBox.SetValue(CheckboxItem.IsBottomBorderVisibleProperty, true);
            selectAllCheckBox.SetBinding(CheckboxItem.IsCheckboxCheckedProperty, nameof(DirectDebitSuccessfulPopupViewModel.AllCentresSelected));
            selectAllCheckBox.SetValue(CheckboxItem.IsTopBorderVisibleProperty, true);
            selectAllCheckBox.SetBinding(IsVisibleProperty, nameof(DirectDebitSuccessfulPopupViewModel.HasAdditionalCentres));
            selectAllCheckBox.Text = Translate("ACCOUNT.BILLING_AND_PAYMENTS.DIRECT_DEBIT.DIRECT_DEBIT_SUCCESSFUL_PAGE.SELECT_ALL");
            contentLayout.Children.Add(selectAllCheckBox);

            var centresLayout = new StackLayout
            {
                Margin = new Thickness(0.0, 0.0, 0.0, -1.0),
                BackgroundColor = GetStaticResource<Color>("LightBackgroundColor")
            };
            centresLayout.SetBinding(BindableLayout.ItemsSourceProperty, nameof(DirectDebitSuccessfulPopupViewModel.DdCentres));
            centresLayout.SetBinding(IsVisibleProperty, nameof(DirectDebitSuccessfulPopupViewModel.HasAdditionalCentres));
            centresLayout.Spacing = 0.0;
            var centreTemplate = new DataTemplate();
            var centreTemplateLoader = new CentreItemTemplate();
            ((IDataTemplate)centreTemplate).LoadTemplate = centreTemplateLoader.LoadDataTemplate;
            centresLayout.SetValue(BindableLayout.ItemTemplateProperty, centreTemplate);
            contentLayout.Children.Add(centresLayout);

            var lowerSeparator = new HorizontalSeparatorFilled
            {
                VerticalOptions = LayoutOptions.EndAndExpand
            };
            lowerSeparator.SetValue(HorizontalSeparatorFilled.IsUpperBorderVisibleProperty, false);
            contentLayout.Children.Add(lowerSeparator);

            var footerLayout = new StackLayout
            {
                BackgroundColor = GetStaticResource<Color>("LightBackgroundColor")
            };
            var doneButton = new Button
            {
                Margin = new Thickness(16.0),
                AutomationId = "DoneLabel"
            };
            doneButton.SetBinding(Button.CommandProperty, nameof(DirectDebitSuccessfulPopupViewModel.DoneCommand));
            doneButton.Style = GetStaticResource<Style>("PrimaryButton");
            doneButton.Text = Translate("GENERAL.OK", true);
            footerLayout.Children.Add(doneButton);
            contentLayout.Children.Add(footerLayout);

            scrollView.Content = contentLayout;
            ViewContent = scrollView;
        }

        private T GetStaticResource<T>(string key)
        {
            object value;
            // Page resources are searched before application ones, so keys added above resolve
            // locally.
            if (Resources == null || !Resources.TryGetValue(key, out value))
            {
                value = Application.Current.Resources[key];
            }
            // OnPlatform and OnIdiom wrappers convert implicitly to the value for the running
            // platform or device.
            if (value is OnPlatform<T> onPlatform)
            {
                return onPlatform;
            }
            if (value is OnIdiom<T> onIdiom)
            {
                return onIdiom;
            }
            return (T)value;
        }

        private static string Translate(string key, bool isUppercase = false)
        {
            var extension = new StaticTranslateExtension { Key = key };
            if (isUppercase)
            {
                extension.IsUppercase = true;
            }
            // A null service provider is passed, so the text is resolved from Key and IsUppercase
            // only.
            return (string)((IMarkupExtension)extension).ProvideValue(null);
        }
    }
}
