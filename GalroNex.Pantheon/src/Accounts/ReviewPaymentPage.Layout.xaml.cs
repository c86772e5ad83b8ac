/*
 * Builds the review-payment page's visual tree in code as a two-row grid, with scrolling centre,
 * balance, transaction, total and payment-method sections above and a row of pay buttons below.
 * IsCenterSelected switches between the balance section with the pay-balance button and the
 * transaction list with the pay-selected button.
 */
using GalroNex.Pantheon.Accounts.ItemTemplates;
using GalroNex.Pantheon.Common.Components;
using GalroNex.Pantheon.Common.MarkupExtensions;
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.ViewModels.Accounts;
using GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments;
using Xamarin.CommunityToolkit.Converters;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;
using Xamarin.Forms.Xaml.Internals;

namespace GalroNex.Pantheon.Accounts
{
    using Application = Xamarin.Forms.Application;

    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ReviewPaymentPage : BaseContentPage<ReviewPaymentPageViewModel>
    {
        /// <summary>
        /// Resources is replaced before any NotNullOrEmptyConverter lookup, so that key resolves
        /// from the page, while other keys fall back to application resources.
        /// </summary>
        private void InitializeComponent()
        {
            var nameScope = NameScope.GetNameScope(this) ?? new NameScope();
            NameScope.SetNameScope(this, nameScope);
            nameScope.RegisterName("reviewPaymentPage", this);
            if (StyleId == null)
            {
                StyleId = "reviewPaymentPage";
            }
            reviewPaymentPage = this;

            Resources = new ResourceDictionary
            {
                { "NotNullOrEmptyConverter", new IsNotNullOrEmptyConverter() }
            };

            Title = (string)ProvideMarkupValue(
                new StaticTranslateExtension { IsUppercase = true, Key = "ACCOUNT.REVIEW_PAYMENT.TITLE" },
                this,
                TitleProperty);

            var rootGrid = new Grid
            {
                Margin = new Thickness(0),
                Padding = new Thickness(0),
                RowDefinitions =
                {
                    new RowDefinition { Height = GridLength.Star },
                    new RowDefinition { Height = GridLength.Auto }
                }
            };

            var scrollView = new ScrollView();
            Grid.SetRow(scrollView, 0);

            var mainStack = new StackLayout
            {
                BackgroundColor = GetStaticResource<Color>("LightBackgroundColor")
            };
            mainStack.Children.Add(new HorizontalSeparatorFilled());

            // Selected centre
            var centreGrid = new Grid
            {
                Padding = new Thickness(16),
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = GridLength.Auto },
                    new ColumnDefinition { Width = GridLength.Star }
                }
            };

            var centreIcon = new Image
            {
                HeightRequest = 18,
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center,
                WidthRequest = 15,
                Source = new FontImageSource
                {
                    FontFamily = GetStaticResource<string>("PantheonIcons"),
                    Glyph = "\uE932",
                    Color = GetStaticResource<Color>("PrimaryColor")
                }
            };
            Grid.SetColumn(centreIcon, 0);
            centreGrid.Children.Add(centreIcon);

            var centreNameLabel = new Label();
            Grid.SetColumn(centreNameLabel, 1);
            centreNameLabel.Margin = (Thickness)ProvideMarkupValue(
                new FlowDirectionThicknessExtension { Value = new Thickness(10, 0, 0, 0) },
                centreNameLabel,
                MarginProperty);
            centreNameLabel.SetDynamicResource(Label.FontFamilyProperty, "LatoRegular");
            centreNameLabel.FontSize = GetStaticResource<double>("BodyFontSize");
            centreNameLabel.HorizontalOptions = LayoutOptions.Start;
            centreNameLabel.SetBinding(Label.TextProperty, "CentreName");
            centreNameLabel.VerticalOptions = LayoutOptions.Center;
            centreGrid.Children.Add(centreNameLabel);
            mainStack.Children.Add(centreGrid);

            // Outstanding balance of the selected centre
            var balanceStack = new StackLayout
            {
                Margin = new Thickness(16, 5),
                Padding = new Thickness(0),
                Orientation = StackOrientation.Horizontal,
                Spacing = 10
            };
            CompressedLayout.SetIsHeadless(balanceStack, true);
            balanceStack.SetBinding(IsVisibleProperty, "IsCenterSelected");

            var totalOutstandingLabel = new Label
            {
                AutomationId = "CountryNameLabel",
                FontSize = GetStaticResource<double>("BodyFontSizeSmall"),
                HorizontalOptions = LayoutOptions.StartAndExpand,
                Style = GetStaticResource<Style>("BodyTextBlack")
            };
            totalOutstandingLabel.Text = (string)ProvideMarkupValue(
                new StaticTranslateExtension { Key = "ACCOUNT.REVIEW_PAYMENT.TOTAL_OUTSTANDING" },
                totalOutstandingLabel,
                Label.TextProperty);
            balanceStack.Children.Add(totalOutstandingLabel);

