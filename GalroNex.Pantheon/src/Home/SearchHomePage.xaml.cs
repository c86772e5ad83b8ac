/*
 * Builds the search home page in code. A company picker sits above a vertical scroll view holding
 * a greeting, a centre search component, an upgrade-membership tile and a wrapping list of
 * call-to-action items, all bound to the page's view model. The authenticated-only parts show when
 * IsAuthenticated is true, and the welcome label shows only when it is false.
 */
using GalroNex.Pantheon.Common.Behaviors;
using GalroNex.Pantheon.Common.Components;
using GalroNex.Pantheon.Common.Converters;
using GalroNex.Pantheon.Common.Effects;
using GalroNex.Pantheon.Common.MarkupExtensions;
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.ViewModels.Home;
using GalroNex.Pantheon.Models.Models.Common.PersonName;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using ToolbarItem = GalroNex.Pantheon.Common.Components.NavigationBar.ToolbarItem;

namespace GalroNex.Pantheon.Home
{
    using Application = Xamarin.Forms.Application;

    public sealed partial class SearchHomePage : BaseContentPage<SearchHomePageViewModel>, IScrollToTopAware
    {
        private SearchHomePage root;
        /// <summary>
        /// Assigned while the constructor builds the layout, so ScrollToTop can reach the scroll
        /// view afterwards.
        /// </summary>
        private Xamarin.Forms.ScrollView ScrollView;
        private SearchForCentresComponent searchWithSuggestions;

        public SearchHomePage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Jumps to the origin without animation; the returned task is not awaited.
        /// </summary>
        public void ScrollToTop() => ScrollView.ScrollToAsync(0, 0, false);

        private void InitializeComponent()
        {
            DataTemplate ctaItemTemplate = new DataTemplate(new CtaItemTemplateLoader().LoadDataTemplate);
            Resources = new ResourceDictionary
            {
                { "ctaItemTemplate", ctaItemTemplate },
                { nameof(PersonalNameConverter), new PersonalNameConverter() }
            };
            root = this;

            BackgroundColor = (Color)Application.Current.Resources["PageBackgroundColor"];
            IsHelpToolbarItemVisible = (bool)((IMarkupExtension)new FeatureEnabledMarkupExtension { FeatureId = "HELP_SECTION" }).ProvideValue(null);
            SetValue(CommonContentPage.IsOverlayVisibleProperty, true);
            SetValue(CommonContentPage.NavigationBarOverlayHorizontalOptionsProperty, LayoutOptions.Start);

            var logoView = new LogoView();
            logoView.SetBinding(LogoView.CommandProperty, new Binding("NavigationBar.LogoCommand"));
            SetValue(CommonContentPage.NavigationBarOverlayProperty, logoView);

            var openProfileToolbarItem = new ToolbarItem();
            openProfileToolbarItem.SetBinding(ToolbarItem.TitleProperty, new Binding("UserContext.PersonalName", converter: (IValueConverter)Resources[nameof(PersonalNameConverter)], converterParameter: PersonalNameFormat.Initials));
            openProfileToolbarItem.SetValue(ToolbarItem.AutomationIdProperty, "OpenProfileToolbarItem");
            openProfileToolbarItem.SetBinding(ToolbarItem.CommandProperty, new Binding("NavigationBar.OpenProfileCommand"));
            openProfileToolbarItem.SetBinding(ToolbarItem.IsInitialsToolbarItemProperty, new Binding("IsAuthenticated"));
            openProfileToolbarItem.SetValue(ToolbarItem.IconSourceProperty, new FontImageSource
            {
                FontFamily = (string)Application.Current.Resources["PantheonIcons"],
                Glyph = "\ue948",
                Size = 24,
                Color = (Color)Application.Current.Resources["DarkTextColor"]
            });
            ToolbarItemsSource.Add(openProfileToolbarItem);

            var pageGrid = new Grid
            {
                RowDefinitions =
                {
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Star }
                },
                RowSpacing = 0
            };

            var companyPicker = new CompanyPicker
            {
                HeightRequest = 40
            };
            Grid.SetRow(companyPicker, 0);
            companyPicker.SetBinding(CompanyPicker.AccountNumberFormattedProperty, new Binding("AccountNumberFormatted"));
            companyPicker.SetBinding(CompanyPicker.ChevronTypeProperty, new Binding("CompanyPickerChevronType"));
            companyPicker.SetBinding(CompanyPicker.CommandProperty, new Binding("CompanyPickerCommand"));
            companyPicker.SetBinding(IsVisibleProperty, new Binding("IsAuthenticated"));
            companyPicker.SetBinding(CompanyPicker.TextProperty, new Binding("CompanyNameFormatted"));
            pageGrid.Children.Add(companyPicker);

