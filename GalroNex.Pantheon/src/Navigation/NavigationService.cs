/*
 * Moves the app between pages identified by view-model types. It builds and binds views through
 * the view factory, reads the current, previous and main pages from the page tracker, and changes
 * pages through Xamarin.Forms pushes, pops, removals and MainPage swaps. Most operations fill in
 * the navigation parameters (mode and source view-model type), let the source page veto,
 * initialize the target, and then raise the navigating-from, navigating-to, navigated-from and
 * navigated-to hooks around the stack change. Operations run inside a disposable telemetry
 * tracker, and caught exceptions become a false result. Deep-link flows rebuild the main page, may
 * switch to a tab and then push a list of segments, while a shared counter lets tab navigation
 * started here silence the next external tab-change notification.
 */
#nullable enable
using GalroNex.Pantheon.Core.Abstractions.Application;
using GalroNex.Pantheon.Core.Abstractions.Base;
using GalroNex.Pantheon.Core.Common.Exceptions;
using GalroNex.Pantheon.Core.Common.Logger;
using GalroNex.Pantheon.Core.Common.ViewModels;
using GalroNex.Pantheon.Core.Navigation;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;
using GalroNex.Pantheon.Diagnostics.Abstractions;
using Tracker = GalroNex.Pantheon.Diagnostics.Tracker;
using GalroNex.Pantheon.Common.Extensions;
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Common.Visuals;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Extensions.Extensions;

namespace GalroNex.Pantheon.Navigation
{
    /// <summary>
    /// Holds no page state of its own apart from the tab-notification counter. Current, previous
    /// and main pages always come from the page tracker.
    /// </summary>
    public sealed class NavigationService : INavigationService, IEnableLogger
    {
        /// <summary>
        /// Builds a view for a view-model type, a Type or a type name and binds it. Only the
        /// private CreateAndBindView helpers call it.
        /// </summary>
        private readonly IViewFactory _viewFactory;
        /// <summary>
        /// Source of CurrentPage, PreviousPage and MainPage. Operations read these before changing
        /// a stack, and assigning MainPage here is how the service installs a new root page.
        /// </summary>
        private readonly IPageTracker _pageTracker;
        private readonly IPopupService _popupService;
        /// <summary>
        /// Creates one disposable Tracker per operation. The tracker collects source and target
        /// names, a success flag and any recorded exception.
        /// </summary>
        private readonly ITelemetryService _telemetryService;
        /// <summary>
        /// Number of external tab-change notifications still to be ignored. NavigateOnTabAsync adds
        /// one after it pushes onto a tab, and NotifyTabChangedExternallyAsync consumes one per
        /// call while the count is above zero. No other code changes it.
        /// </summary>
        private int _ignoreNotifyTabChangedCounter;

        /// <summary>
        /// Stores the collaborators as given and checks none of them for null.
        /// </summary>
        public NavigationService(IViewFactory viewFactory, IPageTracker pageTracker, IPopupService popupService, ITelemetryService telemetryService)
        {
            _viewFactory = viewFactory;
            _pageTracker = pageTracker;
            _popupService = popupService;
            _telemetryService = telemetryService;
        }

        /// <summary>
        /// Logs the request and hands off to the private generic overload. The view-model type's
        /// simple name is used only in telemetry and in the error message.
        /// </summary>
        public async Task<bool> NavigateAsync<TViewModel>(INavigationParameters? navigationParameters, bool animated, bool isModalNavigation)
        {
            this.Log().LogNavigationExecutionWithParameters(typeof(TViewModel).Name, navigationParameters, $"|NAVIGATION| {nameof(NavigateAsync)} to {{0}}", false);

            return await NavigateAsync<TViewModel>(navigationParameters, animated, isModalNavigation, typeof(TViewModel).Name).ConfigureAwait(false);
        }

        /// <summary>
        /// Passing the private ByViewModelTypeName marker as the type argument makes the shared
        /// overload build the view from viewModelTypeName through the string-based factory call.
        /// </summary>
        public async Task<bool> NavigateAsync(string viewModelTypeName, INavigationParameters? navigationParameters, bool animated, bool isModalNavigation)
        {
            this.Log().LogNavigationExecutionWithParameters(viewModelTypeName, navigationParameters, $"|NAVIGATION| {nameof(NavigateAsync)} to {{0}}", false);

            return await NavigateAsync<ByViewModelTypeName>(navigationParameters, animated, isModalNavigation, viewModelTypeName).ConfigureAwait(false);
        }

        /// <summary>
        /// Follows the same path as NavigateAsync&lt;TViewModel&gt;. The only difference is that
        /// true, rather than false, is passed as the last argument of the logging call.
        /// </summary>
        public async Task<bool> NavigateAsyncWithLoggedParameters<TViewModel>(INavigationParameters? navigationParameters, bool animated, bool isModalNavigation)
        {
            this.Log().LogNavigationExecutionWithParameters(typeof(TViewModel).Name, navigationParameters, $"|NAVIGATION| {nameof(NavigateAsync)} to {{0}}", true);

            return await NavigateAsync<TViewModel>(navigationParameters, animated, isModalNavigation, typeof(TViewModel).Name).ConfigureAwait(false);
        }

        /// <summary>
        /// Swaps the main page for a new TViewModel page. Unlike ReplaceMainPageAsync, it never
        /// calls CanNavigateFromAsync on the source page. It also passes false, so the target's
        /// OnNavigatedToAsync is started but not awaited.
        /// </summary>
        public async Task<bool> ResumeMainPageAsync<TViewModel>(INavigationParameters? navigationParameters)
        {
            this.Log().LogNavigationExecutionWithParameters(typeof(TViewModel).Name, navigationParameters, $"|NAVIGATION| {nameof(ResumeMainPageAsync)} with {{0}}", false);
            using Tracker tracker = _telemetryService.CreateTracker(nameof(Navigation), nameof(ResumeMainPageAsync));

            try
            {
                // A null current page throws here and ends as a false result through
                // HandleException.
                var sourcePage = _pageTracker.CurrentPage ?? throw new NavigationStackException("Source page is null");
                navigationParameters ??= new NavigationParameters();
                navigationParameters.NavigationMode = NavigationMode.New;
                // SourceType is the runtime type of the current page's binding context, so the
                // target can see which view model it came from.
                navigationParameters.SourceType = sourcePage.BindingContext.GetType();

                await CreateAndNavigateToPageAsync<TViewModel>(navigationParameters, sourcePage, tracker, false);
                return true;
            }
            catch (Exception ex)
            {
                HandleException(ex, tracker);
                return false;
            }
        }

