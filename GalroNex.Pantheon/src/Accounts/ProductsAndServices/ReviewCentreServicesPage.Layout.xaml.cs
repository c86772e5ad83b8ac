/*
 * Builds the service-review page in code: a scrolling stack of messages, a centre header, bound
 * services and parkings lists, a select-all row and a bound Next button.
 */
#pragma warning disable 1591

namespace GalroNex.Pantheon.Accounts.ProductsAndServices {

    using GalroNex.Pantheon.Accounts.Components;
    using GalroNex.Pantheon.Common.Components;
    using GalroNex.Pantheon.Common.Effects;
    using GalroNex.Pantheon.Common.MarkupExtensions;
    using GalroNex.Pantheon.Core.ViewModels.Accounts.ProductsAndServices;
    using Xamarin.CommunityToolkit.Converters;
    using Xamarin.Forms;
    using Xamarin.Forms.Internals;
    using Xamarin.Forms.Xaml;

    public sealed partial class ReviewCentreServicesPage : global::GalroNex.Pantheon.Common.Pages.BaseContentPage<ReviewCentreServicesPageViewModel> {

        private void InitializeComponent() {
            INameScope nameScope = NameScope.GetNameScope(this);
            if (nameScope == null) {
                nameScope = new NameScope();
            }
            NameScope.SetNameScope(this, nameScope);
            nameScope.RegisterName("root", this);
            if (StyleId == null) {
                StyleId = "root";
            }
            this.root = this;

            var listNotNullOrEmptyConverter = new ListIsNotNullOrEmptyConverter();
            Resources = new ResourceDictionary();
            Resources.Add("ListNotNullOrEmptyConverter", listNotNullOrEmptyConverter);

            Title = Translate(new StaticTranslateExtension {
                IsUppercase = true,
                Key = "ACCOUNT.WORKSPACES_AND_SERVICES.END_AGREEMENT.REVIEW_SERVICES_PAGE.TITLE"
            });

            var rootScrollView = new ScrollView();
            rootScrollView.Effects.Add(new DisableBounceEffect());

            var rootStackLayout = new StackLayout();
            rootStackLayout.BackgroundColor = (Color)FindStaticResource("LightBackgroundColor");
            rootStackLayout.Spacing = 0d;

            var endAgreementMessageLabel = new Label();
            endAgreementMessageLabel.Margin = new Thickness(16d, 20d);
            endAgreementMessageLabel.AutomationId = "EndAgreementsMessageLabel";
            endAgreementMessageLabel.Style = (Style)FindStaticResource("TextGray");
            endAgreementMessageLabel.Text = Translate(new StaticTranslateExtension {
                Key = "ACCOUNT.WORKSPACES_AND_SERVICES.END_AGREEMENT.REVIEW_SERVICES_PAGE.END_AGREEMENT_MESSAGE"
            });
            rootStackLayout.Children.Add(endAgreementMessageLabel);
            rootStackLayout.Children.Add(new HorizontalSeparatorFilled());

            var centreAndProductsInfoHeaderView = new CentreAndProductsInfoHeaderView();
            centreAndProductsInfoHeaderView.AutomationId = "CentreAndProductsInfo";
            centreAndProductsInfoHeaderView.SetBinding(CentreAndProductsInfoHeaderView.CentreInfoProperty, new Binding("CentreInfo"));
            centreAndProductsInfoHeaderView.SetBinding(CentreAndProductsInfoHeaderView.ProductsProperty, new Binding("SelectedProducts"));
            rootStackLayout.Children.Add(centreAndProductsInfoHeaderView);
            rootStackLayout.Children.Add(new HorizontalSeparatorFilled());

            var cancelledServicesHeaderLabel = new HeaderLabel();
            cancelledServicesHeaderLabel.AutomationId = "CancelledServicesLabel";
            cancelledServicesHeaderLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("Services", converter: listNotNullOrEmptyConverter));
            cancelledServicesHeaderLabel.Text = Translate(new StaticTranslateExtension {
                Key = "ACCOUNT.WORKSPACES_AND_SERVICES.END_AGREEMENT.REVIEW_SERVICES_PAGE.CANCELLED_SERVICES_HEADER"
            });
            rootStackLayout.Children.Add(cancelledServicesHeaderLabel);

