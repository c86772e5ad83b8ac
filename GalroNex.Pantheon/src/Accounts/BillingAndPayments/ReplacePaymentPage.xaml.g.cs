#pragma warning disable 1591

namespace GalroNex.Pantheon.Accounts.BillingAndPayments {
    using System;
    using global::GalroNex.Pantheon.Common.Components;
    using global::GalroNex.Pantheon.Common.Converters;
    using global::GalroNex.Pantheon.Common.MarkupExtensions;
    using global::GalroNex.Pantheon.Common.Pages;
    using global::GalroNex.Pantheon.Core.Common.Helpers.Direction;
    using global::GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments;
    using global::Xamarin.Forms;
    using global::Xamarin.Forms.Internals;
    using global::Xamarin.Forms.Xaml;

    public sealed partial class ReplacePaymentPage : BaseContentPage<ReplacePaymentPageViewModel> {

        private void InitializeComponent() {
            object FindStaticResource(string key) =>
                Resources.TryGetValue(key, out var value) ? value : Application.Current.Resources[key];

            string ProvideText(StaticTranslateExtension extension) =>
                (string)((IMarkupExtension)extension).ProvideValue(null);

            INameScope nameScope = NameScope.GetNameScope(this);
            if (nameScope == null) {
                nameScope = new NameScope();
            }
            NameScope.SetNameScope(this, nameScope);
            nameScope.RegisterName("root", this);
            if (StyleId == null) {
                StyleId = "root";
            }
            root = this;

            var resources = new ResourceDictionary();
            Resources = resources;
            resources.Add("NotNullOrEmptyConverter", new global::Xamarin.CommunityToolkit.Converters.IsNotNullOrEmptyConverter());
            resources.Add("NotNullConverter", new IsNotNullConverter());

            BackgroundColor = (Color)FindStaticResource("PageBackgroundColor");
            SetValue(CommonContentPage.InitializedProperty, true);

            var rootLayout = new AbsoluteLayout();
            CompressedLayout.SetIsHeadless(rootLayout, true);

            var contentGrid = new Grid { RowSpacing = 0.0 };
            AbsoluteLayout.SetLayoutBounds(contentGrid, new Rectangle(0, 0, 1, 1));
            AbsoluteLayout.SetLayoutFlags(contentGrid, AbsoluteLayoutFlags.All);
            contentGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });
            contentGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            contentGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

            var paymentMethodsList = new CustomCollectionView {
                AutomationId = "ReplacementPaymentMethodsList",
                BackgroundColor = (Color)FindStaticResource("PageBackgroundColor"),
                RemainingItemsThreshold = 2,
                VerticalOptions = LayoutOptions.FillAndExpand,
            };
            Grid.SetRow(paymentMethodsList, 0);
            Grid.SetRowSpan(paymentMethodsList, 2);
            paymentMethodsList.SetBinding(StructuredItemsView.HeaderProperty, ".");
            paymentMethodsList.SetBinding(ItemsView.ItemsSourceProperty, "Items");
            paymentMethodsList.SetBinding(ItemsView.RemainingItemsThresholdReachedCommandProperty, "LoadMoreCommand");

            var changeBookingTrigger = new DataTrigger(typeof(CollectionView)) {
                Binding = new Binding("IsChangeBookingPayment"),
                Value = "True",
            };
            changeBookingTrigger.Setters.Add(new Setter { Property = StructuredItemsView.HeaderProperty, Value = null });
            paymentMethodsList.Triggers.Add(changeBookingTrigger);

            var headerTemplate = new DataTemplate();
            var headerTemplateLoader = new pk();
            headerTemplateLoader.parentValues = new object[] { headerTemplate, paymentMethodsList, contentGrid, rootLayout, this };
            headerTemplateLoader.root = this;
            ((IDataTemplate)headerTemplate).LoadTemplate = new Func<object>(headerTemplateLoader.LoadDataTemplate);
            paymentMethodsList.HeaderTemplate = headerTemplate;