        /// <summary>
        /// Switches the main TabbedPage to the child whose TagId equals tabPageId and raises the
        /// page hooks around the switch. If the source page vetoes, the tracker is marked
        /// unsuccessful and false is returned before any tab is looked up.
        /// </summary>
        public async Task<bool> SelectTab(INavigationParameters navigationParameters, string tabPageId)
        {
            this.Log().LogNavigationExecutionWithParameters(tabPageId, navigationParameters, $"|NAVIGATION| {nameof(SelectTab)} execute selection of tab {{0}} ", false);
            using Tracker tracker = _telemetryService.CreateTracker(nameof(Navigation), nameof(SelectTab));

            try
            {
                var sourcePage = _pageTracker.CurrentPage ?? throw new NavigationStackException("Source page is null");
                var mainPage = _pageTracker.MainPage;
                // Tab operations require the main page to be a TabbedPage. Any other main page
                // throws, and the call returns false.
                if (mainPage is not TabbedPage mainTabbedPage)
                {
                    throw new NotSupportedViewException("Main page is not TabbedPage");
                }

                navigationParameters ??= new NavigationParameters();
                navigationParameters.NavigationMode = NavigationMode.TabSelected;
                navigationParameters.SourceType = sourcePage.BindingContext.GetType();

                // ConfigureAwait(true) resumes on the captured context, so the later CurrentPage
                // assignment runs where the call started.
                if (!await sourcePage.CanNavigateFromAsync(navigationParameters).ConfigureAwait(true))
                {
                    tracker.TelemetryData.IsSuccessful = false;
                    return false;
                }

                // The as cast turns both a missing tag and a tab that is not an
                // ApplicationNavigationPage into null. Both cases end in the exception below.
                var targetTab = mainTabbedPage.Children.FirstOrDefault(t => t is ITaggedPage tagged && tagged.TagId == tabPageId) as ApplicationNavigationPage;

                if (targetTab is not ApplicationNavigationPage target)
                {
                    throw new NotSupportedViewException(nameof(TabbedPage) + "'s child is not Page");
                }

                // The third telemetry value is the view-model type of the page on top of the
                // target tab, or null when that page or its binding context is missing.
                tracker.SetTelemetryData(sourcePage.GetType().Name, target.GetType().Name, target.CurrentPage?.BindingContext?.GetType().Name);
                // The hooks run in this order: source navigating-from, target navigating-to, tab
                // change, source navigated-from, target navigated-to.
                await sourcePage.OnNavigatingFromAsync(navigationParameters).ConfigureAwait(true);

                await target.OnNavigatingToAsync(navigationParameters).ConfigureAwait(true);

                mainTabbedPage.CurrentPage = target;
                // Bottom bar visibility follows the view model on top of the target tab:
                // HasBottomNavigationBar false hides the bar. Any other tabbed page type or view
                // model leaves the bar as it was.
                if (mainTabbedPage is ApplicationTabbedPage applicationTabbedPage && target.CurrentPage?.BindingContext is BaseViewModel viewModel)
                {
                    applicationTabbedPage.IsBottomNavigationBarHidden = !viewModel.HasBottomNavigationBar;
                }

                await sourcePage.OnNavigatedFromAsync(navigationParameters).ConfigureAwait(true);
                await target.OnNavigatedToAsync(navigationParameters);

                return true;
            }
            catch (Exception ex)
            {
                HandleException(ex, tracker);
                return false;
            }
        }

        /// <summary>
        /// Pushes a new TViewModel page onto the stack of the tab tagged tabPageId and selects that
        /// tab. The constraint limits the type argument to BaseViewModel types.
        /// </summary>
        public async Task<bool> NavigateOnTabAsync<TViewModel>(INavigationParameters? navigationParameters, string tabPageId)
            where TViewModel : BaseViewModel
        {
            this.Log().LogNavigationExecutionWithParameters(typeof(TViewModel).Name, navigationParameters, $"|NAVIGATION| {nameof(NavigateOnTabAsync)} with {{0}}", false);

            return await NavigateOnTabAsync<TViewModel>(navigationParameters, tabPageId, typeof(TViewModel).Name).ConfigureAwait(false);
        }

        /// <summary>
        /// In this string form, the ByViewModelTypeName marker routes view creation through the
        /// type-name factory call.
        /// </summary>
        public async Task<bool> NavigateOnTabAsync(string viewModelTypeName, INavigationParameters? navigationParameters, string tabPageId)
        {
            this.Log().LogNavigationExecutionWithParameters(viewModelTypeName, navigationParameters, $"|NAVIGATION| {nameof(NavigateOnTabAsync)} with {{0}}", false);

            return await NavigateOnTabAsync<ByViewModelTypeName>(navigationParameters, tabPageId, viewModelTypeName).ConfigureAwait(false);
        }

        /// <summary>
        /// Inserts a new TViewModel page into a tab's stack without asking for a veto and without
        /// raising navigation hooks. It can clear the tab's other pages first. A missing tab
        /// returns false rather than throwing.
        /// </summary>
        public async Task<bool> InsertPageBeforeOnTab<TViewModel>(string tabPageId, BaseViewModel? before = null, bool removePagesAfter = true)
            where TViewModel : BaseViewModel
        {
            using Tracker tracker = _telemetryService.CreateTracker(nameof(Navigation), nameof(InsertPageBeforeOnTab));

            try
            {
                var mainPage = _pageTracker.MainPage;
                if (mainPage is not TabbedPage mainTabbedPage) { throw new NotSupportedViewException("Main page is not TabbedPage"); }

                // Here any NavigationPage child with the tag qualifies, not only an
                // ApplicationNavigationPage.
                var targetTab = mainTabbedPage.Children.FirstOrDefault(t => t is ITaggedPage tagged && tagged.TagId == tabPageId) as NavigationPage;
                if (targetTab == null) { return false; }

                var targetPage = CreateAndBindView<TViewModel>() as Page;
                if (targetPage == null) { throw new NotSupportedViewException(typeof(TViewModel).Name + "'s view is not Page"); }

                // The before page is found by comparing each stacked page's binding context with
                // the given view-model instance. If there is no match, or no before argument, it
                // stays null and the insert goes in front of the root page.
                var beforePage =  before != null ? targetTab.Navigation.NavigationStack.FirstOrDefault(p => p.BindingContext == before) : null;

                tracker.SetTelemetryData(beforePage?.GetType().Name, targetPage.GetType().Name, typeof(TViewModel).Name);

                if (removePagesAfter)
                {
                    // Every page except the tab's current page and the before page is removed and
                    // destroyed, including the root. This leaves the current page, plus the before
                    // page when one was found, before the insert.
                    foreach (var page in targetTab.Navigation.NavigationStack.Where(p => p != targetTab.CurrentPage && p != beforePage).ToList())
                    {
                        targetTab.Navigation.RemovePage(page);
                        page.Destroy();
                    }
                }

                // Example: stack [Root, A, B], current page B, before is A's view model,
                // removePagesAfter true. Root is removed and destroyed, leaving [A, B], and the
                // new page is inserted before A, giving [New, A, B].
                targetTab.Navigation.InsertPageBefore(targetPage, beforePage ?? targetTab.RootPage);

                // Initialization gets a fresh, empty parameter set. The inserted page receives no
                // navigating or navigated calls here.
                await targetPage.InitializeAsync(new NavigationParameters()).ConfigureAwait(false);

                return true;
            }
            catch (Exception ex)
            {
                HandleException(ex, tracker);
                return false;
            }
        }