            var scrollView = new Xamarin.Forms.ScrollView
            {
                HorizontalScrollBarVisibility = ScrollBarVisibility.Never,
                Orientation = ScrollOrientation.Vertical,
                VerticalOptions = LayoutOptions.Start,
                VerticalScrollBarVisibility = ScrollBarVisibility.Never
            };
            Grid.SetRow(scrollView, 1);
            scrollView.Effects.Add(new ScrollViewContentAdjustmentEffect());
            ScrollView = scrollView;

            var contentGrid = new Grid
            {
                RowDefinitions =
                {
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto }
                },
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = new OnIdiom<GridLength> { Phone = new GridLength(18), Tablet = new GridLength(1, GridUnitType.Star) } },
                    new ColumnDefinition { Width = new OnIdiom<GridLength> { Phone = GridLength.Star, Tablet = new GridLength(8, GridUnitType.Star) } },
                    new ColumnDefinition { Width = new OnIdiom<GridLength> { Phone = new GridLength(18), Tablet = new GridLength(1, GridUnitType.Star) } }
                }
            };

            var whereWouldYouLikeToWorkBehavior = new InterpolateBehavior();
            whereWouldYouLikeToWorkBehavior.SetValue(InterpolateBehavior.TargetPropertyNameProperty, "Text");
            whereWouldYouLikeToWorkBehavior.Text = Translate("HOME.NEW_USER_PAGE.WHERE_WOULD_YOU_LIKE_TO_WORK");
            var firstNameInterpolation = new Interpolation();
            firstNameInterpolation.SetValue(Interpolation.KeyProperty, "ConsumerInputFirstName");
            firstNameInterpolation.SetBinding(Interpolation.ValueProperty, new Binding("LoggedUserAddressName", stringFormat: "{{{{ConsumerInputBoldStart}}}}{0}{{{{ConsumerInputBoldEnd}}}}"));
            whereWouldYouLikeToWorkBehavior.Interpolations.Add(firstNameInterpolation);

            var whereWouldYouLikeToWorkLabel = new LinkableLabel
            {
                Margin = new Thickness(34, 20),
                AutomationId = "WhereWouldYouLikeToWorkLabel",
                HorizontalTextAlignment = TextAlignment.Center,
                LinkStyle = (Style)Application.Current.Resources["Headline1Bold"],
                Style = (Style)Application.Current.Resources["Headline1Light"]
            };
            Grid.SetColumn(whereWouldYouLikeToWorkLabel, 1);
            whereWouldYouLikeToWorkLabel.SetBinding(IsVisibleProperty, new Binding("IsAuthenticated"));
            whereWouldYouLikeToWorkLabel.SetValue(LinkableLabel.LinkPatternEndProperty, "ConsumerInputBoldEnd");
            whereWouldYouLikeToWorkLabel.SetValue(LinkableLabel.LinkPatternStartProperty, "ConsumerInputBoldStart");
            whereWouldYouLikeToWorkLabel.Behaviors.Add(whereWouldYouLikeToWorkBehavior);
            contentGrid.Children.Add(whereWouldYouLikeToWorkLabel);

            var welcomeLabel = new Label
            {
                Margin = new Thickness(44, 24),
                AutomationId = "WelcomeLabel",
                HorizontalTextAlignment = TextAlignment.Center,
                Style = (Style)Application.Current.Resources["Headline1Light"],
                Text = Translate("HOME.HOME_UNAUTHORIZED_PAGE.WELCOME")
            };
            Grid.SetColumn(welcomeLabel, 1);
            welcomeLabel.SetBinding(IsVisibleProperty, new Binding("IsAuthenticated", converter: (IValueConverter)Application.Current.Resources["InverseBoolConverter"]));
            contentGrid.Children.Add(welcomeLabel);

            var searchForCentres = new SearchForCentresComponent
            {
                Margin = new Thickness(0, 0, 0, 20),
                AutomationId = "SearchWithSuggestionsSearchHomePageId"
            };
            Grid.SetRow(searchForCentres, 1);
            Grid.SetColumn(searchForCentres, 1);
            searchForCentres.SetBinding(BindableObject.BindingContextProperty, new Binding("SearchService"));
            searchWithSuggestions = searchForCentres;
            contentGrid.Children.Add(searchForCentres);

            var upgradeMembershipTile = new StackLayout
            {
                Margin = new Thickness(0, 0, 0, 20),
                Padding = new Thickness(16),
                AutomationId = "UpgradeMembershipTile",
                BackgroundColor = (Color)Application.Current.Resources["SecondaryColor"],
                Spacing = 6
            };
            Grid.SetRow(upgradeMembershipTile, 2);
            Grid.SetColumn(upgradeMembershipTile, 1);
            upgradeMembershipTile.SetBinding(IsVisibleProperty, new Binding("ShowUpgradeMembership"));

            upgradeMembershipTile.Children.Add(new Image
            {
                Margin = new Thickness(0, 16),
                AutomationId = "UpgradeMembershipIcon",
                HorizontalOptions = LayoutOptions.Center,
                Source = new FontImageSource
                {
                    FontFamily = (string)Application.Current.Resources["PantheonIcons"],
                    Glyph = "\ue974",
                    Size = 37,
                    Color = (Color)Application.Current.Resources["LightTextColor"]
                }
            });

            upgradeMembershipTile.Children.Add(new Label
            {
                Margin = new Thickness(0, 0, 0, 8),
                AutomationId = "UpgradeMembershipTitle",
                HorizontalTextAlignment = TextAlignment.Center,
                Style = (Style)Application.Current.Resources["Headline1Bold"],
                TextColor = (Color)Application.Current.Resources["LightTextColor"],
                FormattedText = new FormattedString
                {
                    Spans =
                    {
                        new Span
                        {
                            Text = Translate("PRODUCTS.UPGRADE_MEMBERSHIP_TILE.TITLE1")
                        },
                        new Span
                        {
                            Text = System.Environment.NewLine
                        },
                        new Span
                        {
                            Text = Translate("PRODUCTS.UPGRADE_MEMBERSHIP_TILE.TITLE2")
                        },
                        new Span
                        {
                            Text = System.Environment.NewLine
                        },
                        new Span
                        {
                            Text = Translate("PRODUCTS.UPGRADE_MEMBERSHIP_TILE.TITLE3")
                        }
                    }
                }
            });

            var descriptionBehavior = new InterpolateBehavior();
            descriptionBehavior.SetValue(InterpolateBehavior.TargetPropertyNameProperty, "Text");
            descriptionBehavior.Text = Translate("PRODUCTS.UPGRADE_MEMBERSHIP_TILE.DESCRIPTION");
            var percentageInterpolation = new Interpolation();
            percentageInterpolation.SetValue(Interpolation.KeyProperty, "ConsumerInput_Percentage");
            percentageInterpolation.SetValue(Interpolation.ValueProperty, "40");
            descriptionBehavior.Interpolations.Add(percentageInterpolation);

            var descriptionLabel = new Label
            {
                Margin = new Thickness(0, 0, 0, 16),
                AutomationId = "UpgradeMembershipDescription",
                HorizontalTextAlignment = TextAlignment.Center,
                LineHeight = 1.2,
                Style = (Style)Application.Current.Resources["TooltipLabel"]
            };
            descriptionLabel.Behaviors.Add(descriptionBehavior);
            upgradeMembershipTile.Children.Add(descriptionLabel);

            var upgradeMembershipButton = new MultilineButton
            {
                AutomationId = "UpgradeMembershipButton",
                BorderWidth = 0,
                HeightRequest = 48
            };
            upgradeMembershipButton.SetBinding(Button.CommandProperty, new Binding("UpgradeMembershipCommand"));
            upgradeMembershipButton.SetDynamicResource(Button.FontFamilyProperty, "LatoBold");
            upgradeMembershipButton.Style = (Style)Application.Current.Resources["SecondaryWithLightBackground"];
            upgradeMembershipButton.Text = Translate("PRODUCTS.UPGRADE_MEMBERSHIP_TILE.BUTTON", isUppercase: true);
            upgradeMembershipTile.Children.Add(upgradeMembershipButton);

            contentGrid.Children.Add(upgradeMembershipTile);

            var ctaFlexLayout = new CtaFlexLayout
            {
                AlignItems = FlexAlignItems.Start,
                Direction = FlexDirection.Row,
                JustifyContent = FlexJustify.SpaceBetween,
                Wrap = FlexWrap.Wrap
            };
            Grid.SetRow(ctaFlexLayout, 3);
            Grid.SetColumn(ctaFlexLayout, 1);
            BindableLayout.SetItemTemplate(ctaFlexLayout, (DataTemplate)Resources["ctaItemTemplate"]);
            ctaFlexLayout.SetBinding(BindableLayout.ItemsSourceProperty, new Binding("CtaItems"));
            ctaFlexLayout.Margin = new OnIdiom<Thickness>
            {
                Phone = new Thickness(0),
                Tablet = new Thickness(0, 30, 0, 0)
            };
            contentGrid.Children.Add(ctaFlexLayout);

            scrollView.Content = contentGrid;
            pageGrid.Children.Add(scrollView);

            Content = pageGrid;
        }

        private static string Translate(string key, bool isUppercase = false)
        {
            var translateExtension = new StaticTranslateExtension
            {
                Key = key,
                IsUppercase = isUppercase
            };
            // Resolves the key through the markup extension with no service provider, casting the
            // result to a string.
            return (string)((IMarkupExtension)translateExtension).ProvideValue(null);
        }
    }
}
