/*
 * Builds the accounts page in code: a collection view bound to Items that loads more near the end,
 * with a busy loader footer and an empty-state label, plus a floating add button.
 */
using GalroNex.Pantheon.Common.Components;
using GalroNex.Pantheon.Common.MarkupExtensions;
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.Common.Helpers.Direction;
using GalroNex.Pantheon.Core.ViewModels.Accounts;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Accounts
{
    using Application = Xamarin.Forms.Application;

    public sealed partial class ManageAccountsPage : BaseContentPage<ManageAccountsPageViewModel>
    {
        private ManageAccountsPage root;
        private CustomCollectionView collectionView;

        public ManageAccountsPage(ManageAccountsPageViewModel viewModel) : base(viewModel)
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Resources is assigned before the styles are added, so later GetResource lookups of these
        /// keys hit the page dictionary first.
        /// </summary>
        private void InitializeComponent()
        {
            root = this;
            collectionView = new CustomCollectionView();

            var resources = new ResourceDictionary();
            Resources = resources;

            var headerGrayLabel = new Style(typeof(Label))
            {
                BasedOn = (Style)GetResource("HeaderLabel")
            };
            headerGrayLabel.Setters.Add(new Setter { Property = Label.TextColorProperty, Value = Color.FromHex("#414141") });
            headerGrayLabel.Setters.Add(new Setter { Property = Label.FontSizeProperty, Value = 14d });
            resources.Add("HeaderGrayLabel", headerGrayLabel);

            var emptyLabel = new Style(typeof(Label))
            {
                BasedOn = (Style)GetResource("LabelBase")
            };
            emptyLabel.Setters.Add(new Setter { Property = Label.FontSizeProperty, Value = 16d });
            emptyLabel.Setters.Add(new Setter { Property = Label.TextColorProperty, Value = GetResource("DarkTextColor") });
            resources.Add("EmptyLabel", emptyLabel);

            var companyDetailLabel = new Style(typeof(Label))
            {
                BasedOn = (Style)GetResource("BodyTextGray")
            };
            companyDetailLabel.Setters.Add(new Setter { Property = Label.LineHeightProperty, Value = 1.2 });
            resources.Add("CompanyDetailLabel", companyDetailLabel);

            var missingInformationLabel = new Style(typeof(Label))
            {
                BasedOn = (Style)GetResource("LabelBase")
            };
            missingInformationLabel.Setters.Add(new Setter { Property = Label.FontSizeProperty, Value = 14d });
            missingInformationLabel.Setters.Add(new Setter { Property = Label.TextColorProperty, Value = GetResource("DarkTextColor") });
            resources.Add("MissingInformationLabel", missingInformationLabel);

            Title = (string)((IMarkupExtension)new StaticTranslateExtension
            {
                IsUppercase = true,
                Key = "ACCOUNT.MANAGE_ACCOUNTS_PAGE.MANAGE_COMPANIES"
            }).ProvideValue(null);
            BackgroundColor = (Color)GetResource("PageBackgroundColor");
            SetValue(CommonContentPage.InitializedProperty, true);

            AbsoluteLayout.SetLayoutBounds(collectionView, new Rectangle(0d, 0d, 1d, 1d));
            AbsoluteLayout.SetLayoutFlags(collectionView, AbsoluteLayoutFlags.All);
            collectionView.AutomationId = "CollectionView";
            collectionView.SetBinding(StructuredItemsView.HeaderProperty, new Binding("."));
            collectionView.SetBinding(CustomCollectionView.IsScrollingEnabledProperty, new Binding("IsCollectionViewScrollingEnabled"));
            collectionView.SetBinding(ItemsView.ItemsSourceProperty, new Binding("Items"));
            collectionView.RemainingItemsThreshold = 1;
            collectionView.SetBinding(ItemsView.RemainingItemsThresholdReachedCommandProperty, new Binding("LoadMoreCommand"));
            collectionView.SelectionMode = SelectionMode.None;

            var noResultsLabel = new Label
            {
                Margin = new Thickness(16d, 32d, 16d, 0d),
                AutomationId = "NoResultsLabel",
                HorizontalOptions = LayoutOptions.Center,
                HorizontalTextAlignment = TextAlignment.Center
            };
            CompressedLayout.SetIsHeadless(noResultsLabel, true);
            noResultsLabel.SetBinding(IsVisibleProperty, new Binding("Initialized"));
            noResultsLabel.Style = (Style)GetResource("SubtitleLabel");
            noResultsLabel.SetBinding(Label.TextProperty, new Binding("SwitchableAccountManager.NoResultsText"));
            collectionView.EmptyView = noResultsLabel;

            collectionView.HeaderTemplate = new DataTemplate(new HeaderTemplateLoader { root = this }.LoadDataTemplate);
            collectionView.ItemTemplate = new DataTemplate(new ItemTemplateLoader { root = this }.LoadDataTemplate);

            var footerLayout = new AbsoluteLayout
            {
                Padding = new Thickness(0d, 16d)
            };
            var loader = new Loader();
            AbsoluteLayout.SetLayoutBounds(loader, new Rectangle(0.5, 0.5, -1d, -1d));
            AbsoluteLayout.SetLayoutFlags(loader, AbsoluteLayoutFlags.PositionProportional);
            loader.AutomationId = "CollectionViewLoader";
            loader.HorizontalOptions = LayoutOptions.Center;
            loader.SetBinding(Loader.IsRunningProperty, new Binding("BindingContext.IsBusy", source: root));
            loader.SetBinding(IsVisibleProperty, new Binding("BindingContext.IsBusy", source: root));
            loader.Text = (string)((IMarkupExtension)new StaticTranslateExtension
            {
                Key = "COMPONENTS.LOADER.LOADING"
            }).ProvideValue(null);
            footerLayout.Children.Add(loader);
            collectionView.Footer = footerLayout;

            var contentLayout = new AbsoluteLayout();
            contentLayout.Children.Add(collectionView);

            var addCompanyButton = new Button();
            AbsoluteLayout.SetLayoutBounds(addCompanyButton, new Rectangle(1d, 1d, 50d, 50d));
            AbsoluteLayout.SetLayoutFlags(addCompanyButton, AbsoluteLayoutFlags.PositionProportional);
            addCompanyButton.AutomationId = "AddCompanyButton";
            addCompanyButton.SetBinding(Button.CommandProperty, new Binding("AddCompanyCommand"));
            addCompanyButton.SetBinding(IsVisibleProperty, new Binding("Initialized"));
            addCompanyButton.Style = (Style)GetResource("FloatingAddButton");
            addCompanyButton.TranslationX = (double)((IMarkupExtension)new FlowDirectionExtension
            {
                Key = FlowDirectionType.FloatingButtonTranslation
            }).ProvideValue(null);
            addCompanyButton.TranslationY = -20d;
            contentLayout.Children.Add(addCompanyButton);

            Content = contentLayout;
        }

        /// <summary>
        /// Page resources win, and the application dictionary is the fallback when the page has
        /// none.
        /// </summary>
        private object GetResource(string key)
        {
            if (Resources != null && Resources.TryGetValue(key, out var value))
            {
                return value;
            }

            return Application.Current.Resources[key];
        }
    }
}