            var cancelledServicesHeaderSeparator = new HorizontalSeparator();
            cancelledServicesHeaderSeparator.SetBinding(VisualElement.IsVisibleProperty, new Binding("Services", converter: listNotNullOrEmptyConverter));
            rootStackLayout.Children.Add(cancelledServicesHeaderSeparator);

            var cancelledServicesMessageLabel = new Label();
            cancelledServicesMessageLabel.Margin = new Thickness(16d, 20d);
            cancelledServicesMessageLabel.AutomationId = "CancelledServicesMessageLabel";
            cancelledServicesMessageLabel.BackgroundColor = (Color)FindStaticResource("LightBackgroundColor");
            cancelledServicesMessageLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("Services", converter: listNotNullOrEmptyConverter));
            cancelledServicesMessageLabel.Style = (Style)FindStaticResource("TextGray");
            cancelledServicesMessageLabel.Text = Translate(new StaticTranslateExtension {
                Key = "ACCOUNT.WORKSPACES_AND_SERVICES.END_AGREEMENT.REVIEW_SERVICES_PAGE.CANCELLED_SERVICES_MESSAGE"
            });
            rootStackLayout.Children.Add(cancelledServicesMessageLabel);

            var cancelledServicesMessageSeparator = new HorizontalSeparator();
            cancelledServicesMessageSeparator.SetBinding(VisualElement.IsVisibleProperty, new Binding("Services", converter: listNotNullOrEmptyConverter));
            rootStackLayout.Children.Add(cancelledServicesMessageSeparator);

            var servicesStackLayout = new StackLayout();
            servicesStackLayout.AutomationId = "Services";
            servicesStackLayout.SetBinding(BindableLayout.ItemsSourceProperty, new Binding("Services"));
            servicesStackLayout.SetBinding(VisualElement.IsVisibleProperty, new Binding("Services", converter: listNotNullOrEmptyConverter));
            servicesStackLayout.Spacing = 0d;
            BindableLayout.SetItemTemplate(servicesStackLayout, CreateGroupedServicesTemplate());
            rootStackLayout.Children.Add(servicesStackLayout);

            var selectServicesStackLayout = new StackLayout();
            selectServicesStackLayout.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsLastProduct", converter: (IValueConverter)FindStaticResource("InverseBoolConverter")));

            var selectServicesTopSeparator = new HorizontalSeparatorFilled();
            selectServicesTopSeparator.SetValue(HorizontalSeparatorFilled.IsUpperBorderVisibleProperty, false);
            selectServicesTopSeparator.SetBinding(VisualElement.IsVisibleProperty, new Binding("Services", converter: listNotNullOrEmptyConverter));
            selectServicesStackLayout.Children.Add(selectServicesTopSeparator);

            var selectServicesHeaderLabel = new HeaderLabel();
            selectServicesHeaderLabel.AutomationId = "SelectServicesLabel";
            selectServicesHeaderLabel.Text = Translate(new StaticTranslateExtension {
                Key = "ACCOUNT.WORKSPACES_AND_SERVICES.END_AGREEMENT.REVIEW_SERVICES_PAGE.SELECT_SERVICES_HEADER"
            });
            selectServicesStackLayout.Children.Add(selectServicesHeaderLabel);
            selectServicesStackLayout.Children.Add(new HorizontalSeparator());

            var selectServicesMessageLabel = new Label();
            selectServicesMessageLabel.Margin = new Thickness(16d, 20d);
            selectServicesMessageLabel.AutomationId = "SelectServicesMessageLabel";
            selectServicesMessageLabel.BackgroundColor = (Color)FindStaticResource("LightBackgroundColor");
            selectServicesMessageLabel.Style = (Style)FindStaticResource("TextGray");
            selectServicesMessageLabel.Text = Translate(new StaticTranslateExtension {
                Key = "ACCOUNT.WORKSPACES_AND_SERVICES.END_AGREEMENT.REVIEW_SERVICES_PAGE.SELECT_SERVICES_MESSAGE"
            });
            selectServicesStackLayout.Children.Add(selectServicesMessageLabel);
            selectServicesStackLayout.Children.Add(new HorizontalSeparatorFilled());