        /// <summary>
        /// Installs a new TViewModel page as the main page without consulting or notifying the
        /// current page, and leaves SourceType unset. The previous main page is not destroyed here.
        /// </summary>
        public async Task<bool> SetMainPageAsync<TViewModel>(INavigationParameters? navigationParameters)
        {
            this.Log().LogNavigationExecutionWithParameters(typeof(TViewModel).Name, navigationParameters, $"|NAVIGATION| {nameof(SetMainPageAsync)} set up {{0}} as Main Page", false);

            using Tracker tracker = _telemetryService.CreateTracker(nameof(Navigation), nameof(SetMainPageAsync));

            try
            {
                // NavigationMode is forced to New, even when the caller supplied parameters with
                // another mode.
                navigationParameters ??= new NavigationParameters();
                navigationParameters.NavigationMode = NavigationMode.New;
                
                var targetPageView = this.CreateAndBindView<TViewModel>();
                var targetPage = targetPageView as Page;

                if (targetPage == null) { throw new NotSupportedViewException(typeof(TViewModel).Name + "'s view is not Page"); }

                // OnNavigatingToAsync runs before the page becomes main. InitializeAsync and
                // OnNavigatedToAsync run only after the assignment.
                await targetPage.OnNavigatingToAsync(navigationParameters).ConfigureAwait(false);
                _pageTracker.MainPage = targetPage;

                tracker.SetTelemetryData(null, targetPage.GetType().Name, typeof(TViewModel).Name);
                await targetPage.InitializeAsync(navigationParameters).ConfigureAwait(false);

                await targetPage.OnNavigatedToAsync(navigationParameters).ConfigureAwait(false);

                return true;
            }
            catch (Exception ex)
            {
                HandleException(ex, tracker);
                return false;
            }
        }

        /// <summary>
        /// Deep-link entry that builds the main page, may switch to a tab, then pushes the
        /// remaining segments. It returns false when the tab cannot be resumed, true for an empty
        /// stack, and otherwise the result of pushing the segments.
        /// </summary>
        public async Task<bool> SetMainPageAsync<TViewModel>(IEnumerable<NavigationSegment> navigationStack, string? tabId = null, INavigationParameters? navigationParameters = null)
        {
            this.Log().LogNavigationExecutionWithParameters(typeof(TViewModel).Name, navigationParameters, $"|NAVIGATION| {nameof(SetMainPageAsync)} from deep linking set up {{0}} as Main Page", false);

            // The called overload's ??= replaces only its own copy of the parameter. A null
            // navigationParameters is therefore still null here, and ResumeTab creates its own
            // set.
            await SetMainPageAsync<TViewModel>(navigationParameters).ConfigureAwait(false);

            if (tabId != null)
            {
                var successTabResult = await ResumeTab(navigationParameters, tabId).ConfigureAwait(false);
                if(!successTabResult)
                {
                    return false;
                }
            }

            // An empty stack counts as success here, whereas the segment-pushing NavigateAsync
            // returns false for an empty stack. This check has to come first.
            if (!navigationStack.Any())
            {
                return true;
            }

            return await NavigateAsync(navigationStack).ConfigureAwait(false);
        }

        /// <summary>
        /// Creates a navigation page for TNavigationPageViewModel, pushes a new TRootPageViewModel
        /// page into it without animation, and installs the navigation page as main.
        /// InitializeAsync and the navigating and navigated hooks are called on the navigation page
        /// only; the root page gets none of them here.
        /// </summary>
        public async Task<bool> SetMainPageWithNavigationPageAsync<TNavigationPageViewModel, TRootPageViewModel>(INavigationParameters? navigationParameters)
        {
            this.Log().LogNavigationExecutionWithParameters(typeof(TNavigationPageViewModel).Name, navigationParameters, $"|NAVIGATION| {nameof(SetMainPageWithNavigationPageAsync)} execute setting ApplicationNavigationPageViewModel with {{0}} navigation", false);

            using Tracker tracker = _telemetryService.CreateTracker(nameof(Navigation), "TRootPageViewModel<TNavigationPageViewModel, TViewModel>");

            try
            {
                navigationParameters ??= new NavigationParameters();
                navigationParameters.NavigationMode = NavigationMode.New;

                var targetNavigationPageView = this.CreateAndBindView<TNavigationPageViewModel>();
                // The first type argument's view must be a NavigationPage. Otherwise a
                // NotSupportedViewException is thrown and the call returns false.
                var targetNavigationPage = targetNavigationPageView as NavigationPage;

                if (targetNavigationPage == null)
                    throw new NotSupportedViewException(typeof(TNavigationPageViewModel).Name + "'s view is not MasterDetailPage");

                var targetPageView = this.CreateAndBindView<TRootPageViewModel>();
                var targetPage = targetPageView as Page;

                if (targetPage == null)
                    throw new NotSupportedViewException(typeof(TRootPageViewModel).Name + "'s view is not Page");

                tracker.SetTelemetryData(null, targetPage.GetType().Name, typeof(TRootPageViewModel).Name);

                // The root page is pushed before the navigation page becomes the main page.
                await targetNavigationPage.Navigation.PushAsync(targetPage, false);

                await targetNavigationPage.OnNavigatingToAsync(navigationParameters).ConfigureAwait(false);
                _pageTracker.MainPage = targetNavigationPage;
                await targetNavigationPage.InitializeAsync(navigationParameters).ConfigureAwait(false);
               

                await targetNavigationPage.OnNavigatedToAsync(navigationParameters).ConfigureAwait(false);

                return true;
            }
            catch (Exception ex)
            {
                HandleException(ex, tracker);
                return false;
            }
        }

        /// <summary>
        /// Replaces the main page with a new navigation page that already holds a new root page;
        /// the current page can veto. Both new pages are initialized and the root is pushed before
        /// any hook runs.
        /// </summary>
        public async Task<bool> ReplaceMainPageWithNavigationPageAsync<TNavigationPageViewModel, TRootPageViewModel>(INavigationParameters? navigationParameters)
        {
            this.Log().LogNavigationExecutionWithParameters(typeof(TRootPageViewModel).Name, navigationParameters, $"|NAVIGATION| {nameof(SetMainPageWithNavigationPageAsync)} execute setting ApplicationNavigationPageViewModel with {{0}} navigation", false);

            using Tracker tracker = _telemetryService.CreateTracker(nameof(Navigation), "ReplaceMainPageAsync<TNavigationPageViewModel, TViewModel>");

            try
            {
                navigationParameters ??= new NavigationParameters();

                var sourcePage = _pageTracker.CurrentPage;

                navigationParameters.NavigationMode = NavigationMode.New;
                navigationParameters.SourceType = sourcePage.BindingContext.GetType();

                if (!await sourcePage.CanNavigateFromAsync(navigationParameters))
                {
                    tracker.TelemetryData.IsSuccessful = false;
                    return false;
                }

                var targetNavigationPageView = this.CreateAndBindView<TNavigationPageViewModel>();
                var targetNavigationPage = targetNavigationPageView as NavigationPage;

                if (targetNavigationPage == null)
                    throw new NotSupportedViewException(typeof(TNavigationPageViewModel).Name + "'s view is not MasterDetailPage");

                var targetPageView = this.CreateAndBindView<TRootPageViewModel>();
                var targetPage = targetPageView as Page;

                if (targetPage == null)
                    throw new NotSupportedViewException(typeof(TRootPageViewModel).Name + "'s view is not Page");

                tracker.SetTelemetryData(sourcePage.GetType().Name, targetPage.GetType().Name, typeof(TRootPageViewModel).Name);


                // The navigation page is initialized before its root page, and both before the
                // push. A failure here leaves the source page and the main page untouched.
                await targetNavigationPage.InitializeAsync(navigationParameters).ConfigureAwait(false);
                await targetPage.InitializeAsync(navigationParameters).ConfigureAwait(false);
                await targetNavigationPage.Navigation.PushAsync(targetPage, false);

                await sourcePage.OnNavigatingFromAsync(navigationParameters);
                // The old main page is captured before MainPage is reassigned. It is destroyed
                // only after the target's OnNavigatedToAsync completes.
                var oldMainPage = _pageTracker.MainPage;
                await targetNavigationPage.OnNavigatingToAsync(navigationParameters);
                _pageTracker.MainPage = targetNavigationPage;
                await sourcePage.OnNavigatedFromAsync(navigationParameters);
                await targetNavigationPage.OnNavigatedToAsync(navigationParameters);
                oldMainPage.Destroy();

                return true;
            }
            catch (Exception ex)
            {
                HandleException(ex, tracker);
                return false;
            }
        }