            var priceStack = new StackLayout
            {
                Orientation = StackOrientation.Vertical,
                Spacing = 0
            };
            CompressedLayout.SetIsHeadless(priceStack, true);

            var priceLabel = new Label
            {
                AutomationId = "FormatedPriceLabel",
                FontSize = GetStaticResource<double>("BodyFontSizeSmall"),
                HorizontalOptions = LayoutOptions.End,
                Style = GetStaticResource<Style>("BodyTextBlack")
            };
            priceLabel.SetBinding(Label.TextProperty, "FormatedCenterBalancePrice");
            priceStack.Children.Add(priceLabel);

            var localPriceLabel = new Label
            {
                Margin = new Thickness(0, 10, 0, 0),
                AutomationId = "FormatedLocalPriceLabel",
                FontSize = GetStaticResource<double>("BodyFontSizeSmall"),
                HorizontalOptions = LayoutOptions.End,
                Style = GetStaticResource<Style>("BodyTextBlack")
            };
            localPriceLabel.SetBinding(
                IsVisibleProperty,
                new Binding("FormatedLocalCenterBalancePrice", converter: GetStaticResource<IValueConverter>("NotNullOrEmptyConverter")));
            localPriceLabel.SetBinding(Label.TextProperty, "FormatedLocalCenterBalancePrice");
            priceStack.Children.Add(localPriceLabel);

            balanceStack.Children.Add(priceStack);
            mainStack.Children.Add(balanceStack);

            // Selected transactions
            var transactionsStack = new StackLayout();
            transactionsStack.SetBinding(BindableLayout.ItemsSourceProperty, "SelectedCenterTransactions");
            transactionsStack.SetBinding(
                IsVisibleProperty,
                new Binding("IsCenterSelected", converter: GetStaticResource<IValueConverter>("InverseBoolConverter")));
            var transactionTemplateLoader = new TransactionItemTemplateLoader();
            var transactionTemplate = new DataTemplate(transactionTemplateLoader.LoadDataTemplate);
            transactionTemplateLoader.parentValues = new object[] { transactionTemplate, transactionsStack, mainStack, scrollView, rootGrid, this };
            transactionTemplateLoader.root = this;
            BindableLayout.SetItemTemplate(transactionsStack, transactionTemplate);
            mainStack.Children.Add(transactionsStack);

            mainStack.Children.Add(new HorizontalSeparator());

