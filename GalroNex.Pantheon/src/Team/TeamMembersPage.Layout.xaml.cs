/*
 * Builds the team members page in code rather than XAML. It sets up page resources, bindings and a
 * profile toolbar item, then an absolute layout holding a company picker, a pull-to-refresh list
 * with header, empty view and loading footer, a floating add button, and a login prompt. The
 * IsAuthenticated binding shows either the list content or the login prompt, never both.
 */
using GalroNex.Pantheon.Common.Components;
using GalroNex.Pantheon.Common.Converters;
using GalroNex.Pantheon.Common.MarkupExtensions;
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Common.TemplateSelectors;
using GalroNex.Pantheon.Core.Common.Helpers.Direction;
using GalroNex.Pantheon.Core.Common.Helpers;
using GalroNex.Pantheon.Core.ViewModels.Team;
using System;
using System.Windows.Input;
using GalroNex.Pantheon.Configuration.Core;
using GalroNex.Pantheon.Models.Models.Common.PersonName;
using Xamarin.CommunityToolkit.Converters;
using Xamarin.CommunityToolkit.UI.Views;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using NavigationBarToolbarItem = GalroNex.Pantheon.Common.Components.NavigationBar.ToolbarItem;

namespace GalroNex.Pantheon.Team
{
    using Application = Xamarin.Forms.Application;

    public sealed partial class TeamMembersPage : BaseContentPage<TeamMembersPageViewModel>
    {
        /// <summary>
        /// Set to this so the footer loader can bind to the page's BindingContext through an
        /// explicit source.
        /// </summary>
        private TeamMembersPage teamMembersPage;