        /// <summary>
        /// Pops the current page back to the tracker's PreviousPage, modally or not. The veto check
        /// and page hooks run around the pop, and the popped page is destroyed afterwards.
        /// </summary>
        public async Task<bool> NavigateBackAsync(INavigationParameters? navigationParameters)
        {
            this.Log().LogNavigationExecutionWithParameters(string.Empty, navigationParameters, $"|NAVIGATION| {nameof(NavigateBackAsync)} executed", false);

            using Tracker tracker = _telemetryService.CreateTracker(nameof(Navigation), nameof(NavigateBackAsync));

            try
            {
                // With no previous page there is nothing to return to, so this throws and the call
                // returns false.
                var targetPage = _pageTracker.PreviousPage ?? throw new NavigationStackException("No page to navigate back to. Previous Page is null.");
                var sourcePage = _pageTracker.CurrentPage;
                var navigation = sourcePage.Navigation;
                // The kind of pop depends on the modal stack before popping. Any modal page
                // present makes this a PopModalAsync; otherwise it is a PopAsync on the source's
                // navigation.
                var isModal = !navigation.ModalStack.IsNullOrEmpty();
                tracker.SetTelemetryData(sourcePage.GetType().Name, targetPage.GetType().Name, targetPage.BindingContext?.GetType().Name);

                navigationParameters ??= new NavigationParameters();
                navigationParameters.NavigationMode = NavigationMode.Back;
                navigationParameters.SourceType = sourcePage.BindingContext.GetType();


                if (!await sourcePage.CanNavigateFromAsync(navigationParameters))
                {
                    tracker.TelemetryData.IsSuccessful = false;
                    return false;
                }

                await sourcePage.OnNavigatingFromAsync(navigationParameters);

                // After the navigating-from hook and before the pop, a source page implementing
                // ICancellationTokenAware has its token source cancelled. A null token source is
                // skipped.
                if (sourcePage is ICancellationTokenAware cancellationTokenAware)
                {
                    cancellationTokenAware.CancellationTokenSource?.Cancel();
                }

                if (isModal)
                {

                    await targetPage.OnNavigatingToAsync(navigationParameters);
                    // The modal pop is always animated, while the other branch uses the
                    // parameterless PopAsync.
                    await navigation.PopModalAsync(true);
                }
                else
                {
                    await targetPage.OnNavigatingToAsync(navigationParameters);
                    await sourcePage.Navigation.PopAsync();
                }

                await sourcePage.OnNavigatedFromAsync(navigationParameters);
                await targetPage.OnNavigatedToAsync(navigationParameters);
                // The source page is destroyed last, after both navigated hooks have run.
                sourcePage.Destroy();

                return true;
            }
            catch (Exception ex)
            {
                HandleException(ex, tracker);
                return false;
            }
        }

        /// <summary>
        /// Removes the page under the current one from its navigation and destroys it, with no veto
        /// and no hooks. A null previous page throws and returns false.
        /// </summary>
        public bool RemovePreviousFromStack()
        {
            this.Log().Info($"|NAVIGATION| {nameof(RemovePreviousFromStack)} executed");

            using Tracker tracker = _telemetryService.CreateTracker(nameof(Navigation), nameof(RemovePreviousFromStack));
            try
            {
                var previousPage = _pageTracker.PreviousPage ?? throw new NavigationStackException("Previous Page is null.");
                previousPage.Navigation.RemovePage(previousPage);
                previousPage.Destroy();
                return true;
            }
            catch (Exception ex)
            {
                HandleException(ex, tracker);
                return false;
            }
        }

        /// <summary>
        /// Removes and destroys the current page itself, with no veto and no hooks. A null current
        /// page throws and returns false.
        /// </summary>
        public bool RemoveCurrentFromStack()
        {
            this.Log().Info($"|NAVIGATION| {nameof(RemoveCurrentFromStack)} executed");

            using Tracker tracker = _telemetryService.CreateTracker(nameof(Navigation), nameof(RemoveCurrentFromStack));
            try
            {
                var currentPage = _pageTracker.CurrentPage ?? throw new NavigationStackException("Current Page is null.");

                currentPage.Navigation.RemovePage(currentPage);
                currentPage.Destroy();
                
                return true;
            }
            catch (Exception ex)
            {
                HandleException(ex, tracker);
                return false;
            }
        }

        /// <summary>
        /// Removes and destroys pages under the current one until the previous page is bound to a
        /// TViewModel, which then sits directly under the current page.
        /// </summary>
        public bool RemoveFromStackTill<TViewModel>() where TViewModel : BaseViewModel
        {
            this.Log().LogNavigationExecutionWithoutParameters(typeof(TViewModel).Name, $"|NAVIGATION| {nameof(RemoveFromStackTill)} execute removing from stack until {{0}}");

            using Tracker tracker = _telemetryService.CreateTracker(nameof(Navigation), nameof(RemoveFromStackTill));
            try
            {
                var navigation = _pageTracker.CurrentPage.Navigation;
                var previousPage = _pageTracker.PreviousPage ?? throw new NavigationStackException("Previous Page is null.");
                tracker.SetTelemetryData(_pageTracker.CurrentPage.GetType().Name, previousPage.GetType().Name, typeof(TViewModel).Name);

                // Checked before anything is removed, so when no page other than the current one
                // has a TViewModel binding context, the stack is left untouched and the call
                // returns false.
                if (!navigation.NavigationStack.Any(p => p != _pageTracker.CurrentPage && p.BindingContext is TViewModel))
                    throw new NotSupportedViewException("Target page not found in navigation stack.");

                // Example: stack [A(TViewModel), B, C, D], current D. C is removed, then B;
                // PreviousPage is then A and the loop ends, leaving [A, D]. Each pass re-reads
                // PreviousPage from the page tracker, so the loop relies on the tracker reporting
                // the new page after each removal.
                while (!(previousPage.BindingContext is TViewModel))
                {
                    // A previous page that is not in the current page's stack is not removed or
                    // destroyed; the loop only re-reads the tracker.
                    if (navigation.NavigationStack.Contains(previousPage))
                    {
                        navigation.RemovePage(previousPage);
                        previousPage.Destroy();
                    }

                    previousPage = _pageTracker.PreviousPage;
                }
                return true;
            }
            catch (Exception ex)
            {
                HandleException(ex, tracker);
                return false;
            }
        }