            // Total
            var totalGrid = new Grid
            {
                Padding = new Thickness(0),
                ColumnSpacing = 0,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                RowSpacing = 0,
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = GridLength.Star },
                    new ColumnDefinition { Width = GridLength.Auto }
                }
            };

            var totalTitleLabel = new Label();
            Grid.SetColumn(totalTitleLabel, 0);
            totalTitleLabel.Margin = (Thickness)ProvideMarkupValue(
                new FlowDirectionThicknessExtension { Value = new Thickness(16, 10, 0, 10) },
                totalTitleLabel,
                MarginProperty);
            totalTitleLabel.AutomationId = "ChargesFromLabel";
            totalTitleLabel.SetDynamicResource(Label.FontFamilyProperty, "LatoRegular");
            totalTitleLabel.FontSize = GetStaticResource<double>("BodyFontSize");
            totalTitleLabel.HorizontalTextAlignment = TextAlignment.Start;
            totalTitleLabel.SetBinding(Label.TextProperty, "TotalTitle");
            totalGrid.Children.Add(totalTitleLabel);

            var totalPriceLabel = new Label();
            Grid.SetColumn(totalPriceLabel, 1);
            totalPriceLabel.Margin = (Thickness)ProvideMarkupValue(
                new FlowDirectionThicknessExtension { Value = new Thickness(20, 10, 16, 10) },
                totalPriceLabel,
                MarginProperty);
            totalPriceLabel.AutomationId = "BalanceDueLabel";
            totalPriceLabel.SetDynamicResource(Label.FontFamilyProperty, "LatoRegular");
            totalPriceLabel.FontSize = GetStaticResource<double>("BodyFontSize");
            totalPriceLabel.HorizontalOptions = LayoutOptions.End;
            totalPriceLabel.SetBinding(Label.TextProperty, "FormatedTotalPaymentPrice");
            totalGrid.Children.Add(totalPriceLabel);
            mainStack.Children.Add(totalGrid);

            mainStack.Children.Add(new HorizontalSeparator());

            // Payment method
            var paymentMethodItem = new SimplePaymentItemTemplate
            {
                Margin = new Thickness(16, 10, 16, 10),
                AutomationId = "PaymentMethodToBeReplaced"
            };
            paymentMethodItem.SetBinding(SimplePaymentItemTemplate.BankNameProperty, "PaymentMethod.BankName");
            paymentMethodItem.SetBinding(SimplePaymentItemTemplate.CardHolderProperty, "PaymentMethod.CardHolderName");
            paymentMethodItem.ExpiredPillText = (string)ProvideMarkupValue(
                new StaticTranslateExtension { Key = "ACCOUNT.REPLACE_PAYMENT_PAGE.EXPIRED" },
                paymentMethodItem,
                SimplePaymentItemTemplate.ExpiredPillTextProperty);
            paymentMethodItem.SetBinding(SimplePaymentItemTemplate.ImageSourceProperty, "PaymentMethod.CardImageSource");
            paymentMethodItem.SetValue(SimplePaymentItemTemplate.IsChevronVisibleProperty, true);
            paymentMethodItem.SetBinding(SimplePaymentItemTemplate.IsExpiredProperty, "PaymentMethod.IsExpired");
            paymentMethodItem.SetValue(SimplePaymentItemTemplate.IsSuccessIconVisibleProperty, false);
            paymentMethodItem.SetBinding(SimplePaymentItemTemplate.Line1TextProperty, "PaymentMethod.Title");
            paymentMethodItem.SetBinding(SimplePaymentItemTemplate.PaymentMethodTypeProperty, "PaymentMethod.PaymentType");
            paymentMethodItem.SetBinding(SimplePaymentItemTemplate.PlaceholderProperty, "DefaultNoCardPlaceholder");

            var changePaymentCardTap = new TapGestureRecognizer { NumberOfTapsRequired = 1 };
            changePaymentCardTap.SetBinding(TapGestureRecognizer.CommandProperty, "AddOrChangePaymentCardCommand");
            paymentMethodItem.GestureRecognizers.Add(changePaymentCardTap);

            var paymentTypeTrigger = new DataTrigger(typeof(SimplePaymentItemTemplate))
            {
                Binding = new Binding("PaymentMethod.PaymentType"),
                Value = PaymentMethodType.Invoice
            };
            paymentTypeTrigger.Setters.Add(new Setter
            {
                Property = SimplePaymentItemTemplate.IsSuccessIconVisibleProperty,
                Value = true
            });
            paymentMethodItem.Triggers.Add(paymentTypeTrigger);
            mainStack.Children.Add(paymentMethodItem);

            mainStack.Children.Add(new HorizontalSeparatorFilled());

            scrollView.Content = mainStack;
            rootGrid.Children.Add(scrollView);

            // Confirmation buttons
            var buttonsStack = new StackLayout
            {
                BackgroundColor = GetStaticResource<Color>("LightBackgroundColor")
            };
            Grid.SetRow(buttonsStack, 1);

            var payBalanceButton = new Button
            {
                Margin = new Thickness(16),
                AutomationId = "PayConfirmButton",
                Style = GetStaticResource<Style>("PrimaryButton")
            };
            payBalanceButton.SetBinding(Button.CommandProperty, "ConfirmPayCommand");
            payBalanceButton.SetBinding(IsVisibleProperty, "IsCenterSelected");
            payBalanceButton.Text = (string)ProvideMarkupValue(
                new StaticTranslateExtension { IsUppercase = true, Key = "ACCOUNT.REVIEW_PAYMENT.PAY_BALANCE_BTN" },
                payBalanceButton,
                Button.TextProperty);
            buttonsStack.Children.Add(payBalanceButton);

            var paySelectedButton = new Button
            {
                Margin = new Thickness(16),
                AutomationId = "PaySelectedConfirmButton",
                Style = GetStaticResource<Style>("PrimaryButton")
            };
            paySelectedButton.SetBinding(Button.CommandProperty, "ConfirmPayCommand");
            paySelectedButton.SetBinding(
                IsVisibleProperty,
                new Binding("IsCenterSelected", converter: GetStaticResource<IValueConverter>("InverseBoolConverter")));
            paySelectedButton.Text = (string)ProvideMarkupValue(
                new StaticTranslateExtension { IsUppercase = true, Key = "ACCOUNT.REVIEW_PAYMENT.PAY_SELECTED_BTN" },
                paySelectedButton,
                Button.TextProperty);
            buttonsStack.Children.Add(paySelectedButton);

            rootGrid.Children.Add(buttonsStack);

            Content = rootGrid;
        }

        private object ProvideMarkupValue(IMarkupExtension extension, object target, BindableProperty property)
        {
            var serviceProvider = new XamlServiceProvider();
            serviceProvider.Add(
                typeof(IProvideValueTarget),
                new SimpleValueTargetProvider(new[] { target, this }, property, NameScope.GetNameScope(this)));
            return extension.ProvideValue(serviceProvider);
        }

        private T GetStaticResource<T>(string key)
        {
            // Page resources win over application resources; a key found in neither yields
            // default(T), such as null or 0, instead of throwing.
            if (Resources.TryGetValue(key, out var value)
                || Application.Current?.Resources.TryGetValue(key, out value) == true)
            {
                // A stored value of another type throws InvalidCastException here.
                return (T)value;
            }

            return default(T);
        }
    }
}