            var itemTemplate = new DataTemplate();
            var itemTemplateLoader = new pl();
            itemTemplateLoader.parentValues = new object[] { itemTemplate, paymentMethodsList, contentGrid, rootLayout, this };
            itemTemplateLoader.root = this;
            ((IDataTemplate)itemTemplate).LoadTemplate = new Func<object>(itemTemplateLoader.LoadDataTemplate);
            paymentMethodsList.ItemTemplate = itemTemplate;

            var footerLayout = new AbsoluteLayout { Padding = new Thickness(0, 16) };

            var placeholderLabel = new Label {
                Margin = new Thickness(16),
                AutomationId = "PlaceholderHeader",
                HorizontalTextAlignment = TextAlignment.Center,
                LineBreakMode = LineBreakMode.WordWrap,
                Text = ProvideText(new StaticTranslateExtension { Key = "ACCOUNT.REPLACE_PAYMENT_PAGE.PLACEHOLDER" }),
                VerticalTextAlignment = TextAlignment.Center,
            };
            placeholderLabel.SetBinding(VisualElement.IsVisibleProperty, "ShowPlaceholder");
            footerLayout.Children.Add(placeholderLabel);

            var rootView = this.FindByName<object>("root");

            var paymentMethodsLoader = new Loader {
                AutomationId = "PaymentMethodsLoader",
                HorizontalOptions = LayoutOptions.Center,
            };
            AbsoluteLayout.SetLayoutBounds(paymentMethodsLoader, new Rectangle(0.5, 0.5, -1, -1));
            AbsoluteLayout.SetLayoutFlags(paymentMethodsLoader, AbsoluteLayoutFlags.PositionProportional);
            paymentMethodsLoader.SetBinding(Loader.IsRunningProperty, new Binding("BindingContext.IsBusy", source: rootView));
            paymentMethodsLoader.SetBinding(VisualElement.IsVisibleProperty, new Binding("BindingContext.IsBusy", source: rootView));
            paymentMethodsLoader.Text = ProvideText(new StaticTranslateExtension { Key = "COMPONENTS.LOADER.LOADING" });
            footerLayout.Children.Add(paymentMethodsLoader);

            paymentMethodsList.Footer = footerLayout;
            contentGrid.Children.Add(paymentMethodsList);

            var gradientView = new VerticalGradientView {
                HeightRequest = 40,
                VerticalOptions = LayoutOptions.End,
            };
            Grid.SetRow(gradientView, 1);
            contentGrid.Children.Add(gradientView);

            var confirmButton = new Button {
                Margin = new Thickness(16, 0, 16, 20),
                AutomationId = "ConfirmButton",
            };
            Grid.SetRow(confirmButton, 2);
            confirmButton.SetBinding(Button.CommandProperty, "ConfirmCommand");
            confirmButton.SetBinding(VisualElement.IsVisibleProperty, "HasAvailablePaymentMethods");
            confirmButton.Style = (Style)FindStaticResource("PrimaryButton");
            confirmButton.Text = ProvideText(new StaticTranslateExtension { IsUppercase = true, Key = "ACCOUNT.REPLACE_PAYMENT_PAGE.CONFIRM_BUTTON" });
            contentGrid.Children.Add(confirmButton);

            rootLayout.Children.Add(contentGrid);

            var addNewCardButton = new Button { AutomationId = "AddNewCardButton" };
            AbsoluteLayout.SetLayoutBounds(addNewCardButton, new Rectangle(1, 1, 50, 50));
            AbsoluteLayout.SetLayoutFlags(addNewCardButton, AbsoluteLayoutFlags.PositionProportional);
            addNewCardButton.SetBinding(Button.CommandProperty, "AddPaymentMethodCommand");
            addNewCardButton.SetBinding(VisualElement.IsVisibleProperty, "CanAddNewPaymentMethod");
            addNewCardButton.Style = (Style)FindStaticResource("FloatingAddButton");
            var translationX = new FlowDirectionExtension { Key = FlowDirectionType.LeftToRight };
            addNewCardButton.TranslationX = (double)((IMarkupExtension)translationX).ProvideValue(null);
            addNewCardButton.TranslationY = -120.0;
            rootLayout.Children.Add(addNewCardButton);

            Content = rootLayout;
        }
    }
}
