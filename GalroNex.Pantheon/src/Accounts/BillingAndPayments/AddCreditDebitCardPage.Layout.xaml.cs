/*
 * Builds the add-card page in code: a step progress overlay, toolbar items and a scrolling stack
 * of header, card-type radios, agreements, billing summary and hosted card-entry web view, all
 * bound to view model and PaymentManager properties that decide visibility.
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
using NavigationToolbarItem = GalroNex.Pantheon.Common.Components.NavigationBar.ToolbarItem;

namespace GalroNex.Pantheon.Accounts.BillingAndPayments
{
    using Application = Xamarin.Forms.Application;

    public sealed partial class AddCreditDebitCardPage : BaseContentPage<AddCreditDebitCardPageViewModel>
    {
        /// <summary>
        /// Assigned at the end of InitializeComponent; RadioButtonsGrid is the default agreement
        /// view whose Height feeds the web view's ReservedHeight.
        /// </summary>
        private ScrollView ScrollView;
        private PaymentDefaultAgreementView RadioButtonsGrid;
        private PaymentFrameWebView PaymentWebView;

        private void InitializeComponent()
        {
            Resources = new ResourceDictionary
            {
                { "NotNullConverter", new IsNotNullConverter() }
            };

            SetBinding(Page.TitleProperty, new Binding("PageTitle"));
            BackgroundColor = (Color)GetStaticResource("PageBackgroundColor");
            SetValue(CommonContentPage.InitializedProperty, true);
            SetBinding(CommonContentPage.IsKeyboardVisibleProperty, new Binding("IsKeyboardVisible"));
            SetBinding(CommonContentPage.IsOverlayVisibleProperty, new Binding("PaymentManager.IsCompanySetup"));
            SetBinding(CommonContentPage.IsTitleVisibleProperty, new Binding("PaymentManager.IsCompanySetup", converter: (IValueConverter)GetStaticResource("InverseBoolConverter")));
            SetValue(CommonContentPage.NavigationBarOverlayHorizontalOptionsProperty, LayoutOptions.Center);

            // Step progress shown in the navigation bar
            var progressBar = new CircleProgressBar();
            progressBar.SetBinding(CircleProgressBar.CurrentStepProperty, new Binding("PaymentManager.CurrentStep"));
            progressBar.HeightRequest = 50d;
            progressBar.SetBinding(CircleProgressBar.TotalStepsProperty, new Binding("PaymentManager.TotalSteps"));
            progressBar.VerticalOptions = LayoutOptions.Center;
            SetValue(CommonContentPage.NavigationBarOverlayProperty, progressBar);

            // Toolbar items
            var faqToolbarItem = new NavigationToolbarItem();
            faqToolbarItem.SetValue(NavigationToolbarItem.AutomationIdProperty, "FaqToolbarItem");
            faqToolbarItem.SetBinding(NavigationToolbarItem.CommandProperty, new Binding("OpenFAQCommand"));
            faqToolbarItem.SetBinding(NavigationToolbarItem.IsVisibleProperty, new Binding("ShowFAQ"));
            faqToolbarItem.SetValue(NavigationToolbarItem.IconSourceProperty, new FontImageSource
            {
                FontFamily = (string)GetStaticResource("PantheonIcons"),
                Glyph = "\uE971",
                Color = (Color)GetStaticResource("PrimaryColor")
            });
            ToolbarItemsSource.Add(faqToolbarItem);

            var skipToolbarItem = new NavigationToolbarItem
            {
                Title = Translate(new StaticTranslateExtension { IsUppercase = true, Key = "ONBOARDING.SETUP_COMPANY_ACCOUNT.SKIP" })
            };
            skipToolbarItem.SetValue(NavigationToolbarItem.AutomationIdProperty, "SkipButton");
            skipToolbarItem.SetBinding(NavigationToolbarItem.CommandProperty, new Binding("SkipCommand"));
            skipToolbarItem.SetBinding(NavigationToolbarItem.IsVisibleProperty, new Binding("PaymentManager.IsCompanySetup"));
            ToolbarItemsSource.Add(skipToolbarItem);

            // Page content
            var scrollView = new ScrollView();
            scrollView.Effects.Add(new DisableBounceEffect());

            var contentLayout = new StackLayout { Spacing = 0d };
            var tapGestureRecognizer = new TapGestureRecognizer();
            tapGestureRecognizer.Tapped += TapGestureRecognizer_OnTapped;
            contentLayout.GestureRecognizers.Add(tapGestureRecognizer);

            // Registration header
            var headerGrid = new Grid
            {
                BackgroundColor = (Color)GetStaticResource("LightBackgroundColor"),
                RowDefinitions =
                {
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto }
                },
                RowSpacing = 0d
            };
            headerGrid.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsRegistrationJourney"));

            var headlineLabel = new Label
            {
                Margin = new Thickness(45d, 30d, 45d, 8d),
                AutomationId = "RegistrationHeadlineLabel",
                HorizontalTextAlignment = TextAlignment.Center,
                Style = (Style)GetStaticResource("Headline1Bold")
            };
            Grid.SetRow(headlineLabel, 0);
            headlineLabel.SetBinding(Label.TextProperty, new Binding("PageHeader"));
            headerGrid.Children.Add(headlineLabel);

            var descriptionLabel = new Label
            {
                Margin = new Thickness(45d, 0d, 45d, 30d),
                AutomationId = "RegistrationDescriptionLabel",
                FontSize = 16d
            };
            Grid.SetRow(descriptionLabel, 1);
            descriptionLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("PageSubtitle", converter: (IValueConverter)GetStaticResource("NotNullConverter")));
            descriptionLabel.Style = (Style)GetStaticResource("DescriptionLabel");
            descriptionLabel.SetBinding(Label.TextProperty, new Binding("PageSubtitle"));
            headerGrid.Children.Add(descriptionLabel);

            contentLayout.Children.Add(headerGrid);

            // Card type and agreements
            var cardTypeLayout = new StackLayout
            {
                BackgroundColor = (Color)GetStaticResource("LightBackgroundColor"),
                Spacing = 0d
            };
            cardTypeLayout.SetBinding(VisualElement.IsVisibleProperty, new Binding("PaymentManager.ShowCardTypeAndAgreements"));

            var upperSeparator = new HorizontalSeparatorFilled();
            upperSeparator.SetValue(HorizontalSeparatorFilled.IsUpperBorderVisibleProperty, false);
            cardTypeLayout.Children.Add(upperSeparator);

            var paymentMethodTypeLabel = new Label
            {
                Margin = new Thickness(16d),
                AutomationId = "PaymentMethodTypeLabel",
                FontSize = (double)GetStaticResource("FormField2FontSize")
            };
            paymentMethodTypeLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("PaymentManager.CanSelectCardType"));
            paymentMethodTypeLabel.Style = (Style)GetStaticResource("BodyTextBlack");
            paymentMethodTypeLabel.Text = Translate(new StaticTranslateExtension { StringFormat = "{0}*", Key = "ACCOUNT.ADD_CREDIT_DEBIT_CARD_PAGE.PAYMENT_METHOD_TYPE" });
            cardTypeLayout.Children.Add(paymentMethodTypeLabel);

            var cardTypeSeparator = new HorizontalSeparator();
            cardTypeSeparator.SetBinding(VisualElement.IsVisibleProperty, new Binding("PaymentManager.CanSelectCardType"));
            cardTypeLayout.Children.Add(cardTypeSeparator);

            var personalCardRadioItem = new RadioItemView { AutomationId = "PrivateCardRadioButton" };
            personalCardRadioItem.SetValue(RadioItemView.GroupNameProperty, "PaymentMethodCardTypeGroup");
            personalCardRadioItem.SetBinding(RadioItemView.IsBottomLineVisibleProperty, new Binding("PaymentManager.CanSelectCardType"));
            personalCardRadioItem.SetBinding(RadioItemView.IsCheckedProperty, new Binding("PaymentManager.IsPersonalPaymentMethod"));
            personalCardRadioItem.SetBinding(VisualElement.IsVisibleProperty, new Binding("PaymentManager.CanSelectCardType"));
            personalCardRadioItem.MinimumHeightRequest = 72d;
            personalCardRadioItem.Text = Translate(new StaticTranslateExtension { Key = "ACCOUNT.ADD_CREDIT_DEBIT_CARD_PAGE.PERSONAL_PAYMENT_METHOD" });
            cardTypeLayout.Children.Add(personalCardRadioItem);

            var companyCardRadioItem = new RadioItemView { AutomationId = "CompanyCardRadioButton" };
            companyCardRadioItem.SetValue(RadioItemView.GroupNameProperty, "PaymentMethodCardTypeGroup");
            companyCardRadioItem.SetBinding(RadioItemView.IsBottomLineVisibleProperty, new Binding("PaymentManager.CanSelectCardType"));
            companyCardRadioItem.SetBinding(RadioItemView.IsCheckedProperty, new Binding("PaymentManager.IsCompanyPaymentMethod"));
            companyCardRadioItem.SetBinding(VisualElement.IsVisibleProperty, new Binding("PaymentManager.CanSelectCardType"));
            companyCardRadioItem.MinimumHeightRequest = 72d;
            companyCardRadioItem.Text = Translate(new StaticTranslateExtension { Key = "ACCOUNT.ADD_CREDIT_DEBIT_CARD_PAGE.COMPANY_PAYMENT_METHOD" });
            cardTypeLayout.Children.Add(companyCardRadioItem);

            var primaryAgreementView = new PaymentPrimaryAgreementView(); // its XAML names it AgreementGrid (AutomationId is set once)
            primaryAgreementView.SetBinding(PaymentPrimaryAgreementView.CanChangeIsPrimaryProperty, new Binding("PaymentManager.CanChangeIsPrimary"));
            primaryAgreementView.SetBinding(PaymentPrimaryAgreementView.IsPrimaryProperty, new Binding("PaymentManager.IsPrimary"));
            primaryAgreementView.IsVisible = false;
            var primaryAgreementTrigger = new MultiTrigger(typeof(PaymentPrimaryAgreementView));
            primaryAgreementTrigger.Conditions.Add(new BindingCondition { Binding = new Binding("PaymentManager.CanChangeIsPrimary"), Value = true });
            primaryAgreementTrigger.Conditions.Add(new BindingCondition { Binding = new Binding("PaymentManager.IsPersonalPaymentMethod"), Value = true });
            primaryAgreementTrigger.Setters.Add(new Setter { Property = VisualElement.IsVisibleProperty, Value = true });
            primaryAgreementView.Triggers.Add(primaryAgreementTrigger);
            cardTypeLayout.Children.Add(primaryAgreementView);

            var defaultAgreementView = new PaymentDefaultAgreementView { AutomationId = "AgreementGrid" };
            defaultAgreementView.SetBinding(PaymentDefaultAgreementView.IsDefaultProperty, new Binding("PaymentManager.IsDefaultPaymentMethod"));
            defaultAgreementView.SetBinding(VisualElement.IsVisibleProperty, new Binding("PaymentManager.IsCompanyPaymentMethod"));
            defaultAgreementView.SizeChanged += VisualElement_OnSizeChanged;
            cardTypeLayout.Children.Add(defaultAgreementView);

            contentLayout.Children.Add(cardTypeLayout);

            // Separator shown only before the billing address is known
            var agreementsSeparator = new HorizontalSeparatorFilled();
            agreementsSeparator.SetBinding(HorizontalSeparatorFilled.IsLowerBorderVisibleProperty, new Binding("PaymentManager.ShouldShowiFrame"));
            agreementsSeparator.IsVisible = false;
            var agreementsSeparatorTrigger = new MultiTrigger(typeof(HorizontalSeparatorFilled));
            agreementsSeparatorTrigger.Conditions.Add(new BindingCondition { Binding = new Binding("PaymentManager.CanChangeIsPrimary"), Value = true });
            agreementsSeparatorTrigger.Conditions.Add(new BindingCondition { Binding = new Binding("PaymentManager.HasCardBillingInfo"), Value = false });
            agreementsSeparatorTrigger.Conditions.Add(new BindingCondition { Binding = new Binding("PaymentManager.ShowCardTypeAndAgreements"), Value = true });
            agreementsSeparatorTrigger.Setters.Add(new Setter { Property = VisualElement.IsVisibleProperty, Value = true });
            agreementsSeparator.Triggers.Add(agreementsSeparatorTrigger);
            contentLayout.Children.Add(agreementsSeparator);

            // Billing address summary
            var billingAddressInfoView = new PaymentBillingAddressInfoView();
            billingAddressInfoView.SetBinding(PaymentBillingAddressInfoView.CanSelectCardTypeProperty, new Binding("PaymentManager.CanSelectCardType"));
            billingAddressInfoView.SetBinding(PaymentBillingAddressInfoView.CardBillingAddressProperty, new Binding("PaymentManager.CardBillingAddress"));
            billingAddressInfoView.SetBinding(PaymentBillingAddressInfoView.CardBillingCountryProperty, new Binding("PaymentManager.CardBillingCountry"));
            billingAddressInfoView.SetBinding(PaymentBillingAddressInfoView.CardBillingPhoneNumberProperty, new Binding("PaymentManager.CardBillingPhoneNumber"));
            billingAddressInfoView.SetBinding(PaymentBillingAddressInfoView.HasPhoneNumberProperty, new Binding("PaymentManager.HasCardBillingPhoneNumber"));
            billingAddressInfoView.SetBinding(PaymentBillingAddressInfoView.IsCompanyPaymentMethodProperty, new Binding("PaymentManager.IsCompanyPaymentMethod"));
            billingAddressInfoView.SetBinding(PaymentBillingAddressInfoView.IsDefaultSectionVisibleProperty, new Binding("PaymentManager.IsDefaultSectionVisible"));
            billingAddressInfoView.SetBinding(PaymentBillingAddressInfoView.IsPrimaryProperty, new Binding("PaymentManager.IsPrimary"));
            billingAddressInfoView.SetBinding(VisualElement.IsVisibleProperty, new Binding("PaymentManager.HasCardBillingInfo"));
            contentLayout.Children.Add(billingAddressInfoView);

            // Hosted card entry form
            var paymentWebView = new PaymentFrameWebView();
            paymentWebView.SetBinding(PaymentFrameWebView.CanProcessUrlProperty, new Binding("CanProceedWithUrl"));
            paymentWebView.SetBinding(PaymentFrameWebView.CanShowWebProperty, new Binding("PaymentManager.ShouldShowiFrame"));
            paymentWebView.SetBinding(PaymentFrameWebView.CompleteCommandProperty, new Binding("CompleteCommand"));
            paymentWebView.SetBinding(VisualElement.IsVisibleProperty, new Binding("PaymentManager.ShouldShowiFrame"));
            paymentWebView.SetBinding(PaymentFrameWebView.ReservedHeightProperty, new Binding("Height", source: defaultAgreementView));
            paymentWebView.SetBinding(PaymentFrameWebView.UrlProperty, new Binding("PaymentManager.HccUrl"));
            contentLayout.Children.Add(paymentWebView);

            ScrollView = scrollView;
            RadioButtonsGrid = defaultAgreementView;
            PaymentWebView = paymentWebView;

            scrollView.Content = contentLayout;
            Content = scrollView;
        }

        /// <summary>
        /// Page resources hold only NotNullConverter, so every other key falls through to
        /// application resources.
        /// </summary>
        private object GetStaticResource(string key)
        {
            if (Resources != null && Resources.TryGetValue(key, out var value))
            {
                return value;
            }

            return Application.Current.Resources[key];
        }

        private static string Translate(StaticTranslateExtension extension)
        {
            return (string)((IMarkupExtension)extension).ProvideValue(null);
        }
    }
}