        /// <summary>
        /// Pops the current page's stack to its root and destroys the popped pages. The hooks treat
        /// the tracker's MainPage as the target, not the stack's root page.
        /// </summary>
        public async Task<bool> NavigateBackToRootAsync(INavigationParameters? navigationParameters, bool animated)
        {
            this.Log().Info($"|NAVIGATION| {nameof(NavigateBackToRootAsync)} executed");

            using Tracker tracker = _telemetryService.CreateTracker(nameof(Navigation), nameof(NavigateBackToRootAsync));

            try
            {
                var targetPage = _pageTracker.MainPage ?? throw new NavigationStackException("No root page to navigate back to. Main Page is null.");
                var sourcePage = _pageTracker.CurrentPage;
                var navigation = sourcePage.Navigation;
                // The stack is copied before the pop because the live stack no longer holds the
                // popped pages afterwards.
                var initialPagesInStack = sourcePage.Navigation.NavigationStack.ToList();

                tracker.SetTelemetryData(_pageTracker.CurrentPage.GetType().Name, targetPage.GetType().Name, targetPage.BindingContext?.GetType().Name);

                navigationParameters ??= new NavigationParameters();
                navigationParameters.NavigationMode = NavigationMode.Back;
                navigationParameters.SourceType = sourcePage.BindingContext.GetType();


                if (!await sourcePage.CanNavigateFromAsync(navigationParameters))
                {
                    tracker.TelemetryData.IsSuccessful = false;
                    return false;
                }

                await sourcePage.OnNavigatingFromAsync(navigationParameters);

                await targetPage.OnNavigatingToAsync(navigationParameters);
                await navigation.PopToRootAsync(animated);

                await sourcePage.OnNavigatedFromAsync(navigationParameters);
                await targetPage.OnNavigatedToAsync(navigationParameters);


                // Example: copy [Home, List, Detail], with Home current after the pop; List and
                // Detail are destroyed. Pages are compared by type, so any page of the same type
                // as the new current page is kept.
                foreach (var page in initialPagesInStack.Where(x => x.GetType() != _pageTracker.CurrentPage.GetType()))
                {
                    page.Destroy();
                }

                return true;
            }
            catch (Exception ex)
            {
                HandleException(ex, tracker);
                return false;
            }
        }

        /// <summary>
        /// Handles a tab change reported by the caller. The root of the tab tagged tabId scrolls to
        /// top if it is IScrollToTopAware, the tab pops to its root, and the tab gets
        /// OnNavigatedToAsync with TabSelected mode. There is no veto, no navigating hook and no
        /// result, and errors are only recorded.
        /// </summary>
        public async Task NotifyTabChangedExternallyAsync(string tabId)
        {
            using Tracker tracker = _telemetryService.CreateTracker(nameof(Navigation), nameof(NotifyTabChangedExternallyAsync));

            // NavigateOnTabAsync adds one to this count per tab push, and this call consumes it
            // and does nothing else. Example: with the count at 1, this call sets it to 0 and
            // returns, and the next call runs fully. The tracker is still created and disposed on
            // this path.
            if (_ignoreNotifyTabChangedCounter > 0)
            {
                _ignoreNotifyTabChangedCounter--;
                return;
            }

            try
            {
                var targetPageView = _pageTracker.CurrentPage;
                var mainPage = _pageTracker.MainPage;
                if (mainPage is not TabbedPage mainTabbedPage)
                {
                    throw new NotSupportedViewException("Main page is not TabbedPage");
                }

                var target = mainTabbedPage.Children.FirstOrDefault(page => page is ITaggedPage tpage && tpage.TagId == tabId) as ApplicationNavigationPage;
                if (target is not ApplicationNavigationPage targetTab)
                {
                    throw new NotSupportedViewException(nameof(TabbedPage) + "'s child is not Page");
                }

                tracker.SetTelemetryData(targetPageView.GetType().Name, targetTab.CurrentPage?.GetType().Name, targetTab.CurrentPage?.BindingContext?.GetType().Name);

                if (targetTab.RootPage is IScrollToTopAware scrollAware)
                    scrollAware.ScrollToTop();

                await targetTab.PopToRootAsync().ConfigureAwait(true);
                // SourceType comes from the page that was current when the call began, which may
                // belong to another tab. A null binding context gives a null SourceType.
                await targetTab.OnNavigatedToAsync(new NavigationParameters { NavigationMode = NavigationMode.TabSelected, SourceType = targetPageView.BindingContext?.GetType() }).ConfigureAwait(true);
            }
            catch (Exception ex)
            {
                HandleException(ex, tracker);
            }
        }

        /// <summary>
        /// Replaces the main page with a new TViewModel page after the current page agrees to
        /// leave. It passes true, so the new page's OnNavigatedToAsync is awaited before true is
        /// returned.
        /// </summary>
        public async Task<bool> ReplaceMainPageAsync<TViewModel>(INavigationParameters? navigationParameters)
        {
            this.Log().LogNavigationExecutionWithParameters(typeof(TViewModel).Name, navigationParameters, $"|NAVIGATION| {nameof(ReplaceMainPageAsync)} with {{0}}", false);

            using Tracker tracker = _telemetryService.CreateTracker(nameof(Navigation), nameof(ReplaceMainPageAsync));

            try
            {
                var sourcePage = _pageTracker.CurrentPage ?? throw new NavigationStackException("Source page is null");
                navigationParameters ??= new NavigationParameters();
                navigationParameters.NavigationMode = NavigationMode.New;
                navigationParameters.SourceType = sourcePage.BindingContext.GetType();

                // A veto leaves the main page unchanged and marks the tracker unsuccessful.
                if (!await sourcePage.CanNavigateFromAsync(navigationParameters).ConfigureAwait(false))
                {
                    tracker.TelemetryData.IsSuccessful = false;
                    return false;
                }

                await CreateAndNavigateToPageAsync<TViewModel>(navigationParameters, sourcePage, tracker, true);
                return true;
            }
            catch (Exception ex)
            {
                HandleException(ex, tracker);
                return false;
            }
        }

