using System;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.CommunityToolkit.Extensions;
using Xamarin.CommunityToolkit.ObjectModel;
using GalroNex.Pantheon.Core.Abstractions;
using GalroNex.Pantheon.Core.Abstractions.Application;
using GalroNex.Pantheon.Core.Abstractions.Base;
using GalroNex.Pantheon.Core.Abstractions.Contracts.Managers;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Logger;
using GalroNex.Pantheon.Core.Common.Resources;
using GalroNex.Pantheon.Core.Managers.Managers;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Diagnostics.Abstractions;
using GalroNex.Pantheon.Models.Validation.Abstractions;
using DryIoc;
using System.Collections.Generic;
using MvvmNavigationParameters = GalroNex.Pantheon.Core.Navigation.NavigationParameters;

namespace GalroNex.Pantheon.Core.Common.ViewModels
{
    /// <summary>
    /// Base for screen view models. Busy is a counter, so overlapping operations nest: IsBusy stays
    /// true until every scope from Busy or BusyLoading is disposed. Loading is a single flag, so
    /// the first hide clears it for everyone.
    /// </summary>
    public abstract class BaseViewModel :
        ObservableObject,
        IInitializeAwareAsync,
        IOnNavigatingFromAwareAsync,
        IOnNavigatedFromAwareAsync,
        IOnNavigatedToAwareAsync,
        IOnNavigatingToAwareAsync,
        ICanNavigateFromAsyncAware,
        IDestructible,
        ILifeCycleAware,
        IEnableLogger,
        ILoadingWorker,
        IResumable
    {
        /// <summary>
        /// Busy indicator.
        /// </summary>
        int _busy;
        /// <summary>
        /// Built in the constructor and given this view model through Init, so request processing
        /// can drive the loader through ShowLoaderAction.
        /// </summary>
        private readonly IBaseManager _baseManager;
        protected INavigationParameters _navigationParameters;
        private IDisposable _loaderHandler;

        protected BaseViewModel(IBaseService baseService, IKeyboardService keyboardService = null)
        {
            _translator = baseService.Translator;
            ToastService = baseService.ToastService;
            _navigationService = baseService.NavigationService;
            _popupService = baseService.PopupService;
            UserContext = baseService.UserContext;
            _analyticsService = baseService.AnalyticsService;
            _keyboardService = keyboardService;

            // Uses the Translator and ToastService properties, so those must be assigned above
            // this line.
            _baseManager = new BaseManager(Translator, ToastService);
            _baseManager.Init(this);

            NavigationBarViewModel = new NavigationBarViewModel(baseService.NavigationService);
            // Assigned here rather than inline so it is set before any request runs; it always
            // shows the opaque page loader, never the parent's.
            ShowLoaderAction = ShowLoaderAlert;
        }

        private string _title;

        /// <summary>
        /// BaseManager.
        /// </summary>
        public IBaseManager BaseManager => _baseManager;

        private IAnalyticsService _analyticsService;

        /// <summary>
        /// Analytics service.
        /// </summary>
        public IAnalyticsService AnalyticsService => _analyticsService;

        private INavigationService _navigationService;

        /// <summary>
        /// Navigation service.
        /// </summary>
        public INavigationService NavigationService => _navigationService;

        private IPopupService _popupService;

        /// <summary>
        /// Popup navigation service.
        /// </summary>
        public IPopupService PopupService => _popupService;

        private IKeyboardService _keyboardService;

        /// <summary>
        /// KeyboardService.
        /// </summary>
        public IKeyboardService KeyboardService => _keyboardService;

        /// <summary>
        /// Action to show loading progress on page from manager.
        /// </summary>
        public Action<bool> ShowLoaderAction { get; }

        /// <summary>
        /// Page context title.
        /// </summary>
        public string Title
        {
            get => _title;
            set => SetProperty(ref _title, value);
        }

        private ITranslator _translator;

        /// <summary>
        /// Page localizer (translator).
        /// </summary>
        public ITranslator Translator => _translator;

        private IToastService _toastService;

        /// <summary>
        /// Toast service messager.
        /// </summary>
        public IToastService ToastService
        {
            get { return _toastService; }
            private set { _toastService = value; }
        }

        /// <summary>
        /// The page unique identifier
        /// </summary>
        public virtual string PageId => Title;

        private NavigationBarViewModel _navigationBarViewModel;

        public NavigationBarViewModel NavigationBarViewModel
        {
            get => _navigationBarViewModel;
            private set => _navigationBarViewModel = value;
        }

        private IUserContext _userContext;

        /// <summary>
        /// User context.
        /// </summary>
        public IUserContext UserContext
        {
            get => _userContext;
            set => SetProperty(ref _userContext, value);
        }

        /// <summary>
        /// The indicator is page busy or not.
        /// </summary>
        public bool IsBusy => _busy > 0;

        private bool _initialized;

        /// <summary>
        /// Is method initialized on this page
        /// </summary>
        public bool Initialized
        {
            get => _initialized;
            set => SetProperty(ref _initialized, value);
        }

        private bool _isLoading;

        /// <summary>
        /// Is page loading something.
        /// </summary>
        public bool IsLoading
        {
            get => _isLoading;
            set => SetProperty(ref _isLoading, value);
        }

        private bool _loaderTranspancy;

        /// <summary>
        /// Is page loading is using transparent background.
        /// </summary>
        public bool IsLoaderTransparent
        {
            get => _loaderTranspancy;
            set => SetProperty(ref _loaderTranspancy, value);
        }

        private string _loaderText;

        /// <summary>
        /// Page loader text.
        /// Will be used just in case `IsLoading=True`.
        /// </summary>
        public string LoaderText
        {
            get => _loaderText;
            set => SetProperty(ref _loaderText, value);
        }

        private bool _noAccess;

        /// <summary>
        /// Indicates whether view model has access or permissions to view content.
        /// </summary>
        public bool NoAccess
        {
            get => _noAccess;
            set => SetProperty(ref _noAccess, value);
        }

        private string _noAccessDescription;

        /// <summary>
        /// Optional description which tells user more details about no access.
        /// </summary>
        public string NoAccessDescription
        {
            // A null description falls back to the translated unauthorized message. An empty
            // string is kept as it is.
            get => _noAccessDescription ?? Translator[AppResources.Common_MsgUnathorized];
            set => SetProperty(ref _noAccessDescription, value);
        }

        private bool _hasBottomNavigationBar;

        public bool HasBottomNavigationBar
        {
            get => _hasBottomNavigationBar;
            set => SetProperty(ref _hasBottomNavigationBar, value);
        }

        private bool _shouldHaveBottomNavigationBar;

        public bool ShouldHaveBottomNavigationBar
        {
            get => _shouldHaveBottomNavigationBar;
            set => SetProperty(ref _shouldHaveBottomNavigationBar, value);
        }

        private bool _isKeyboardVisible;

        public bool IsKeyboardVisible
        {
            get => _isKeyboardVisible;
            set => SetProperty(ref _isKeyboardVisible, value);
        }

        /// <summary>
        /// Handle the exception.
        /// </summary>
        /// <param name="e">Error object.</param>
        protected virtual Task HandleException(Exception e)
        {
            // Resolves from a short-lived scope on each call, so the telemetry service is not held
            // by the view model.
            using (var scope = AppContainer.Instance.OpenScope())
            {
                var telemetryService = scope.Resolve<ITelemetryService>();
                telemetryService.TrackError(e);
                return Task.CompletedTask;
            }
        }

        /// <summary>
        /// Process API request.
        /// </summary>
        /// <param name="func">Specific function that will be processed.</param>
        /// <param name="customMessages">Specific messages per result type.</param>
        /// <param name="showErrorMessage">Should show error.Default = true.</param>
        /// <param name="clearAllErrorToasts">clearAllErrorToasts.</param>
        protected Task<ResponseData> ProcessRequest(Func<Task<ResponseData>> func, Dictionary<ResponseStatus, string> customMessages = null, bool showErrorMessage = true, bool clearAllErrorToasts = false, params IValidatable[] validatables)
        {
            return _baseManager.ProcessRequest(func, customMessages, showErrorMessage, clearAllErrorToasts, validatables);
        }

        /// <summary>
        /// Process API request.
        /// </summary>
        /// <typeparam name="TResult">Operation generic result type.</typeparam>
        /// <param name="func">Specific function that will be processed.</param>
        /// <param name="customMessages">Specific messages per result type.</param>
        /// <param name="showErrorMessage">Should show error.Default = true.</param>
        /// <param name="clearAllErrorToasts">clearAllErrorToasts.</param>
        protected Task<ResponseData<TResult>> ProcessRequest<TResult>(Func<Task<ResponseData<TResult>>> func, Dictionary<ResponseStatus, string> customMessages = null, bool showErrorMessage = true, bool clearAllErrorToasts = false)
        {
            return _baseManager.ProcessRequest<TResult>(func, customMessages, showErrorMessage, clearAllErrorToasts);
        }

        /// <summary>
        /// Processes multiple requests, either sequentially or in parallel
        /// </summary>
        /// <param name="sequentialFuncs">The ordered sequence of requests to be awaited sequentially</param>
        /// <param name="parallelFuncs">The sequence of requests to be awaited in parallel</param>
        /// <param name="showFullscreenProgress">Indicates whether to show the fullscreen loading features</param>
        /// <param name="showErrorMessage">Indicates whether to show the response error(s) directly in the UI</param>
        protected Task ProcessRequests(
            IList<Func<Task<ResponseData>>> sequentialFuncs = null,
            IList<Func<Task<ResponseData>>> parallelFuncs = null,
            bool showFullscreenProgress = false,
            bool showErrorMessage = true,
            bool clearAllErrorToasts = false,
            int[] ignorableErrorStatusCodes = null)
        {
            return _baseManager.ProcessRequests(sequentialFuncs, parallelFuncs, showFullscreenProgress, showErrorMessage, clearAllErrorToasts, ignorableErrorStatusCodes);
        }

        protected Task ProcessRequests(IList<Func<Task<ResponseData>>> sequentialFuncs, bool showLoader) => ProcessRequests(sequentialFuncs, showFullscreenProgress: showLoader);

        /// <summary>
        /// One typed request with the fullscreen loader shown while it runs.
        /// </summary>
        protected async Task<ResponseData<TResult>> ProcessRequest<TResult>(Func<Task<ResponseData<TResult>>> func, bool showLoader)
        {
            ResponseData<TResult> response = null;
            await ProcessRequests(new List<Func<Task<ResponseData>>> { async () => response = await func() }, showLoader);
            return response;
        }

        protected void HandleRequestError(ResponseData response, Dictionary<ResponseStatus, string> customMessages)
        {
            _baseManager.HandleRequestError(response, customMessages);
        }

        /// <summary>
        /// On busy changed.
        /// </summary>
        protected virtual void OnIsBusyChanged()
        {
            OnPropertyChanged(nameof(IsBusy));
        }

        public virtual Task InitializeAwareAsync(INavigationParameters navigationParameters)
        {
            LogContext();
            return Task.CompletedTask;
        }

        public virtual Task OnNavigatingFromAsync(INavigationParameters navigationParameters)
        {
            LogContext();

            // Hide any remnant error messages that lingered from the check barcode screen
            ToastService?.HideAllWarningErrorMessages();

            // Hide any remnant success messages that lingered from the check barcode screen
            ToastService?.HideSuccessMessage();

            return Task.CompletedTask;
        }

        public virtual Task OnNavigatedFromAsync(INavigationParameters navigationParameters)
        {
            LogContext();
            if (KeyboardService != null)
            {
                // Unsubscribes on leaving, matching the subscribe in OnNavigatedToAsync, so a page
                // in the back stack does not react to the keyboard.
                KeyboardService.KeyboardToggled -= OnKeyboardVisibilityChanged;
            }
            return Task.CompletedTask;
        }

        public virtual Task OnNavigatedToAsync(INavigationParameters navigationParameters, CancellationToken cancellationToken)
        {
            LogContext();

            if (navigationParameters != null)
            {
                // Back navigation keeps the parameters from the forward visit, so SaveState still
                // records what opened the page.
                if (navigationParameters.NavigationMode != NavigationMode.Back)
                {
                    _navigationParameters = navigationParameters;
                }

                // Checked after the parameters are stored but before any loader is shown, so a
                // cancelled navigation never leaves a loader scope open.
                cancellationToken.ThrowIfCancellationRequested();

                if (navigationParameters.TryGetValue(MvvmNavigationParameters.IsInitiallyLoading, out bool displayLoader) &&
                    displayLoader && navigationParameters.NavigationMode != NavigationMode.Back)
                {
                    // Kept in _loaderHandler so a later back navigation can dispose it. A second
                    // forward navigation overwrites the field without disposing the earlier scope.
                    _loaderHandler = BusyLoading(true);
                }

                // Returning to the page ends the initial loading scope, clearing one busy count
                // and hiding the fullscreen loader.
                if (navigationParameters.NavigationMode == NavigationMode.Back)
                {
                    if (_loaderHandler != null)
                    {
                        _loaderHandler.Dispose();
                        _loaderHandler = null;
                    }
                }
            }

            Initialized = true;
            if (KeyboardService != null)
            {
                // Unsubscribed again in OnNavigatedFromAsync and Destroy. Each forward arrival
                // adds one more handler, so those two calls must stay paired with this one.
                KeyboardService.KeyboardToggled += OnKeyboardVisibilityChanged;
            }
            return Task.CompletedTask;
        }

        public virtual Task OnNavigatingToAsync(INavigationParameters navigationParameters)
        {
            return LogContextCompleted();
        }

        public virtual Task<bool> CanNavigateFromAsync(INavigationParameters navigationParameters)
        {
            LogContext();
            return Task.FromResult(true);
        }

        public virtual void Destroy()
        {
            LogContext();
            if (KeyboardService != null)
            {
                KeyboardService.KeyboardToggled -= OnKeyboardVisibilityChanged;
            }
        }

        public virtual Task OnAppSleep()
        {
            return LogContextCompleted();
        }

        public virtual Task OnAppResume()
        {
            return LogContextCompleted();
        }

        private void LogContext([System.Runtime.CompilerServices.CallerMemberName] string memberName = null)
        {
            // The caller's member name comes from CallerMemberName, so every call logs as
            // "TypeName: MethodName".
            this.Log().Info($"{GetType().Name}: {memberName}", true);
        }

        private Task LogContextCompleted()
        {
            LogContext();
            return Task.CompletedTask;
        }

        public void ShowLoader(bool hasTransparentBackground = false, string text = null, bool useParentLoader = false)
        {
            // The parent path forwards only the background and the text. The parent's own
            // ShowLoader runs without useParentLoader, so the call goes one level up and no
            // further.
            if (this.ParentViewModel != null && useParentLoader)
            {
                this.ParentViewModel.ShowLoader(hasTransparentBackground, text);
            }
            else
            {
                IsLoaderTransparent = hasTransparentBackground;
                if (hasTransparentBackground)
                {
                    // Transparent loaders fall back to the "processing" text and opaque ones to
                    // "loading". Both null and empty text use the default.
                    LoaderText = string.IsNullOrEmpty(text) ? Translator[AppResources.Common_Processing] : text;
                }
                else
                {
                    LoaderText = string.IsNullOrEmpty(text) ? Translator[AppResources.Common_Loading] : text;
                }

                IsLoading = true;
            }
        }

        public virtual void HideLoader(bool useParentLoader = false)
        {
            if (this.ParentViewModel != null && useParentLoader)
            {
                this.ParentViewModel.HideLoader();
            }
            else
                IsLoading = false;
        }

        private BaseViewModel _parentViewModel;

        public BaseViewModel ParentViewModel
        {
            get => _parentViewModel;
            set => _parentViewModel = value;
        }

        public IDisposable Busy()
        {
            return new DisposableBusy(this);
        }

        public IDisposable Loading(bool isTransparent = false)
        {
            return new DisposableLoading(this, isTransparent);
        }

        public IDisposable BusyLoading(
            bool fullscreenLoading,
            bool isTransparent = false)
        {
            return new DisposableBusyLoading(
                this,
                fullscreenLoading,
                isTransparent);
        }

        protected override void OnPropertyChanged(string propertyName = "")
        {
            base.OnPropertyChanged(propertyName);
            // The name is matched without regard to case. Any change to HasBottomNavigationBar is
            // pushed to the navigation service's tab bar.
            if (propertyName.Equals(nameof(HasBottomNavigationBar), StringComparison.OrdinalIgnoreCase))
            {
                NavigationService?.SetTabBarVisibility(HasBottomNavigationBar);
            }
        }

        protected virtual void OnKeyboardVisibilityChanged(double keyboardHeight, bool visible)
        {
            IsKeyboardVisible = visible;

            // Hack delay not showing keyboard on tap tabItem.
            // Check implementation of IShouldShowKeyboard implementation of KeyboardService
            _ = Task.Delay(200)
                .ContinueWith(x =>
                {
                    // Acts only when the page should have a tab bar.
                    // The bar is hidden while the keyboard is visible and shown again after.
                    if (ShouldHaveBottomNavigationBar)
                    {
                        HasBottomNavigationBar = !IsKeyboardVisible;
                    }
                }, TaskScheduler.FromCurrentSynchronizationContext());
        }

        public virtual Task Resume(INavigationParameters navigationParameters)
        {
            return Task.CompletedTask;
        }

        public virtual NavigationSegment SaveState()
        {
            // Stores the view model type with the last forward navigation parameters. This may be
            // null if the page was never reached with parameters.
            return new NavigationSegment
            { Model = GetType(), NavigationParameters = _navigationParameters };
        }

        /// <summary>
        ///     Shows the loader.
        /// </summary>
        /// <param name="show"></param>
        private void ShowLoaderAlert(bool show)
        {
            if (show)
            {
                ShowLoader(hasTransparentBackground: false, useParentLoader: false);
            }
            else
            {
                HideLoader();
            }
        }

        /// <summary>
        /// Busy indicator.
        /// </summary>
        private sealed class DisposableBusy : IDisposable
        {
            private BaseViewModel _viewModel;

            /// <summary>
            /// First time the page is busy, the IsBusy property will be set to true.
            /// Each subsequent time the page is busy, the busy indicator is increased.
            /// Each time we are done, the busy indicator is decreased.
            /// We can only leave the busy state when this indicator returns to 0.
            /// </summary>
            /// <param name="viewModel">Owner view model.</param>
            public DisposableBusy(BaseViewModel viewModel)
            {
                _viewModel = viewModel;
                if (_viewModel != null)
                {
                    // The counter changes with no lock, so scopes should be opened and disposed on
                    // one thread.
                    _viewModel._busy++;
                    _viewModel.OnIsBusyChanged();
                }
            }

            public void Dispose()
            {
                if (_viewModel != null)
                {
                    _viewModel._busy--;
                    _viewModel.OnIsBusyChanged();
                    // Clearing the reference makes a second Dispose do nothing, so the count
                    // cannot drop twice.
                    _viewModel = null;
                }
            }
        }

        /// <summary>
        ///     Handle loading indicator.
        /// </summary>
        private sealed class DisposableLoading : IDisposable
        {
            private BaseViewModel _viewModel;

            /// <summary>
            ///     First time the page is loading, the DisposableLoading property will be set to true.
            ///     Each subsequent time the page is loading, the loading indicator is increased.
            ///     Each time we are done, the loading indicator is decreased.
            ///     We can only leave the busy state when this indicator returns to 0.
            /// </summary>
            /// <param name="viewModel">Owner view model.</param>
            /// <param name="isTransparent">Set indicator transparent (true/false) or not.</param>
            public DisposableLoading(BaseViewModel viewModel, bool isTransparent)
            {
                _viewModel = viewModel;
                if (_viewModel != null)
                {
                    _viewModel.IsLoaderTransparent = isTransparent;
                    // Not counted. Disposing any loading scope sets IsLoading to false even if
                    // other scopes are still open.
                    _viewModel.IsLoading = true;
                }
            }

            public void Dispose()
            {
                if (_viewModel != null)
                {
                    _viewModel.IsLoading = false;
                    _viewModel = null;
                }
            }
        }
        /// <summary>
        ///     Mark viewModel as busy and presents a loading indicator on page at the same time (combination of the two).
        /// </summary>
        private sealed class DisposableBusyLoading : IDisposable
        {
            private BaseViewModel _viewModel;

            private readonly bool _fullscreenLoading;

            /// <summary>
            ///     Mark viewModel as busy and presents a loading indicator on page at the same time (combination of the two).
            ///     Each subsequent time the page is loading, the loading and busy indicator are increased.
            ///     Each time we are done, the busy and loading indicators are decreased.
            ///     We can only leave the busy state when this indicator returns to 0.
            /// </summary>
            /// <param name="viewModel">Owner view model.</param>
            /// <param name="fullscreenLoading">Show spinner on viewmodel or on all extend of screen.</param>
            /// <param name="isTransparent">Set indicator transparent or not.</param>
            public DisposableBusyLoading(
                BaseViewModel viewModel,
                bool fullscreenLoading,
                bool isTransparent = false)
            {
                _viewModel = viewModel;
                _fullscreenLoading = fullscreenLoading;

                if (_viewModel is null)
                {
                    return;
                }
                _viewModel._busy++;
                _viewModel.OnIsBusyChanged();

                if (_fullscreenLoading)
                {
                    // ShowLoader runs with no text, so the default translated text is used.
                    // Non-fullscreen scopes only mark the page busy.
                    _viewModel.ShowLoader(isTransparent);
                }
            }

            public void Dispose()
            {
                if (_viewModel is null)
                {
                    return;
                }
                _viewModel._busy--;
                _viewModel.OnIsBusyChanged();
                if (_fullscreenLoading)
                {
                    // HideLoader is called without useParentLoader, so only this view model's
                    // loader is cleared.
                    _viewModel.HideLoader();
                }

                _viewModel = null;
            }

        }
    }
}
