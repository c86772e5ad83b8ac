/*
 * Builds the main tab shell for a signed-in user: five tabs, each a view-factory page wrapped in
 * its own navigation page, with the team tab chosen by a permission check. On every tab change it
 * reads the top page of the selected tab's stack and shows or hides the bottom bar from that
 * page's view model. It then reports the current and previous page type names and the tab's tag to
 * the bound view model's tab-changed command. The previous name is kept in a field between
 * changes.
 */
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Common.Utils;
using GalroNex.Pantheon.Common.Visuals;
using GalroNex.Pantheon.Core.Abstractions.Base;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Extensions;
using GalroNex.Pantheon.Core.Common.ViewModels;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.ViewModels.Accounts;
using GalroNex.Pantheon.Core.ViewModels.Home;
using GalroNex.Pantheon.Core.ViewModels.Main;
using GalroNex.Pantheon.Core.ViewModels.QuickAccess;
using GalroNex.Pantheon.Core.ViewModels.Team;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration;
using Xamarin.Forms.PlatformConfiguration.AndroidSpecific;

namespace GalroNex.Pantheon.Main
{
    public sealed class MainAuthorizedTabbedPage : ApplicationTabbedPage, IView<MainAuthorizedTabbedPageViewModel>
    {
        /// <summary>
        /// Type name of the page shown before the latest tab change; seeded with the home page's
        /// name, so the first report lists home as previous.
        /// </summary>
        private string previousPageName;

        public MainAuthorizedTabbedPage(IViewFactory viewFactory, ITranslator translator, IUserContext userContext)
        {
            Style = ApplicationResources.GetValue<Style>("AppTabbedPage");
            // Turns off swipe paging between tabs on Android only.
            On<Android>().DisableSwipePaging();

            Page home = viewFactory.CreateAndBindView<HomePageViewModel>() as Page;
            Page searchHome = viewFactory.CreateAndBindView<SearchHomePageViewModel>() as Page;
            Page accounts = viewFactory.CreateAndBindView<AccountMenuPageViewModel>() as Page;

            // Permissions is checked for null first, so HasPermission runs only when permissions
            // exist; with null permissions the team tab gets the members page instead of the admin
            // menu.
            Page defaultTeamPage = userContext.Permissions != null && userContext.HasPermission("canAccessTeamMenu")
                ? viewFactory.CreateAndBindView<AdminMenuPageViewModel>() as Page
                : viewFactory.CreateAndBindView<TeamMembersPageViewModel>() as Page;

            Page quickAccess = viewFactory.CreateAndBindView<QuickAccessPageViewModel>() as Page;

            double fontImageSourceSize = 25;
            string fontFamily = ApplicationResources.GetValue<string>("PantheonIcons");

            previousPageName = home.GetType().Name;

            // Tabs appear in the order added: home, search, team, account, quick access; each
            // TagId is sent as the TabId on tab changes.
            Children.Add(new ApplicationNavigationPage(home)
            {
                Title = translator.Translate("MAIN.MAIN_AUTHORIZED_TABBED_PAGE.HOME"),
                IconImageSource = new FontImageSource()
                {
                    FontFamily = fontFamily,
                    Glyph = "\uE942",
                    Size = fontImageSourceSize
                },
                TagId = "HOME"
            });

            Children.Add(new ApplicationNavigationPage(searchHome)
            {
                Title = translator.Translate("MAIN.MAIN_AUTHORIZED_TABBED_PAGE.SEARCH"),
                IconImageSource = new FontImageSource()
                {
                    FontFamily = fontFamily,
                    Glyph = "\uE944",
                    Size = fontImageSourceSize
                },
                TagId = "SEARCH"
            });

            Children.Add(new ApplicationNavigationPage(defaultTeamPage)
            {
                Title = translator.Translate("MAIN.MAIN_AUTHORIZED_TABBED_PAGE.TEAM"),
                IconImageSource = new FontImageSource()
                {
                    FontFamily = fontFamily,
                    Glyph = "\uE945",
                    Size = fontImageSourceSize
                },
                TagId = "TEAM"
            });

            Children.Add(new ApplicationNavigationPage(accounts)
            {
                Title = translator.Translate("MAIN.MAIN_AUTHORIZED_TABBED_PAGE.ACCOUNT"),
                IconImageSource = new FontImageSource()
                {
                    FontFamily = fontFamily,
                    Glyph = "\uE941",
                    Size = fontImageSourceSize
                },
                TagId = "ACCOUNT"
            });

            Children.Add(new ApplicationNavigationPage(quickAccess)
            {
                Title = translator.Translate("MAIN.MAIN_AUTHORIZED_TABBED_PAGE.QUICK_ACCESS"),
                IconImageSource = new FontImageSource()
                {
                    FontFamily = fontFamily,
                    Glyph = "\uE943",
                    Size = fontImageSourceSize
                },
                TagId = "QUICKACCESS"
            });
        }

        protected override void OnCurrentPageChanged()
        {
            base.OnCurrentPageChanged();

            // The cast relies on every child being an ApplicationNavigationPage, as added in the
            // constructor; the inner CurrentPage is the top of that tab's stack, not its root.
            Page currentPage = ((ApplicationNavigationPage)CurrentPage).CurrentPage;

            // Without a BaseViewModel binding context the bar keeps whatever hidden state the
            // previous tab left.
            if (currentPage?.BindingContext is BaseViewModel baseViewModel)
            {
                IsBottomNavigationBarHidden = !baseViewModel.HasBottomNavigationBar;
            }

            string currentPageName = currentPage?.GetType().Name;

            // When the binding context is not this view model type, ViewModel is null and no
            // report is sent, yet previousPageName is still updated below.
            ViewModel?.TabChangedCommand.Execute(new TabChangedModel
            {
                CurrentScreenName = currentPageName,
                PreviousScreenName = previousPageName,
                TabId = ((ApplicationNavigationPage)CurrentPage).TagId
            });

            // Stored after the report so the next change sees this page as previous.
            previousPageName = currentPageName;
        }

        public MainAuthorizedTabbedPageViewModel ViewModel
        {
            get
            {
                // Yields null instead of throwing when the binding context is another type.
                return BindingContext as MainAuthorizedTabbedPageViewModel;
            }

            set
            {
                BindingContext = value;
            }
        }
    }
}