        /// <summary>
        /// Deep-link variant that shows a loader popup while it resumes the main page, may resume a
        /// tab and pushes the segments. Each of the three returns after the popup appears invokes
        /// its dismiss action, and the ?. calls tolerate a null action.
        /// </summary>
        public async Task<bool> ReplaceMainPageAsync<TViewModel>(IEnumerable<NavigationSegment> navigationStack, string? tabId = null, INavigationParameters? navigationParameters = null)
        {
            this.Log().LogNavigationExecutionWithParameters(typeof(TViewModel).Name, navigationParameters, $"|NAVIGATION| {nameof(ReplaceMainPageAsync)} from deep linking with {{0}}", false);

            var dismissAction = await _popupService.PresentPopup<LoaderPopupPageViewModel>(null);

            // The main page is swapped through ResumeMainPageAsync, so the current page is not
            // asked for a veto here.
            await ResumeMainPageAsync<TViewModel>(navigationParameters).ConfigureAwait(false);

            if (tabId != null)
            {
                var successTabResult = await ResumeTab(navigationParameters, tabId).ConfigureAwait(false);
                if (!successTabResult)
                {
                    dismissAction?.Invoke();
                    return false;
                }
            }

            // An empty segment list counts as success, mirroring the SetMainPageAsync deep-link
            // overload.
            if (!navigationStack.Any())
            {
                dismissAction?.Invoke();
                return true;
            }

            var result = await NavigateAsync(navigationStack).ConfigureAwait(false);
            dismissAction?.Invoke();
            return result;
        }

