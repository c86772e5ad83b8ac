/*
 * Builds the payment methods page in code: a pull-to-refresh scroll list holding a wallet section
 * with sort and filter, default payment preferences, and locations, with a floating add button
 * laid over it. Controls bind to view model members by name. Colours and styles come from
 * application resources, and translated or direction-dependent values are resolved through markup
 * extensions.
 */
using GalroNex.Pantheon.Accounts.Components;
using GalroNex.Pantheon.Common.Components;
using GalroNex.Pantheon.Common.MarkupExtensions;
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.Common.Helpers.Direction;
using GalroNex.Pantheon.Core.Common.Helpers;
using GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments;
using GalroNex.Pantheon.Models.Models.Common.View;
    
using Xamarin.Forms;
using Xamarin.Forms.Xaml;


namespace GalroNex.Pantheon.Accounts.BillingAndPayments
{
    using Application = Xamarin.Forms.Application;

    public sealed partial class ManagePaymentMethodsPage : BaseContentPage<ManagePaymentMethodsPageViewModel>
    {
        private BaseContentPage<ManagePaymentMethodsPageViewModel> RootView;
        private CentresDefaultPaymentMethodView centresDefaultPaymentMethodsView;

        /// <summary>
        /// Sets the page's name scope before any markup value is resolved, because
        /// ProvideMarkupValue reads that scope.
        /// </summary>
        private void InitializeComponent()
        {
            var rootGrid = new Grid();
            var refreshView = new RefreshView();
            var scrollView = new ScrollView();
            var contentLayout = new StackLayout();
            var bannerToast = new ToastView();
            var walletHeaderLabel = new HeaderLabel();
            var walletSeparator = new HorizontalSeparator();
            var filterGrid = new Grid();
            var sortFilterComponent = new SortFilterComponent();
            var filterSeparator = new HorizontalSeparator();
            var noSearchResultsLabel = new Label();
            var noPaymentMethodsSeparator = new HorizontalSeparator();
            var paymentMethodsList = new StackLayout();
            var loadMorePaymentMethodsButton = new Button();
            var loadMorePaymentMethodsSeparator = new HorizontalSeparator();
            var paymentMethodsFilledSeparator = new HorizontalSeparatorFilled();
            var defaultPaymentPreferencesLabel = new HeaderLabel();
            var defaultPaymentPreferencesSeparator = new HorizontalSeparator();
            var defaultDescriptionLabel = new Label();
            var defaultDescriptionSeparator = new HorizontalSeparatorFilled();
            var locationsLabel = new HeaderLabel();
            var locationsSeparator = new HorizontalSeparator();
            var noLocationsLabel = new Label();
            var noLocationsSeparator = new HorizontalSeparator();
            var centresView = new CentresDefaultPaymentMethodView();
            var loadingSeparator = new HorizontalSeparator();
            var loadMoreLocationsButton = new Button();
            var loadMoreLocationsSeparator = new HorizontalSeparator();
            var addNewCardButton = new Button();

            var nameScope = global::Xamarin.Forms.Internals.NameScope.GetNameScope(this) ?? new global::Xamarin.Forms.Internals.NameScope();
            global::Xamarin.Forms.Internals.NameScope.SetNameScope(this, nameScope);
            nameScope.RegisterName("RootView", this);
            if (StyleId == null)
                StyleId = "RootView";
            nameScope.RegisterName("centresDefaultPaymentMethodsView", centresView);
            if (centresView.StyleId == null)
                centresView.StyleId = "centresDefaultPaymentMethodsView";
            RootView = this;
            centresDefaultPaymentMethodsView = centresView;

            Title = (string)ProvideMarkupValue(new StaticTranslateExtension { IsUppercase = true, Key = "ACCOUNT.MANAGE_PAYMENT_METHODS_PAGE.TITLE" }, this, Page.TitleProperty);
            BackgroundColor = GetStaticResource<Color>("PageBackgroundColor");
            IsHelpToolbarItemVisible = (bool)ProvideMarkupValue(new FeatureEnabledMarkupExtension { FeatureId = "HELP_SECTION" }, this, CommonContentPage.IsHelpToolbarItemVisibleProperty);

            rootGrid.RowSpacing = 0.0;
            rootGrid.VerticalOptions = LayoutOptions.Fill;

            refreshView.AutomationId = "PaymentMethodsRefreshView";
            refreshView.SetBinding(RefreshView.CommandProperty, nameof(ManagePaymentMethodsPageViewModel.RefreshCommand));
            refreshView.SetBinding(RefreshView.IsRefreshingProperty, nameof(ManagePaymentMethodsPageViewModel.IsRefreshing));
            refreshView.RefreshColor = GetStaticResource<Color>("PrimaryColor");
            refreshView.VerticalOptions = LayoutOptions.Start;

            contentLayout.BackgroundColor = GetStaticResource<Color>("LightBackgroundColor");
            contentLayout.Spacing = 0.0;

            bannerToast.Margin = new Thickness(0.0, 0.0, 0.0, 0.0);
            bannerToast.SetValue(ToastView.StylingPatternEndProperty, "ConsumerInputBoldEnd");
            bannerToast.SetValue(ToastView.StylingPatternStartProperty, "ConsumerInputBoldStart");
            bannerToast.CustomStyle = GetStaticResource<Style>("HeaderLabel");
            bannerToast.SetValue(ToastView.ShouldDismissAutomaticallyProperty, false);
            bannerToast.SetValue(ToastView.ShowCloseIconProperty, false);
            bannerToast.LinkableMessage = (string)ProvideMarkupValue(new StaticTranslateExtension { Key = "ACCOUNT.MANAGE_PAYMENT_METHODS_PAGE.BANNER" }, bannerToast, ToastView.LinkableMessageProperty);
            bannerToast.SetValue(ToastView.TypeProperty, ToastType.Info);
            contentLayout.Children.Add(bannerToast);

            walletHeaderLabel.AutomationId = "PaymentMethodHeaderLabel";
            walletHeaderLabel.BackgroundColor = GetStaticResource<Color>("LightBackgroundColor");
            walletHeaderLabel.Text = (string)ProvideMarkupValue(new StaticTranslateExtension { Key = "ACCOUNT.MANAGE_PAYMENT_METHODS_PAGE.WALLET" }, walletHeaderLabel, HeaderLabel.TextProperty);
            contentLayout.Children.Add(walletHeaderLabel);
            contentLayout.Children.Add(walletSeparator);

            filterGrid.Padding = new Thickness(0.0);
            filterGrid.BackgroundColor = GetStaticResource<Color>("PageBackgroundColor");
            filterGrid.FlowDirection = (FlowDirection)ProvideMarkupValue(new FlowDirectionExtension { Key = FlowDirectionType.Direction }, filterGrid, VisualElement.FlowDirectionProperty);
            sortFilterComponent.Margin = new Thickness(16.0, 20.0);
            sortFilterComponent.AutomationId = "PaymentMethodsFilter";
            sortFilterComponent.SetBinding(SortFilterComponent.FilterCommandProperty, nameof(ManagePaymentMethodsPageViewModel.OpenFilterCommand));
            sortFilterComponent.SetBinding(SortFilterComponent.FiltersCountProperty, nameof(ManagePaymentMethodsPageViewModel.FiltersCount));
            sortFilterComponent.SetBinding(SortFilterComponent.SortCommandProperty, nameof(ManagePaymentMethodsPageViewModel.OpenSortCommand));
            filterGrid.Children.Add(sortFilterComponent);
            contentLayout.Children.Add(filterGrid);
            contentLayout.Children.Add(filterSeparator);

            noSearchResultsLabel.Margin = new Thickness(16.0);
            noSearchResultsLabel.AutomationId = "NoSearchResultsLabel";
            noSearchResultsLabel.HorizontalTextAlignment = TextAlignment.Center;
            noSearchResultsLabel.SetBinding(VisualElement.IsVisibleProperty, nameof(ManagePaymentMethodsPageViewModel.NoPaymentMethodsAvailable));
            noSearchResultsLabel.Style = GetStaticResource<Style>("SubtitleLabel");
            noSearchResultsLabel.SetBinding(Label.TextProperty, nameof(ManagePaymentMethodsPageViewModel.NoResultsText));
            noSearchResultsLabel.VerticalTextAlignment = TextAlignment.Center;
            contentLayout.Children.Add(noSearchResultsLabel);

            noPaymentMethodsSeparator.SetBinding(VisualElement.IsVisibleProperty, nameof(ManagePaymentMethodsPageViewModel.NoPaymentMethodsAvailable));
            contentLayout.Children.Add(noPaymentMethodsSeparator);

            paymentMethodsList.AutomationId = "PaymentMethodsList";
            paymentMethodsList.SetBinding(BindableLayout.ItemsSourceProperty, nameof(ManagePaymentMethodsPageViewModel.Items));
            paymentMethodsList.Spacing = 0.0;
            var paymentMethodTemplateLoader = new PaymentMethodsItemTemplateLoader();
            var paymentMethodTemplate = new DataTemplate(paymentMethodTemplateLoader.LoadDataTemplate);
            paymentMethodTemplateLoader.parentValues = new object[] { paymentMethodTemplate, paymentMethodsList, contentLayout, scrollView, refreshView, rootGrid, this };
            paymentMethodTemplateLoader.root = this;
            paymentMethodsList.SetValue(BindableLayout.ItemTemplateProperty, paymentMethodTemplate);
            contentLayout.Children.Add(paymentMethodsList);

            loadMorePaymentMethodsButton.AutomationId = "LoadMorePaymentMethodsButton";
            loadMorePaymentMethodsButton.SetBinding(Button.CommandProperty, nameof(ManagePaymentMethodsPageViewModel.LoadMoreCommand));
            loadMorePaymentMethodsButton.HeightRequest = 40.0;
            loadMorePaymentMethodsButton.SetBinding(VisualElement.IsVisibleProperty, nameof(ManagePaymentMethodsPageViewModel.CanLoadMore));
            loadMorePaymentMethodsButton.Style = GetStaticResource<Style>("TertiaryContentButton");
            loadMorePaymentMethodsButton.Text = (string)ProvideMarkupValue(new StaticTranslateExtension { Key = "BOOKING.INVENTORY_SEARCH_RESULTS_PAGE.SHOW_MORE" }, loadMorePaymentMethodsButton, Button.TextProperty);
            contentLayout.Children.Add(loadMorePaymentMethodsButton);

            loadMorePaymentMethodsSeparator.SetBinding(VisualElement.IsVisibleProperty, nameof(ManagePaymentMethodsPageViewModel.CanLoadMore));
            contentLayout.Children.Add(loadMorePaymentMethodsSeparator);

            paymentMethodsFilledSeparator.SetValue(HorizontalSeparatorFilled.IsUpperBorderVisibleProperty, false);
            contentLayout.Children.Add(paymentMethodsFilledSeparator);

            defaultPaymentPreferencesLabel.AutomationId = "DefaultPaymentPreferencesLabel";
            defaultPaymentPreferencesLabel.BackgroundColor = GetStaticResource<Color>("LightBackgroundColor");
            defaultPaymentPreferencesLabel.Text = (string)ProvideMarkupValue(new StaticTranslateExtension { Key = "ACCOUNT.MANAGE_PAYMENT_METHODS_PAGE.REMOVE_CONFIRMATION.OPEN_PAYMENT_PREFERENCES" }, defaultPaymentPreferencesLabel, HeaderLabel.TextProperty);
            contentLayout.Children.Add(defaultPaymentPreferencesLabel);
            contentLayout.Children.Add(defaultPaymentPreferencesSeparator);

            defaultDescriptionLabel.Padding = new Thickness(16.0, 12.0, 16.0, 12.0);
            defaultDescriptionLabel.AutomationId = "DefaultPaymentMethodsDescriptionLabel";
            defaultDescriptionLabel.BackgroundColor = GetStaticResource<Color>("LightBackgroundColor");
            defaultDescriptionLabel.HorizontalOptions = LayoutOptions.Fill;
            defaultDescriptionLabel.Style = GetStaticResource<Style>("TextGray");
            defaultDescriptionLabel.FontSize = 14.0;
            defaultDescriptionLabel.Text = (string)ProvideMarkupValue(new StaticTranslateExtension { Key = "ACCOUNT.MANAGE_PAYMENT_METHODS_PAGE.DEFAULT_DESCRIPTION" }, defaultDescriptionLabel, Label.TextProperty);
            contentLayout.Children.Add(defaultDescriptionLabel);
            contentLayout.Children.Add(defaultDescriptionSeparator);

            locationsLabel.AutomationId = "LocationsLabel";
            locationsLabel.BackgroundColor = GetStaticResource<Color>("LightBackgroundColor");
            locationsLabel.Text = (string)ProvideMarkupValue(new StaticTranslateExtension { Key = "ACCOUNT.PAYMENT_PREFERENCES_PAGE.LOCATIONS_LABEL" }, locationsLabel, HeaderLabel.TextProperty);
            contentLayout.Children.Add(locationsLabel);
            contentLayout.Children.Add(locationsSeparator);

            noLocationsLabel.Margin = new Thickness(16.0, 30.0);
            noLocationsLabel.AutomationId = "NoResultsLabel";
            noLocationsLabel.HorizontalTextAlignment = TextAlignment.Center;
            noLocationsLabel.SetBinding(VisualElement.IsVisibleProperty, nameof(ManagePaymentMethodsPageViewModel.NoLocationsAvailable));
            noLocationsLabel.Style = GetStaticResource<Style>("SubtitleLabel");
            noLocationsLabel.Text = (string)ProvideMarkupValue(new StaticTranslateExtension { Key = "GENERAL.ERROR_MESSAGE.NO_RESULTS" }, noLocationsLabel, Label.TextProperty);
            noLocationsLabel.VerticalTextAlignment = TextAlignment.Center;
            contentLayout.Children.Add(noLocationsLabel);

            noLocationsSeparator.SetBinding(VisualElement.IsVisibleProperty, nameof(ManagePaymentMethodsPageViewModel.NoLocationsAvailable));
            contentLayout.Children.Add(noLocationsSeparator);

            centresView.Margin = new Thickness(0.0, -1.0, 0.0, 0.0);
            centresView.AutomationId = "CentresDefaultPaymentMethods";
            centresView.BackgroundColor = GetStaticResource<Color>("LightBackgroundColor");
            contentLayout.Children.Add(centresView);

            loadingSeparator.SetBinding(VisualElement.IsVisibleProperty, nameof(ManagePaymentMethodsPageViewModel.IsLoading));
            contentLayout.Children.Add(loadingSeparator);

            loadMoreLocationsButton.AutomationId = "LoadMoreLocationsButton";
            loadMoreLocationsButton.SetBinding(Button.CommandProperty, nameof(ManagePaymentMethodsPageViewModel.LoadMoreLocationsCommand));
            loadMoreLocationsButton.HeightRequest = 40.0;
            loadMoreLocationsButton.SetBinding(VisualElement.IsVisibleProperty, nameof(ManagePaymentMethodsPageViewModel.CanLoadMoreLocations));
            loadMoreLocationsButton.Style = GetStaticResource<Style>("TertiaryContentButton");
            loadMoreLocationsButton.Text = (string)ProvideMarkupValue(new StaticTranslateExtension { Key = "BOOKING.INVENTORY_SEARCH_RESULTS_PAGE.SHOW_MORE" }, loadMoreLocationsButton, Button.TextProperty);
            contentLayout.Children.Add(loadMoreLocationsButton);

            loadMoreLocationsSeparator.SetBinding(VisualElement.IsVisibleProperty, nameof(ManagePaymentMethodsPageViewModel.CanLoadMoreLocations));
            contentLayout.Children.Add(loadMoreLocationsSeparator);

            scrollView.Content = contentLayout;
            refreshView.Content = scrollView;
            rootGrid.Children.Add(refreshView);

            addNewCardButton.Margin = new Thickness(20.0);
            addNewCardButton.AutomationId = "AddNewCardButton";
            addNewCardButton.SetBinding(Button.CommandProperty, nameof(ManagePaymentMethodsPageViewModel.AddPaymentMethodCommand));
            addNewCardButton.HorizontalOptions = LayoutOptions.End;
            addNewCardButton.SetBinding(VisualElement.IsVisibleProperty, nameof(ManagePaymentMethodsPageViewModel.HasAvailablePaymentMethods));
            addNewCardButton.Style = GetStaticResource<Style>("FloatingAddButton");
            addNewCardButton.TranslationX = (double)ProvideMarkupValue(new FlowDirectionExtension { Key = FlowDirectionType.PlusButtonTranslationX }, addNewCardButton, VisualElement.TranslationXProperty);
            addNewCardButton.TranslationY = -20.0;
            addNewCardButton.VerticalOptions = LayoutOptions.End;
            rootGrid.Children.Add(addNewCardButton);

            Content = rootGrid;
        }

        private static T GetStaticResource<T>(string key)
        {
            // A missing key or a value of another type throws instead of yielding a default.
            return (T)Application.Current.Resources[key];
        }

        private object ProvideMarkupValue(IMarkupExtension markupExtension, object target, BindableProperty property)
        {
            var serviceProvider = new global::Xamarin.Forms.Xaml.Internals.XamlServiceProvider();
            // Passes the target element and the page as the parent chain the extension can
            // inspect.
            serviceProvider.Add(typeof(IProvideValueTarget), new global::Xamarin.Forms.Xaml.Internals.SimpleValueTargetProvider(new object[] { target, this }, property, global::Xamarin.Forms.Internals.NameScope.GetNameScope(this)));
            return markupExtension.ProvideValue(serviceProvider);
        }
    }
}
