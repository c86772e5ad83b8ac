/*
 * Shows popup pages over the page the page tracker reports as current, in two modes: result
 * popups, whose show call awaits the view model's Result and then tears the popup down, and
 * presenter popups, whose show call returns at once with an action that tears them down later.
 * Every show goes through CreateAndNavigateToPage, which builds the page and view model, runs
 * their lifecycle hooks and pushes the page onto the Rg.Plugins.Popup stack. ActiveResultPopup and
 * ActivePresenterPopup each hold one view model for their mode so the dismiss methods can reach
 * it, and a second show in the same mode overwrites it. Exceptions from showing or awaiting are
 * sent to telemetry rather than rethrown.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using GalroNex.Pantheon.Diagnostics;
using GalroNex.Pantheon.Core.Abstractions.Application;
using GalroNex.Pantheon.Core.Common.Logger;
using GalroNex.Pantheon.Core.Common.ViewModels;
using GalroNex.Pantheon.Core.Navigation;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;
using GalroNex.Pantheon.Diagnostics.Abstractions;

namespace GalroNex.Pantheon.Navigation
{
    public sealed class PopupService : IPopupService, IEnableLogger
    {
        private readonly IPopupFactory _popupFactory;
        private readonly IPageTracker _pageTracker;
        private readonly ITelemetryService _telemetryService;

        public PopupService(IPopupFactory popupFactory, IPageTracker pageTracker, ITelemetryService telemetryService)
        {
            _popupFactory = popupFactory;
            _pageTracker = pageTracker;
            _telemetryService = telemetryService;
        }

        /// <summary>
        /// Set while a ShowPopup or ShowPopupWithResult call awaits its view model's Result, and
        /// cleared in that call's finally block; DismissActiveResultPopup executes this view
        /// model's dismiss command.
        /// </summary>
        public IPopupViewModel ActiveResultPopup { get; private set; }
        /// <summary>
        /// Set by PresentPopup and cleared by the action it returns, by DismissActivePresenterPopup
        /// or by DismissAllPopups.
        /// </summary>
        public IPopupViewModel ActivePresenterPopup { get; private set; }

        public async Task ShowPopup<TPopupViewModel>(INavigationParameters parameters)
            where TPopupViewModel : IPopupViewModel
        {
            this.Log().LogNavigationExecutionWithParameters(typeof(TPopupViewModel).Name, parameters, "|NAVIGATION| ShowPopup execute showing {0}", false);

            // The tracker is disposed only after the finally block's cleanup has run, so the
            // recorded telemetry spans the whole popup lifetime, teardown included.
            using (var tracker = _telemetryService.CreateTracker("ShowPopup", nameof(ShowPopup)))
            {
                (PopupPage popup, TPopupViewModel viewModel, Page sourcePage) showPopup = default;
                // showPopup is declared outside the try so the finally block can read it; if
                // CreateAndNavigateToPage throws, it stays default with all three members null.
                try
                {
                    showPopup = await CreateAndNavigateToPage<TPopupViewModel>(parameters);
                    
                    tracker.SetTelemetryData(showPopup.sourcePage.GetType().Name, showPopup.popup.GetType().Name, typeof(TPopupViewModel).Name);
                    
                    ActiveResultPopup = showPopup.viewModel;

                    // Suspends until the view model completes Result, with a value or by
                    // dismissal; a cancelled Result surfaces here as OperationCanceledException.
                    await showPopup.viewModel.Result;
                }
                catch (Exception e)
                {
                    // Cancellation is additionally logged as a warning; every exception,
                    // cancellation included, goes to the tracker and none is rethrown.
                    if (e is OperationCanceledException)
                        this.Log().Warn("ShowPopup - OperationCanceledException");
                    tracker.SetException(e);
                }
                finally
                {
                    // Cleared first so DismissActiveResultPopup no longer targets this popup while
                    // its teardown runs.
                    ActiveResultPopup = null;
                
                    // Can return a result or can be dismisses without result
                    // Example x.Dismiss(null), popup1.Dismiss(result1)

                    var popupPage = PopupNavigation.Instance.PopupStack.FirstOrDefault(x => x == showPopup.popup);

                    // The popup is looked up by reference because it may already be gone, for
                    // example after DismissAllPopups popped every page; its view model is
                    // destroyed and the page removed only if it is still on the stack.
                    if (popupPage?.BindingContext is IDestructible destructible)
                        destructible.Destroy();

                    // semi-patch - Rg.Plugins.Popup issuw(solution is set CachingStrategy="RetainElement" in App.xaml)
                    // https://github.com/rotorgames/Rg.Plugins.Popup/issues/324

                    if (PopupNavigation.Instance.PopupStack.Any() && popupPage != null)
                    {
                        // Removes this particular page rather than the top one, so popups pushed
                        // above it stay on the stack.
                        await PopupNavigation.Instance.RemovePageAsync(popupPage, animate: true);
                    }

                    // When no popup remains and the page that opened this one is still current, it
                    // gets a Back-mode OnNavigatedToAsync, matching the OnNavigatedFromAsync it
                    // received in CreateAndNavigateToPage; if another page became current
                    // meanwhile, nothing is sent.
                    if (PopupNavigation.Instance.PopupStack.Count == 0 && showPopup.sourcePage == _pageTracker.CurrentPage)
                    {
                        var navigationParameters = new NavigationParameters { NavigationMode = NavigationMode.Back };
                        await showPopup.sourcePage.OnNavigatedToAsync(navigationParameters);
                    }
                }
            }
        }

        /// <summary>
        /// Same flow as ShowPopup but returns the awaited Result; any exception, cancellation
        /// included, yields default(TResult), for example null for a reference type or 0 for int,
        /// so a failure and a default result look the same to the caller.
        /// </summary>
        public async Task<TResult> ShowPopupWithResult<TPopupViewModel, TResult>(INavigationParameters parameters)
            where TPopupViewModel : IPopupViewModel<TResult>
        {
            this.Log().LogNavigationExecutionWithParameters(typeof(TPopupViewModel).Name, parameters, "|NAVIGATION| ShowPopupWithResult execute showing {0}", false);

            using (var tracker = _telemetryService.CreateTracker("ShowPopupWithResult", nameof(ShowPopupWithResult)))
            {
                (PopupPage popup, TPopupViewModel viewModel, Page sourcePage) showPopupResult = default;
                try
                {
                    showPopupResult = await CreateAndNavigateToPage<TPopupViewModel>(parameters);
                    
                    tracker.SetTelemetryData(showPopupResult.sourcePage.GetType().Name, showPopupResult.popup.GetType().Name, typeof(TPopupViewModel).Name);
                    
                    ActiveResultPopup = showPopupResult.viewModel;
                    // The finally block still runs before this value reaches the caller, so the
                    // popup is removed and the source page notified first.
                    return await showPopupResult.viewModel.Result;
                }
                catch (Exception e)
                {
                    if (e is OperationCanceledException)
                        this.Log().Warn("ShowPopupWithResult - OperationCanceledException");
                    tracker.SetException(e);
                    return default;                    
                }
                finally
                {
                    ActiveResultPopup = null;
                
                    // Can return a result or can be dismisses without result
                    // Example x.Dismiss(null), popup1.Dismiss(result1)

                    var popupPage = PopupNavigation.Instance.PopupStack.FirstOrDefault(x => x == showPopupResult.popup);

                    if (popupPage?.BindingContext is IDestructible destructible)
                        destructible.Destroy();

                    // semi-patch - Rg.Plugins.Popup issuw(solution is set CachingStrategy="RetainElement" in App.xaml)
                    // https://github.com/rotorgames/Rg.Plugins.Popup/issues/324

                    if (PopupNavigation.Instance.PopupStack.Any() && popupPage != null)
                    {
                        await PopupNavigation.Instance.RemovePageAsync(popupPage, animate: true);
                    }

                    if (PopupNavigation.Instance.PopupStack.Count == 0 && showPopupResult.sourcePage == _pageTracker.CurrentPage)
                    {
                        var navigationParameters = new NavigationParameters { NavigationMode = NavigationMode.Back };
                        await showPopupResult.sourcePage.OnNavigatedToAsync(navigationParameters);
                    }
                }
            }
        }

        /// <summary>
        /// Shows a popup without waiting for it to close and returns an Action that closes it; if
        /// showing fails, the exception goes to telemetry and null is returned, so callers must
        /// check the action before invoking it.
        /// </summary>
        public async Task<Action> PresentPopup<TPopupViewModel>(INavigationParameters navigationParameters)
            where TPopupViewModel : IPopupViewModel
        {
            this.Log().LogNavigationExecutionWithParameters(typeof(TPopupViewModel).Name, navigationParameters, "|NAVIGATION| PresentPopup execute presenting {0}", false);

            using (var tracker = _telemetryService.CreateTracker("PresentPopup", nameof(PresentPopup)))
            {
                try
                {
                    var presentPopup = await CreateAndNavigateToPage<TPopupViewModel>(navigationParameters);
                    
                    tracker.SetTelemetryData(presentPopup.sourcePage.GetType().Name, presentPopup.popup.GetType().Name, typeof(TPopupViewModel).Name);
                    
                    ActivePresenterPopup = presentPopup.viewModel;

                    // The closure captures presentPopup, so each returned action removes exactly
                    // the page it created, wherever it sits on the stack; calling it again after
                    // the page has gone finds nothing and only clears ActivePresenterPopup.
                    return () =>
                    {
                        ActivePresenterPopup = null;

                        var popupPage = PopupNavigation.Instance.PopupStack.FirstOrDefault(x => x == presentPopup.popup);

                        if (popupPage?.BindingContext is IDestructible destructible)
                            destructible.Destroy();

                        if (PopupNavigation.Instance.PopupStack.Any() && popupPage != null)
                        {
                            // The removal task is discarded, so the action returns before the
                            // removal animation finishes and any exception from the removal is not
                            // observed here.
                            _ = PopupNavigation.Instance.RemovePageAsync(popupPage, animate: true);
                        }
                    };
                }
                catch (Exception e)
                {
                    if (e is OperationCanceledException)
                        this.Log().Warn("PresentPopup - OperationCanceledException");
                    tracker.SetException(e);
                    return default;
                }
            }
        }

        /// <summary>
        /// Runs the current result popup's dismiss command with true, and does nothing when there
        /// is none or its view model is not a BasePopupViewModel; further teardown happens in the
        /// finally block of the pending show call once its Result completes.
        /// </summary>
        public void DismissActiveResultPopup()
        {
            try
            {
                (ActiveResultPopup as BasePopupViewModel)?.DismissCommand?.Execute(true);
            }
            catch (Exception e)
            {
                if (e is OperationCanceledException)
                    this.Log().Warn("DismissActiveResultPopup - OperationCanceledException");
                _telemetryService.TrackError(e);
            }
        }

        /// <summary>
        /// Works in two passes: each view model on the stack is dismissed and, if destructible,
        /// destroyed, and then all pages are popped at once. The view models are copied into a list
        /// first, so dismiss commands that change the stack do not disturb the loop.
        /// </summary>
        public async Task DismissAllPopups()
        {
            try
            {
                var rootViewModels = PopupNavigation.Instance.PopupStack.Select(s => s.BindingContext).ToList();

                foreach (var viewModel in rootViewModels)
                {
                    // result popups
                    (viewModel as BasePopupViewModel)?.DismissCommand?.Execute(true);

                    // presenter popups
                    if (viewModel is IDestructible destructible)
                        destructible.Destroy();
                }

                if (PopupNavigation.Instance.PopupStack.Any())
                {
                    await PopupNavigation.Instance.PopAllAsync(true);
                }

                // Both references are cleared only after popping; if an exception is thrown
                // earlier they keep their values.
                ActiveResultPopup = null;
                ActivePresenterPopup = null;
            }
            catch (Exception e)
            {
                if (e is OperationCanceledException)
                    this.Log().Warn("DismissAllPopups - OperationCanceledException");
                _telemetryService.TrackError(e);
            }
        }

        /// <summary>
        /// Unlike the action from PresentPopup, this acts on the top page of the stack rather than
        /// a captured page, destroying its view model if destructible and popping it; its dismiss
        /// command gets false where the result-popup paths pass true.
        /// </summary>
        public async Task DismissActivePresenterPopup()
        {
            try
            {
                (ActivePresenterPopup as BasePopupViewModel)?.DismissCommand?.Execute(false);

                ActivePresenterPopup = null;

                if (PopupNavigation.Instance.PopupStack.LastOrDefault()?.BindingContext is IDestructible destructible)
                    destructible.Destroy();

                if (PopupNavigation.Instance.PopupStack.Any())
                {
                    await PopupNavigation.Instance.PopAsync(true);
                }
            }
            catch (Exception e)
            {
                if (e is OperationCanceledException)
                    this.Log().Warn("DismissActivePresenterPopup - OperationCanceledException");
                _telemetryService.TrackError(e);
            }
        }

        /// <summary>
        /// Order matters: the page is initialized and told it is navigating before it is shown, the
        /// push runs on the main thread, and only after the push completes do the source page get
        /// OnNavigatedFromAsync and the popup OnNavigatedToAsync. The source page is captured
        /// before the push, and any exception propagates to the calling show method.
        /// </summary>
        private async Task<(PopupPage popup, TPopupViewModel viewModel, Page sourcePage)> CreateAndNavigateToPage<TPopupViewModel>(INavigationParameters parameters)
            where TPopupViewModel : IPopupViewModel
        {
            var (popupPage, popupViewModel) = _popupFactory.CreatePopupPageAndViewModel<TPopupViewModel>();
            var sourcePage = _pageTracker.CurrentPage;
            
            await popupPage.InitializeAsync(parameters);
            await popupPage.OnNavigatingToAsync(parameters);

            await DeviceExtensions.InvokeOnMainThreadAsync(async () =>
            {
                await PopupNavigation.Instance.PushAsync(popupPage, true);
            });

            await sourcePage.OnNavigatedFromAsync(parameters);
            await popupPage.OnNavigatedToAsync(parameters);

            return (popupPage, popupViewModel, sourcePage);
        }
    }
}