        /// <summary>
        /// Pushes one page per segment, without animation, onto the navigation of the page that was
        /// current when the call began. Each page gets OnNavigatingToAsync before its push, and its
        /// resume or initialization then runs in the background, so the loop moves on without
        /// waiting. An empty stack returns false.
        /// </summary>
        public async Task<bool> NavigateAsync(IEnumerable<NavigationSegment> navigationStack)
        {
            this.Log().Info($"|NAVIGATION| {nameof(NavigateAsync)} from deep linking");

            using Tracker tracker = _telemetryService.CreateTracker(nameof(Navigation), nameof(NavigateAsync));

            try
            {
                if (!navigationStack.Any())
                {
                    return false;
                }

                // Captured once, so every segment is pushed onto this page's navigation even
                // though each push changes which page is on top.
                var sourcePage = _pageTracker.CurrentPage;
                
                foreach (var segment in navigationStack)
                {
                    // The segment's Model is a Type resolved through the Type overload. A view
                    // that is not a Page comes back null and throws in the else branch.
                    var targetView = CreateAndBindView(segment.Model);
                    if (targetView != null)
                    {
                        var page = targetView;

                        // A segment without parameters gets an empty set, so the hooks and
                        // initialization below never receive null.
                        var parameters = segment.NavigationParameters ?? new NavigationParameters();

                        // Declared inside the loop body, so this local function captures this
                        // iteration's segment, page and parameters.
                        async Task ManageResumeAsync()
                        {
                            // A segment marked not to initialize, whose view model is IResumable,
                            // is only resumed with the segment's parameters. Every other page is
                            // initialized and then told it was navigated to.
                            if (!segment.ShouldInitialize && page.BindingContext is IResumable resumableViewModel)
                            {
                                await resumableViewModel.Resume(parameters).ConfigureAwait(false);
                            }
                            else
                            {
                                async Task InitializeAndNavigateToAsync()
                                {
                                    await page.InitializeAsync(parameters).ConfigureAwait(false);
                                    await page.OnNavigatedToAsync(parameters).ConfigureAwait(false);
                                }

                                // Initialization and the navigated-to hook are queued onto the
                                // main thread and not awaited.
                                DeviceExtensions.InvokeOnMainThreadAndForget(InitializeAndNavigateToAsync);
                            }
                        }
                        
                        // A deep-link veto stops the loop and returns false. Pages pushed for
                        // earlier segments stay on the stack.
                        if(!await CheckDeeplinkAsync(segment, targetView))
                        {
                            return false;
                        }

                        await page.OnNavigatingToAsync(parameters).ConfigureAwait(false);
                        await sourcePage.Navigation.PushAsync(page, false).ConfigureAwait(false);

                        // Task.Run starts the resume logic on the thread pool, and
                        // FireAndForgetSafeAsync lets the push loop continue without awaiting it.
                        Task.Run(ManageResumeAsync).FireAndForgetSafeAsync();
                    }
                    else
                    {
                        throw new NotSupportedViewException(segment?.Model?.Name + "'s view is not Page");
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                HandleException(ex, tracker);
                return false;
            }
        }

        /// <summary>
        /// Lets a deep-link-aware view model refuse a segment. Only segments flagged IsDeeplink
        /// whose view model implements IDeepLinkAware are checked, and every other segment passes.
        /// CanPreloadDeeplinkData receives the segment's own parameters, which may be null.
        /// </summary>
        private async Task<bool> CheckDeeplinkAsync(NavigationSegment segment, Page targetView)
        {
            if (segment.IsDeeplink && targetView.BindingContext is IDeepLinkAware deepLinkAware)
            {
                if (!await deepLinkAware.CanPreloadDeeplinkData(segment.NavigationParameters).ConfigureAwait(true))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Hides or shows the main page's bottom bar. When the main page is not an
        /// ApplicationTabbedPage, this does nothing.
        /// </summary>
        public void SetTabBarVisibility(bool visible)
        {
            if (_pageTracker.MainPage is ApplicationTabbedPage mainPage)
            {
                mainPage.IsBottomNavigationBarHidden = !visible;
            }
        }

        /// <summary>
        /// Selects a tab for the deep-link flows. Unlike SelectTab, it asks the source page for no
        /// veto and lets the tab's root view model refuse a deep link. It starts the tab's
        /// navigating and navigated hooks without awaiting them, so true is returned before they
        /// finish.
        /// </summary>
        private async Task<bool> ResumeTab(INavigationParameters? navigationParameters, string tabPageId)
        {
            using var tracker = _telemetryService.CreateTracker(nameof(Navigation), nameof(ResumeTab));

            try
            {
                var sourcePage = _pageTracker.CurrentPage;

                var mainPage = _pageTracker.MainPage;
                if (mainPage is not TabbedPage mainTabbedPage)
                {
                    throw new NotSupportedViewException("Main page is not TabbedPage");
                }

                navigationParameters ??= new NavigationParameters();
                navigationParameters.NavigationMode = NavigationMode.TabSelected;
                // The current page may be null here, which gives a null SourceType instead of an
                // exception.
                navigationParameters.SourceType = sourcePage?.BindingContext.GetType();

                var tabPage = mainTabbedPage.Children.FirstOrDefault(t => t is ITaggedPage tagged && tagged.TagId == tabPageId) as ApplicationNavigationPage;

                if (tabPage is not ApplicationNavigationPage targetTab)
                {
                    throw new NotSupportedViewException(nameof(TabbedPage) + "'s child is not Page");
                }

                // The deep-link check runs only when the parameters hold an "IsDeepLink" entry
                // that reads as true and the tab's root page view model implements IDeepLinkAware.
                // A refusal returns false before the tab changes.
                if(navigationParameters.TryGetValue("IsDeepLink", out bool isDeeplink) && isDeeplink && targetTab.RootPage.BindingContext is IDeepLinkAware deepLinkAware)
                {
                    if (!await deepLinkAware.CanPreloadDeeplinkData(navigationParameters).ConfigureAwait(true))
                    {
                        return false;
                    }
                }

                // Recorded before the switch, so the telemetry names the page that was on top of
                // the target tab at that moment.
                tracker.SetTelemetryData(sourcePage?.GetType()?.Name, targetTab.CurrentPage?.GetType().Name, targetTab.CurrentPage?.BindingContext?.GetType()?.Name);

                targetTab.OnNavigatingToAsync(navigationParameters).FireAndForgetSafeAsync();
                mainTabbedPage.CurrentPage = targetTab;
                // This log line runs after the tab change, and its {0} receives the type name of
                // the page on top of the selected tab.
                this.Log().LogNavigationExecutionWithParameters(targetTab.CurrentPage?.GetType().Name, navigationParameters, $"|NAVIGATION| {nameof(ResumeTab)} with target current page {{0}}", false);

                targetTab.OnNavigatedToAsync(navigationParameters).FireAndForgetSafeAsync();

                return true;
            }
            catch (Exception ex)
            {
                HandleException(ex, tracker);
                return false;
            }
        }

        /// <summary>
        /// Calls OnNavigatedToAsync again on the current page, on the main thread and awaited. It
        /// does so only when that page is bound to exactly the given view-model instance; any other
        /// current page returns false without the call.
        /// </summary>
        public async Task<bool> CallOnNavigateToAsync(BaseViewModel viewModel, INavigationParameters parameters)
        {
            this.Log().Info($"|NAVIGATION| {nameof(CallOnNavigateToAsync)} from deep linking");

            using var tracker = _telemetryService.CreateTracker("CallOnNavigateTo", "CallOnNavigateToAsync");

            try
            {
                var sourcePage = _pageTracker.CurrentPage;
                // BindingContext is typed object, so this comparison is by reference.
                if (sourcePage.BindingContext != viewModel)
                    return false;
                await DeviceExtensions.InvokeOnMainThreadAsync(async () => await sourcePage.OnNavigatedToAsync(parameters));
                return true;
            }
            catch (Exception ex)
            {
                HandleException(ex, tracker);
                return false;
            }
        }

        /// <summary>
        /// Shared push for the NavigateAsync entry points. After the veto check, the target is
        /// created and initialized, then pushed either modally or onto the stack with the requested
        /// animation, with source and target hooks around the push.
        /// </summary>
        private async Task<bool> NavigateAsync<TViewModel>(INavigationParameters? navigationParameters, bool animated, bool isModalNavigation, string viewModelTypeName)
        {
            using Tracker tracker = _telemetryService.CreateTracker(nameof(Navigation), nameof(NavigateAsync));

            try
            {
                var sourcePage = _pageTracker.CurrentPage ?? throw new NavigationStackException("source page is null");
                navigationParameters ??= new NavigationParameters();
                // Modal requests use NavigationMode.Modal and all others use Forward. The same
                // flag chooses PushModalAsync below.
                navigationParameters.NavigationMode = isModalNavigation ? NavigationMode.Modal : NavigationMode.Forward;
                navigationParameters.SourceType = sourcePage.BindingContext.GetType();

                // A veto returns false before any page is created.
                if (!await sourcePage.CanNavigateFromAsync(navigationParameters))
                {
                    return false;
                }

                // The marker type selects the type-name factory. For a real view-model type, the
                // generic view is cast to Page; a non-Page result becomes null and throws on the
                // next line.
                var targetView = typeof(TViewModel).Equals(typeof(ByViewModelTypeName)) ? CreateAndBindView(viewModelTypeName) : CreateAndBindView<TViewModel>() as Page;
                var targetPage = targetView ?? throw new NotSupportedViewException(viewModelTypeName + "'s view is not Page");

                tracker.SetTelemetryData(sourcePage.GetType().Name, targetPage.GetType().Name, viewModelTypeName);
                // Initialization finishes before the source's navigating-from hook, so a failure
                // here leaves the source page without any hook calls.
                await targetView.InitializeAsync(navigationParameters).ConfigureAwait(false);

                await sourcePage.OnNavigatingFromAsync(navigationParameters);
                if (isModalNavigation)
                {
                    await targetPage.OnNavigatingToAsync(navigationParameters);
                    await sourcePage.Navigation.PushModalAsync(targetView, animated);
                }
                else
                {
                    await targetPage.OnNavigatingToAsync(navigationParameters);
                    await sourcePage.Navigation.PushAsync(targetPage, animated);
                }

                await sourcePage.OnNavigatedFromAsync(navigationParameters);
                await targetPage.OnNavigatedToAsync(navigationParameters);
                return true;
            }
            catch (Exception ex)
            {
                HandleException(ex, tracker);
                return false;
            }

        }

        /// <summary>
        /// Shared body of NavigateOnTabAsync. It creates and initializes the target, pushes it onto
        /// the tagged tab's stack, and selects the tab at a platform-specific moment.
        /// </summary>
        private async Task<bool> NavigateOnTabAsync<TViewModel>(INavigationParameters? navigationParameters, string tabPageId, string viewModelTypeName)
        {
            using Tracker tracker = _telemetryService.CreateTracker(nameof(Navigation), nameof(NavigateOnTabAsync));

            try
            {
                var sourcePage = _pageTracker.CurrentPage ?? throw new NavigationStackException("Source page is null");
                var mainPage = _pageTracker.MainPage;
                if (mainPage is not TabbedPage mainTabbedPage)
                {
                    throw new NotSupportedViewException("Main page is not TabbedPage");
                }

                navigationParameters ??= new NavigationParameters();
                navigationParameters.NavigationMode = NavigationMode.TabSelected;
                navigationParameters.SourceType = sourcePage.BindingContext.GetType();


                if (!await sourcePage.CanNavigateFromAsync(navigationParameters))
                {
                    return false;
                }

                // Any child Page with a matching TagId is accepted; no particular navigation page
                // type is required.
                var targetTab = mainTabbedPage.Children.FirstOrDefault(page => page is ITaggedPage tpage && tpage.TagId == tabPageId);
                if (targetTab == null)
                    throw new NotSupportedViewException(nameof(TabbedPage) + "'s child is not Page");
                var targetView = typeof(TViewModel).Equals(typeof(ByViewModelTypeName)) ? CreateAndBindView(viewModelTypeName) : CreateAndBindView<TViewModel>() as Page;

                var targetPage = targetView ?? throw new NotSupportedViewException(viewModelTypeName + "'s view is not Page");
                tracker.SetTelemetryData(sourcePage.GetType().Name, targetView.GetType().Name, viewModelTypeName);
                // The target is initialized before the tab is selected or anything is pushed, so a
                // failure here leaves both the tab and the stack unchanged.
                await targetView.InitializeAsync(navigationParameters).ConfigureAwait(false);


                // On iOS the tab is selected before the push. On Android it is selected after the
                // push and after the source's navigating-from hook. On other platforms the tab is
                // not selected here.
                if (Device.RuntimePlatform == Device.iOS)
                {
                    mainTabbedPage.CurrentPage = targetTab;
                }
                targetView.OnNavigatingToAsync(navigationParameters).FireAndForgetSafeAsync();
                await targetTab.Navigation.PushAsync(targetView);
                // Raised after the push, so the next NotifyTabChangedExternallyAsync call returns
                // early without popping the tab.
                _ignoreNotifyTabChangedCounter++;
                // The target's navigating-to and navigated-to hooks are started without awaiting,
                // so they may still be running while the source hooks below run.
                targetView.OnNavigatedToAsync(navigationParameters).FireAndForgetSafeAsync();

                await sourcePage.OnNavigatingFromAsync(navigationParameters);
                
                if (Device.RuntimePlatform == Device.Android)
                {
                    mainTabbedPage.CurrentPage = targetTab;
                }

                await sourcePage.OnNavigatedFromAsync(navigationParameters).ConfigureAwait(true);
                // OnNavigatedToAsync is then also awaited on the first page of the tab's stack,
                // not on the pushed page.
                await targetTab.Navigation.NavigationStack.FirstOrDefault().OnNavigatedToAsync(navigationParameters).ConfigureAwait(true);
                
                return true;
            }
            catch (Exception ex)
            {
                HandleException(ex, tracker);
                return false;
            }
        }

        /// <summary>
        /// Rebuilds the app from saved segments. It creates a TViewModel main page, may place the
        /// first segment inside it, installs it, may resume a tab, then pushes the remaining
        /// segments. Here the outcome of ResumeTab does not affect the returned value.
        /// </summary>
        public async Task<bool> RestoreMainPageAsync<TViewModel>(IEnumerable<NavigationSegment> navigationStack, string? tabId = null, INavigationParameters? navigationParameters = null)
        {
            this.Log().LogNavigationExecutionWithoutParameters(typeof(TViewModel).Name, $"|NAVIGATION| {nameof(RestoreMainPageAsync)} with {{0}}");

            using Tracker tracker = _telemetryService.CreateTracker(nameof(Navigation), nameof(RestoreMainPageAsync));

            try
            {
                // NavigationMode New is set only when no parameters were supplied. Supplied
                // parameters keep their existing mode.
                navigationParameters ??= new NavigationParameters { NavigationMode = NavigationMode.New };
                var targetPageView = this.CreateAndBindView<TViewModel>();
                var targetPage = targetPageView as Page ?? throw new NotSupportedViewException(typeof(TViewModel).Name + "'s view is not correct type");

                // Without a tab, the first segment's page is pushed into the new main page's own
                // navigation before the main page is installed. That segment's parameters then
                // replace navigationParameters for the main page's hooks and initialization.
                if (tabId == null && !navigationStack.IsNullOrEmpty())
                {
                    var firstSegment = navigationStack.FirstOrDefault();
                    if (firstSegment != null)
                    {
                        var firstTargetView = CreateAndBindView(firstSegment.Model) ?? throw new NotSupportedViewException(typeof(TViewModel).Name + "'s view is not correct type");
                        
                        await targetPage.Navigation.PushAsync(firstTargetView, false);
                        navigationParameters = firstSegment.NavigationParameters;
                        // Example: segments [A, B, C]; A is pushed here, and B and C go to
                        // NavigateAsync. A single segment [A] leaves navigationStack null for the
                        // IsNullOrEmpty check below.
                        navigationStack = navigationStack.Count() > 1 ? navigationStack.Skip(1) : null;
                    }
                }

                await targetPage.OnNavigatingToAsync(navigationParameters).ConfigureAwait(false);
                _pageTracker.MainPage = targetPage;

                tracker.SetTelemetryData(null, targetPage.GetType().Name, typeof(TViewModel).Name);
                await targetPage.InitializeAsync(navigationParameters).ConfigureAwait(false);
                // OnNavigatedToAsync on the main page is started but not awaited before the tab
                // and the remaining segments are handled.
                targetPage.OnNavigatedToAsync(navigationParameters).FireAndForgetSafeAsync();

                if (tabId != null)
                {
                    await ResumeTab(navigationParameters, tabId).ConfigureAwait(false);
                }

                if (navigationStack.IsNullOrEmpty())
                {
                    return true;
                }

                return await NavigateAsync(navigationStack).ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                HandleException(ex, tracker);
                return false;
            }
        }

        /// <summary>
        /// Main-page swap shared by ResumeMainPageAsync and ReplaceMainPageAsync. Exceptions
        /// propagate to the caller's catch.
        /// </summary>
        private async Task CreateAndNavigateToPageAsync<TViewModel>(INavigationParameters? navigationParameters, Page sourcePage, Tracker tracker, bool shouldWaitNavigateTo)
        {
            var targetPageView = this.CreateAndBindView<TViewModel>();
            var targetPage = targetPageView as Page;

            if (targetPage == null) { throw new NotSupportedViewException(typeof(TViewModel).Name + "'s view is not Page"); }

            tracker.SetTelemetryData(sourcePage.GetType().Name, targetPage.GetType().Name, typeof(TViewModel).Name);
            // The target is initialized before any hook, so a failure here leaves the source page
            // and the current main page as they were.
            await targetPage.InitializeAsync(navigationParameters).ConfigureAwait(false);

            await sourcePage.OnNavigatingFromAsync(navigationParameters);
            // The old main page is captured before MainPage is reassigned, and destroyed after the
            // source's navigated-from hook.
            var oldMainPage = _pageTracker.MainPage;
            await targetPage.OnNavigatingToAsync(navigationParameters);
            _pageTracker.MainPage = targetPage;
            await sourcePage.OnNavigatedFromAsync(navigationParameters);
            oldMainPage.Destroy();
            // shouldWaitNavigateTo decides whether the target's OnNavigatedToAsync is awaited or
            // left running in the background.
            if (shouldWaitNavigateTo)
            {
                await targetPage.OnNavigatedToAsync(navigationParameters);
            }
            else
            {
                targetPage.OnNavigatedToAsync(navigationParameters).FireAndForgetSafeAsync();
            }
        }

        /// <summary>
        /// Records failures on the operation's tracker. OperationCanceledException, and types
        /// derived from it, are not recorded. The exception is swallowed in every case, so callers
        /// return false or, in NotifyTabChangedExternallyAsync, simply finish.
        /// </summary>
        private void HandleException(Exception exception, Tracker tracker)
        {
            if (exception is not OperationCanceledException)
            {
                tracker.SetException(exception);
            }
        }

        /// <summary>
        /// Returns the factory's typed view; callers cast it to Page themselves.
        /// </summary>
        private IView<TViewModel> CreateAndBindView<TViewModel>()
        {
            return _viewFactory.CreateAndBindView<TViewModel>();
        }

        /// <summary>
        /// Type-based creation used for navigation segments. Returns null when the created view is
        /// not a Page.
        /// </summary>
        private Page? CreateAndBindView(Type viewModelType)
        {
            var view = _viewFactory.CreateAndBindView(viewModelType);
            return view as Page;
        }
        
        /// <summary>
        /// Type-name creation, used when the ByViewModelTypeName marker is passed. Returns null
        /// when the created view is not a Page.
        /// </summary>
        private Page? CreateAndBindView(string viewModelTypeName)
        {
            var view = _viewFactory.CreateAndBindView(viewModelTypeName);
            return view as Page;
        }

        /// <summary>
        /// Marker used only as a type argument. When the private NavigateAsync or
        /// NavigateOnTabAsync sees it, they build the view from the viewModelTypeName string
        /// instead of from the type argument. It is never instantiated.
        /// </summary>
        private sealed class ByViewModelTypeName
        {
        }
    }
}