            var selectAllStackLayout = new StackLayout();
            selectAllStackLayout.Padding = new Thickness(0d, 24d);
            selectAllStackLayout.AutomationId = "SelectAllStackLayout";
            selectAllStackLayout.BackgroundColor = (Color)FindStaticResource("LightBackgroundColor");
            selectAllStackLayout.SetBinding(VisualElement.IsEnabledProperty, new Binding("IsSelectAllEnabled"));
            selectAllStackLayout.Orientation = StackOrientation.Horizontal;
            selectAllStackLayout.Spacing = 0d;

            var selectAllTapGestureRecognizer = new TapGestureRecognizer();
            selectAllTapGestureRecognizer.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("SelectAllCommand"));
            selectAllTapGestureRecognizer.NumberOfTapsRequired = 1;
            selectAllStackLayout.GestureRecognizers.Add(selectAllTapGestureRecognizer);

            var selectAllCheckbox = new Checkbox();
            selectAllCheckbox.Margin = new Thickness(16d, 0d);
            selectAllCheckbox.AutomationId = "SelectAllCheckBox";
            selectAllCheckbox.SetBinding(Checkbox.IsCheckedProperty, new Binding("SelectAllParkings", BindingMode.OneWay));
            selectAllCheckbox.SetBinding(VisualElement.IsEnabledProperty, new Binding("IsSelectAllEnabled"));
            selectAllCheckbox.VerticalOptions = LayoutOptions.Center;
            selectAllStackLayout.Children.Add(selectAllCheckbox);

            var selectAllLabel = new Label();
            selectAllLabel.AutomationId = "SelectAllLabel";
            selectAllLabel.Style = (Style)FindStaticResource("PickerSelectedLabel");
            selectAllLabel.Text = Translate(new StaticTranslateExtension {
                Key = "ACCOUNT.WORKSPACES_AND_SERVICES.END_AGREEMENT.REVIEW_SERVICES_PAGE.SELECT_ALL"
            });
            selectAllLabel.VerticalOptions = LayoutOptions.Center;
            selectAllStackLayout.Children.Add(selectAllLabel);

            selectServicesStackLayout.Children.Add(selectAllStackLayout);
            selectServicesStackLayout.Children.Add(new HorizontalSeparator());
            rootStackLayout.Children.Add(selectServicesStackLayout);

            var parkingsStackLayout = new StackLayout();
            parkingsStackLayout.AutomationId = "ParkingsList";
            parkingsStackLayout.BackgroundColor = (Color)FindStaticResource("PageBackgroundColor");
            parkingsStackLayout.SetBinding(BindableLayout.ItemsSourceProperty, new Binding("Parkings"));
            parkingsStackLayout.Spacing = 0d;
            parkingsStackLayout.VerticalOptions = LayoutOptions.FillAndExpand;
            BindableLayout.SetItemTemplate(parkingsStackLayout, CreateGroupedParkingItemTemplate());
            rootStackLayout.Children.Add(parkingsStackLayout);

            var bottomSeparator = new HorizontalSeparatorFilled();
            bottomSeparator.SetValue(HorizontalSeparatorFilled.IsUpperBorderVisibleProperty, false);
            rootStackLayout.Children.Add(bottomSeparator);

            var continueAreaContentView = new ContentView();
            continueAreaContentView.BackgroundColor = (Color)FindStaticResource("LightBackgroundColor");

            var nextButton = new Button();
            nextButton.Margin = new Thickness(16d, 30d, 16d, 40d);
            nextButton.AutomationId = "NextCommand";
            nextButton.SetBinding(Button.CommandProperty, new Binding("NextCommand"));
            nextButton.Style = (Style)FindStaticResource("PrimaryButton");
            nextButton.SetBinding(Button.TextProperty, new Binding("ButtonText"));
            nextButton.VerticalOptions = LayoutOptions.End;
            continueAreaContentView.Content = nextButton;
            rootStackLayout.Children.Add(continueAreaContentView);

            rootScrollView.Content = rootStackLayout;
            Content = rootScrollView;
        }

        private object FindStaticResource(string key) {
            // Page resources hold only the list converter, so every other key falls back to
            // application resources.
            if (Resources != null && Resources.TryGetValue(key, out var value)) {
                return value;
            }
            return global::Xamarin.Forms.Application.Current.Resources[key];
        }

        private static string Translate(StaticTranslateExtension extension) {
            // Passes no service provider, so the extension must produce its text from its own
            // properties alone.
            return (string)((IMarkupExtension)extension).ProvideValue(null);
        }
    }
}
