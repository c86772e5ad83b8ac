using System.Collections.Generic;
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Common.ViewModels;

namespace GalroNex.Pantheon.Core.Navigation
{
    /// <summary>
    /// Central navigation contract; view models name targets by view model type, never by page
    /// type, and each call reports success as a bool.
    /// </summary>
    public interface INavigationService
    {
        Task<bool> NavigateAsync<TViewModel>(
            INavigationParameters navigationParameters = null,
            bool animated = true,
            bool isModalNavigation = false);

        /// <summary>
        /// Resolves the target from a type name, as deep links do when only a string is at hand.
        /// </summary>
        Task<bool> NavigateAsync(
            string viewModelTypeName,
            INavigationParameters navigationParameters = null,
            bool animated = true,
            bool isModalNavigation = false);

        /// <summary>
        /// Builds a whole stack in one call, one page per segment, in the order given.
        /// </summary>
        Task<bool> NavigateAsync(
            IEnumerable<NavigationSegment> navigationStack);

        /// <summary>
        /// Same as the generic NavigateAsync, but the parameters are also logged.
        /// </summary>
        Task<bool> NavigateAsyncWithLoggedParameters<TViewModel>(
            INavigationParameters navigationParameters = null,
            bool animated = true,
            bool isModalNavigation = false);

        /// <summary>
        /// Replaces main app stack page. only should be called from the MainNavigationPage
        /// </summary>
        Task<bool> ReplaceMainPageAsync<TViewModel>(
            INavigationParameters navigationParameters = null);

        /// <summary>
        /// Rebuilds the main stack from segments and can select a tab by its id.
        /// </summary>
        Task<bool> ReplaceMainPageAsync<TViewModel>(
            IEnumerable<NavigationSegment> navigationStack,
            string tabId = null,
            INavigationParameters navigationParameters = null);

        /// <summary>
        /// Replaces main app stack page. only should be called from the MainNavigationPage
        /// </summary>
        Task<bool> ReplaceMainPageWithNavigationPageAsync<TNavigationPageViewModel, TViewModel>(
            INavigationParameters navigationParameters = null);

        /// <summary>
        /// Switches to the tab whose page id matches tabPageId without pushing a page.
        /// </summary>
        Task<bool> SelectTab(
            INavigationParameters navigationParameters,
            string tabPageId);

        /// <summary>
        /// Pushes onto the stack of the given tab rather than the current one.
        /// </summary>
        Task<bool> NavigateOnTabAsync<TViewModel>(
            INavigationParameters navigationParameters = null,
            string tabPageId = null)
            where TViewModel : BaseViewModel;

        /// <summary>
        /// String-based form of NavigateOnTabAsync for callers that only know the type name.
        /// </summary>
        Task<bool> NavigateOnTabAsync(
            string viewModelTypeName,
            INavigationParameters navigationParameters,
            string tabPageId);

        /// <summary>
        /// Inserts a page on a specific tab before to the first occurrence of the object 
        /// defined in the generic type
        /// </summary>
        Task<bool> InsertPageBeforeOnTab<TViewModel>(
            string tabPageId,
            BaseViewModel before = default(BaseViewModel),
            bool removePagesAfter = true)
            where TViewModel : BaseViewModel;

        /// <summary>
        ///     Manually select a particular tab . Tabbedpage does not have SelectedIndexChanged
        ///     event hence users selecting particular tab using their finger.
        ///     Any logic that needs to be run i.e triggering ScrollToTop tracking etc will not trigger.
        ///     So when we select a tab in code we perform that action to display the tab in the code then fire SelectedIndexChanged
        ///     logic to
        ///     do ScrollToTop etc.
        /// </summary>
        Task NotifyTabChangedExternallyAsync(string tabId);

        /// <summary>
        /// Sets the app main page without allowing back-navigation
        /// </summary>
        Task<bool> SetMainPageAsync<TViewModel>(
            INavigationParameters navigationParameters = null);

        /// <summary>
        /// Segment form of SetMainPageAsync; like the single page form, it leaves no
        /// back-navigation.
        /// </summary>
        Task<bool> SetMainPageAsync<TViewModel>(
            IEnumerable<NavigationSegment> navigationStack,
            string tabId = null,
            INavigationParameters navigationParameters = null);

        /// <summary>
        ///     Sets the app main page for the point of navigation being a modal page.
        ///     <para>
        ///         This method is useful when you want to navigate directly to a specific
        ///         page, like Login page (if you have a token expired);
        ///     </para>
        /// </summary>
        Task<bool> SetMainPageWithNavigationPageAsync<TNavigationPageViewModel, TRootPageViewModel>(
            INavigationParameters navigationParameters = null);

        /// <summary>
        /// Pops the current page; the parameters go to the page that becomes visible.
        /// </summary>
        Task<bool> NavigateBackAsync(INavigationParameters navigationParameters = null);

        /// <summary>
        /// These Remove methods edit the stack without animation and return false when nothing was
        /// removed.
        /// </summary>
        bool RemovePreviousFromStack();

        bool RemoveCurrentFromStack();

        /// <summary>
        /// Removes pages above the first page whose view model is TViewModel.
        /// </summary>
        bool RemoveFromStackTill<TViewModel>() where TViewModel : BaseViewModel;

        Task<bool> NavigateBackToRootAsync(
            INavigationParameters navigationParameters = null,
            bool animated = true);

        /// <summary>
        /// Hides or shows the tab bar for the current page.
        /// </summary>
        void SetTabBarVisibility(bool visible);

        /// <summary>
        /// Rebuilds the stack from a saved user flow, as RestoreUserFlowState returns it.
        /// </summary>
        Task<bool> RestoreMainPageAsync<TViewModel>(
            IEnumerable<NavigationSegment> navigationStack,
            string tabId = null,
            INavigationParameters navigationParameters = null);

        /// <summary>
        /// Runs the navigated-to hooks on a view model that is already on screen, without
        /// navigating.
        /// </summary>
        Task<bool> CallOnNavigateToAsync(BaseViewModel viewModel, INavigationParameters parameters);
    }
}