        private void InitializeComponent()
        {
            string Translate(string key, bool isUppercase = false) =>
                (string)((IMarkupExtension)new StaticTranslateExtension { Key = key, IsUppercase = isUppercase }).ProvideValue(null);

            teamMembersPage = this;

            var appResources = Application.Current.Resources;
            var inverseBoolConverter = (IValueConverter)appResources["InverseBoolConverter"];

            // Page resources
            var personalNameConverter = new PersonalNameConverter();
            var smallLinkLabel = new Style(typeof(Span))
            {
                BasedOn = (Style)appResources["LinkableLabelSpanStyle"]
            };
            smallLinkLabel.Setters.Add(new Setter { Property = Span.FontSizeProperty, Value = appResources["BodyFontSize"] });

            var pageResources = new ResourceDictionary();
            pageResources.Add("ListIsNullOrEmptyConverter", new ListIsNullOrEmptyConverter());
            pageResources.Add("ListNotNullOrEmptyConverter", new ListIsNotNullOrEmptyConverter());
            pageResources.Add("PersonalNameConverter", personalNameConverter);
            pageResources.Add("True", true);
            pageResources.Add("SmallLinkLabel", smallLinkLabel);

            // Page properties
            Title = Translate("MY_TEAM.TEAM_MEMBERS.TITLE", true);
            BackgroundColor = (Color)appResources["PageBackgroundColor"];
            IsHelpToolbarItemVisible = (bool)((IMarkupExtension)new FeatureEnabledMarkupExtension { FeatureId = "HELP_SECTION" }).ProvideValue(null);
            SetBinding(CommonContentPage.IsOverlayVisibleProperty, new Binding("HasNavigationBar"));
            SetBinding(CommonContentPage.IsTitleVisibleProperty, new Binding("HasNavigationBar", converter: inverseBoolConverter));
            SetValue(CommonContentPage.NavigationBarOverlayHorizontalOptionsProperty, LayoutOptions.Start);

            var logoView = new LogoView();
            logoView.SetBinding(LogoView.CommandProperty, new Binding("NavigationBar.LogoCommand"));
            SetValue(CommonContentPage.NavigationBarOverlayProperty, logoView);

            Resources.Add(pageResources);

            // Item templates
            var userItemTemplateLoader = new UserItemTemplateLoader { root = this };
            var userItemTemplate = new DataTemplate(userItemTemplateLoader.LoadDataTemplate);
            userItemTemplateLoader.parentValues = new object[] { userItemTemplate, this };
            Resources.Add("UserItemTemplate", userItemTemplate);

            var memberItemTemplateLoader = new MemberItemTemplateLoader { root = this };
            var memberItemTemplate = new DataTemplate(memberItemTemplateLoader.LoadDataTemplate);
            memberItemTemplateLoader.parentValues = new object[] { memberItemTemplate, this };
            Resources.Add("MemberItemTemplate", memberItemTemplate);

            var dataTemplateSelector = new TeamMembersTemplateSelector
            {
                MemberItemTemplate = memberItemTemplate,
                UserItemTemplate = userItemTemplate
            };
            Resources.Add("DataTemplateSelector", dataTemplateSelector);

            var selectTeamMemberItemTemplateLoader = new SelectTeamMemberItemTemplateLoader { root = this };
            var selectTeamMemberItemTemplate = new DataTemplate(selectTeamMemberItemTemplateLoader.LoadDataTemplate);
            selectTeamMemberItemTemplateLoader.parentValues = new object[] { selectTeamMemberItemTemplate, this };
            Resources.Add("SelectTeamMemeberItemTemplate", selectTeamMemberItemTemplate);

            // Profile toolbar item
            var profileToolbarItem = new NavigationBarToolbarItem();
            profileToolbarItem.SetBinding(NavigationBarToolbarItem.TitleProperty, new Binding("UserContext.PersonalName", converter: personalNameConverter, converterParameter: PersonalNameFormat.Initials));
            profileToolbarItem.SetValue(NavigationBarToolbarItem.AutomationIdProperty, "OpenProfileToolbarItem");
            profileToolbarItem.SetBinding(NavigationBarToolbarItem.CommandProperty, new Binding("NavigationBar.OpenProfileCommand"));
            profileToolbarItem.SetBinding(NavigationBarToolbarItem.IsInitialsToolbarItemProperty, new Binding("IsAuthenticated"));
            profileToolbarItem.SetBinding(NavigationBarToolbarItem.IsVisibleProperty, new Binding("HasNavigationBar"));
            profileToolbarItem.SetValue(NavigationBarToolbarItem.IconSourceProperty, new FontImageSource
            {
                FontFamily = (string)appResources["PantheonIcons"],
                Glyph = "\uE948",
                Size = 24d,
                Color = (Color)appResources["DarkTextColor"]
            });
            ToolbarItemsSource.Add(profileToolbarItem);

            // Layout
            var rootLayout = new AbsoluteLayout();
            CompressedLayout.SetIsHeadless(rootLayout, true);

            var contentLayout = new StackLayout { Spacing = 0d };
            AbsoluteLayout.SetLayoutBounds(contentLayout, new Rectangle(0d, 0d, 1d, 1d));
            AbsoluteLayout.SetLayoutFlags(contentLayout, AbsoluteLayoutFlags.All);
            contentLayout.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsAuthenticated"));

            var companyPicker = new CompanyPicker { HeightRequest = 40d };
            companyPicker.SetBinding(CompanyPicker.AccountNumberFormattedProperty, new Binding("AccountNumberFormatted"));
            companyPicker.SetBinding(CompanyPicker.ChevronTypeProperty, new Binding("CompanyPickerChevronType"));
            companyPicker.SetBinding(CompanyPicker.CommandProperty, new Binding("CompanyPickerCommand"));
            companyPicker.SetBinding(VisualElement.IsVisibleProperty, new Binding("HasNavigationBar"));
            companyPicker.SetBinding(CompanyPicker.TextProperty, new Binding("CompanyNameFormatted"));
            contentLayout.Children.Add(companyPicker);

            var refreshView = new RefreshView
            {
                RefreshColor = (Color)appResources["PrimaryColor"]
            };
            refreshView.SetBinding(RefreshView.CommandProperty, new Binding("RefreshCommand"));
            refreshView.SetBinding(RefreshView.IsRefreshingProperty, new Binding("IsRefreshing"));

            var collectionView = new CustomCollectionView
            {
                BackgroundColor = (Color)appResources["PageBackgroundColor"],
                ItemTemplate = dataTemplateSelector,
                RemainingItemsThreshold = 1,
                SelectionMode = SelectionMode.None,
                VerticalOptions = LayoutOptions.FillAndExpand
            };
            collectionView.SetBinding(StructuredItemsView.HeaderProperty, new Binding("."));
            collectionView.SetBinding(CustomCollectionView.IsScrollingEnabledProperty, new Binding("IsCollectionViewScrollingEnabled"));
            collectionView.SetBinding(ItemsView.ItemsSourceProperty, new Binding("Items"));
            collectionView.SetBinding(ItemsView.RemainingItemsThresholdReachedCommandProperty, new Binding("LoadMoreCommand"));

            var headerTemplateLoader = new HeaderTemplateLoader { root = this };
            var headerTemplate = new DataTemplate(headerTemplateLoader.LoadDataTemplate);
            headerTemplateLoader.parentValues = new object[] { headerTemplate, collectionView, refreshView, contentLayout, rootLayout, this };
            collectionView.HeaderTemplate = headerTemplate;

            // Empty view
            var emptyGrid = new Grid();
            CompressedLayout.SetIsHeadless(emptyGrid, true);

            var emptyLayout = new StackLayout
            {
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center
            };
            CompressedLayout.SetIsHeadless(emptyLayout, true);
            emptyLayout.SetBinding(VisualElement.IsVisibleProperty, new Binding("InitialLoadComplete"));

            var noResultsLabel = new Label
            {
                Margin = new Thickness(16d, 0d),
                HorizontalOptions = LayoutOptions.Center,
                HorizontalTextAlignment = TextAlignment.Center,
                Style = (Style)appResources["Headline2Bold"],
                Text = Translate("MY_TEAM.TEAM_MEMBERS.NO_RESULTS_FOUND"),
                VerticalOptions = LayoutOptions.Center
            };
            emptyLayout.Children.Add(noResultsLabel);

            var emptyListLabel = new Label
            {
                Margin = new Thickness(16d, 0d),
                HorizontalOptions = LayoutOptions.Center,
                HorizontalTextAlignment = TextAlignment.Center,
                Style = (Style)appResources["SubtitleLabel"],
                Text = Translate("MY_TEAM.TEAM_MEMBERS.EMPTY_LIST"),
                VerticalOptions = LayoutOptions.Center
            };
            emptyLayout.Children.Add(emptyListLabel);

            emptyGrid.Children.Add(emptyLayout);
            collectionView.EmptyView = emptyGrid;

            // Footer
            var footerLayout = new AbsoluteLayout { Padding = new Thickness(0d, 16d) };

            var loader = new Loader
            {
                HorizontalOptions = LayoutOptions.Center,
                Text = Translate("COMPONENTS.LOADER.LOADING")
            };
            AbsoluteLayout.SetLayoutBounds(loader, new Rectangle(0.5, 0.5, -1d, -1d));
            AbsoluteLayout.SetLayoutFlags(loader, AbsoluteLayoutFlags.PositionProportional);
            loader.SetBinding(Loader.IsRunningProperty, new Binding("BindingContext.ShowLoadingIcon", source: teamMembersPage));
            loader.SetBinding(VisualElement.IsVisibleProperty, new Binding("BindingContext.ShowLoadingIcon", source: teamMembersPage));
            footerLayout.Children.Add(loader);

            collectionView.Footer = footerLayout;

            refreshView.Content = collectionView;
            contentLayout.Children.Add(refreshView);
            rootLayout.Children.Add(contentLayout);

            // Add team member button
            var addButton = new Button
            {
                AutomationId = "AddNewTeamMemberButton",
                Style = (Style)appResources["FloatingAddButton"],
                TranslationX = (double)((IMarkupExtension)new FlowDirectionExtension { Key = FlowDirectionType.FloatingButtonTranslationX }).ProvideValue(null),
                TranslationY = -20d
            };
            AbsoluteLayout.SetLayoutBounds(addButton, new Rectangle(1d, 1d, 50d, 50d));
            AbsoluteLayout.SetLayoutFlags(addButton, AbsoluteLayoutFlags.PositionProportional);
            addButton.SetBinding(Button.CommandProperty, new Binding("AddNewTeamMemberCommand"));
            addButton.SetBinding(VisualElement.IsVisibleProperty, new Binding("CanAddTeamMembers"));
            rootLayout.Children.Add(addButton);

            // Unauthenticated view
            var infoPageTemplateView = new InfoPageTemplateView
            {
                Title = Translate("MY_TEAM.UNAUTHORIZED_PAGE.MANAGE_YOUR_TEAM"),
                AutomationId = "InfoPageTemplateView",
                Description = Translate("MY_TEAM.UNAUTHORIZED_PAGE.MANAGE_YOUR_TEAM_DESCRIPTION"),
                PrimaryButtonText = Translate("MY_TEAM.UNAUTHORIZED_PAGE.LOG_IN_OR_REGISTER", true),
                VerticalOptions = LayoutOptions.FillAndExpand
            };
            AbsoluteLayout.SetLayoutBounds(infoPageTemplateView, new Rectangle(0d, 0d, 1d, 1d));
            AbsoluteLayout.SetLayoutFlags(infoPageTemplateView, AbsoluteLayoutFlags.All);
            infoPageTemplateView.SetValue(InfoPageTemplateView.IconFrameMarginProperty, new Thickness(0d, 29d, 0d, 0d));
            infoPageTemplateView.SetValue(InfoPageTemplateView.InfoImageSourceProperty, "\uE92C");
            infoPageTemplateView.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsAuthenticated", converter: inverseBoolConverter));
            infoPageTemplateView.SetBinding(InfoPageTemplateView.PrimaryButtonCommandProperty, new Binding("LoginOrRegisterCommand"));
            rootLayout.Children.Add(infoPageTemplateView);

            Content = rootLayout;
        }

        /// <summary>Loaders of the item templates: each call builds one item from the page's template.</summary>
        private sealed class UserItemTemplateLoader
        {
            internal TeamMembersPage root;
            internal object[] parentValues;

            /// <summary>
            /// Each call asks the page for a new template and returns its content, so every list
            /// item gets its own view instance.
            /// </summary>
            internal object LoadDataTemplate() => root.CreateTeamMemberTemplate().CreateContent();
        }

        private sealed class MemberItemTemplateLoader
        {
            internal TeamMembersPage root;
            internal object[] parentValues;

            internal object LoadDataTemplate() => root.CreateMemberItemTemplate().CreateContent();
        }

        private sealed class SelectTeamMemberItemTemplateLoader
        {
            internal TeamMembersPage root;
            internal object[] parentValues;

            internal object LoadDataTemplate() => root.LoadDataTemplate();
        }
    }
}
