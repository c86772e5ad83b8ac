/*
 * Base class for screen view models. It gathers the shared services from one IBaseService, hands
 * request handling to a BaseManager created per instance, and logs every navigation and app
 * lifecycle callback. Busy and loading state is held by disposable scopes: Busy and BusyLoading
 * raise and lower a shared counter behind IsBusy, while Loading, BusyLoading and ShowLoader set
 * IsLoading and the loader text. The keyboard handler is attached in OnNavigatedToAsync and
 * detached in OnNavigatedFromAsync and Destroy; it toggles the bottom bar, whose visibility
 * OnPropertyChanged pushes to the navigation service. SaveState records the view model type with
 * the last forward navigation parameters.
 */
using DryIoc;
using GalroNex.Pantheon.Core.Abstractions;
using GalroNex.Pantheon.Core.Abstractions.Base;
using GalroNex.Pantheon.Core.Abstractions.Contracts.Managers;
using GalroNex.Pantheon.Core.Common;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Contracts;
using GalroNex.Pantheon.Core.Common.Data;
using GalroNex.Pantheon.Core.Common.EventBus.Events;
using GalroNex.Pantheon.Core.Common.Logger;
using GalroNex.Pantheon.Core.Common.Sessions;
using GalroNex.Pantheon.Core.Common.ViewModels;
using GalroNex.Pantheon.Core.Domain.Managers;
using GalroNex.Pantheon.Core.Extensions;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Models.Validation.Abstractions;
using GalroNex.Pantheon.Resources.Properties;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Xamarin.CommunityToolkit.ObjectModel;
using GalroNex.Pantheon.Diagnostics.Abstractions;

namespace GalroNex.Pantheon.Core.ViewModels
{
    public abstract class BaseViewModel : ObservableObject, IInitializeAwareAsync, IOnNavigatingFromAwareAsync, IOnNavigatedFromAwareAsync, IOnNavigatedToAwareAsync, IOnNavigatingToAwareAsync, ICanNavigateFromAsyncAware, IDestructible, ILifeCycleAware, IEnableLogger, ILoadingWorker, IResumable
    {
        /// <summary>
        /// Every ProcessRequest overload, ProcessRequests and HandleRequestError delegate to this
        /// one manager, which is bound to this view model in the constructor.
        /// </summary>
        private readonly IBaseManager manager;
        /// <summary>
        /// Number of open busy scopes, changed only by BusyCountManager and BusyLoadingManager. For
        /// example, two nested Busy() scopes give 2, and disposing one leaves IsBusy true until the
        /// other is disposed too.
        /// </summary>
        private int busyCount = 0;
        /// <summary>
        /// Loader scope opened when the page is reached with SHOW_LOADER set; it is disposed and
        /// cleared only when a later Back navigation reaches this view model.
        /// </summary>
        private IDisposable navigationLoading;

        /// <summary>
        /// Holds the parameters of the last non-Back arrival; SaveState reads it, and it stays null
        /// until such an arrival brings parameters.
        /// </summary>
        protected INavigationParameters _navigationParameters;

        /// <summary>
        /// baseService is read at once and must not be null; keyboardService may be null, and then
        /// keyboard tracking is skipped everywhere.
        /// </summary>
        protected BaseViewModel(IBaseService baseService, IKeyboardService keyboardService = null)
        {
            Translator = baseService.Translator;
            ToastService = baseService.ToastService;
            NavigationService = baseService.NavigationService;
            PopupService = baseService.PopupService;
            UserContext = baseService.UserContext;
            AnalyticsService = baseService.AnalyticsService;
            KeyboardService = keyboardService;

            manager = new BaseManager(Translator, ToastService);
            // Init passes this instance to the manager before any request method can be called on
            // it.
            manager.Init(this);
            NavigationBarViewModel = new NavigationBarViewModel(baseService.NavigationService);

            // Lets other code toggle this view model's own full-screen loader with one bool,
            // through OnShouldShowLoad.
            ShowLoaderAction = OnShouldShowLoad;
        }

        public IBaseManager BaseManager => manager;

        public IAnalyticsService AnalyticsService { get; }

        public INavigationService NavigationService { get; }

        public IPopupService PopupService { get; }

        public IKeyboardService KeyboardService { get; }

        public Action<bool> ShowLoaderAction { get; }

        private string title;
        public string Title
        {
            get { return title; }
            set { SetProperty(ref title, value); }
        }

        public ITranslator Translator { get; }

        public IToastService ToastService { get; private set; }

        /// <summary>
        /// Defaults to Title, so it is null until a title is set; subclasses can override it with a
        /// fixed id.
        /// </summary>
        public virtual string PageId => Title;


        #region View Models

        public NavigationBarViewModel NavigationBarViewModel { get; private set; }


        #endregion



        #region Properties

        private IUserContext userContext;
        public IUserContext UserContext
        {
            get { return userContext; }
            set { SetProperty(ref userContext, value); }
        }

        /// <summary>
        /// Computed from busyCount, so bindings learn of changes only through OnIsBusyChanged and
        /// not through a setter.
        /// </summary>
        public bool IsBusy => busyCount > 0;

        private bool initialized;
        public bool Initialized
        {
            get { return initialized; }
            set { SetProperty(ref initialized, value); }
        }

        private bool isLoading;
        public bool IsLoading
        {
            get { return isLoading; }
            set { SetProperty(ref isLoading, value); }
        }

        private bool isLoaderTransparent;
        public bool IsLoaderTransparent
        {
            get { return isLoaderTransparent; }
            set { SetProperty(ref isLoaderTransparent, value); }
        }

        private string loaderText;
        public string LoaderText
        {
            get { return loaderText; }
            set { SetProperty(ref loaderText, value); }
        }

        private bool noAccess = false;
        public bool NoAccess
        {
            get { return noAccess; }
            set { SetProperty(ref noAccess, value); }
        }

        private string noAccessDescription;
        public string NoAccessDescription
        {
            // With no description set, the translated NoAccessTitle text is shown; setting null
            // brings that fallback back.
            get { return noAccessDescription ?? Translator[nameof(AppResources.NoAccessTitle)]; }
            set { SetProperty(ref noAccessDescription, value); }
        }

        private bool hasBottomNavigationBar = false;

        /// <summary>
        /// Every change is forwarded to the navigation service's tab bar visibility by
        /// OnPropertyChanged.
        /// </summary>
        public bool HasBottomNavigationBar
        {
            get { return hasBottomNavigationBar; }
            set { SetProperty(ref hasBottomNavigationBar, value); }
        }

        private bool shouldHaveBottomNavigationBar;

        /// <summary>
        /// Gate for the keyboard handler: while false, keyboard changes never touch
        /// HasBottomNavigationBar.
        /// </summary>
        public bool ShouldHaveBottomNavigationBar
        {
            get { return shouldHaveBottomNavigationBar; }
            set { SetProperty(ref shouldHaveBottomNavigationBar, value); }
        }

        private bool isKeyboardVisible;

        public bool IsKeyboardVisible
        {
            get { return isKeyboardVisible; }
            set { SetProperty(ref isKeyboardVisible, value); }
        }

        #endregion


        #region Exceptions handling

        /// <summary>
        /// Opens a container scope only to resolve the telemetry service, tracks the error, and
        /// disposes the scope. It neither rethrows nor shows a message, and it completes
        /// synchronously.
        /// </summary>
        protected virtual Task HandleException(Exception e)
        {
            using (var scope = AppContainer.Instance.OpenScope())
            {
                var telemetryService = scope.Resolve<ITelemetryService>();
                telemetryService.TrackError(e);
            }

            return Task.CompletedTask;
        }

        #endregion


        #region Manager requests methods

        /// <summary>
        /// All arguments pass to the manager unchanged; only this untyped overload accepts
        /// validatables.
        /// </summary>
        protected Task<ResponseData> ProcessRequest(Func<Task<ResponseData>> func, Dictionary<ResponseStatus, string> customMessages = null, bool showErrorMessage = true, bool clearAllErrorToasts = false, params IValidatable[] validatables)
        {
            return manager.ProcessRequest(func, customMessages, showErrorMessage, clearAllErrorToasts, validatables);
        }

        protected Task<ResponseData<TResult>> ProcessRequest<TResult>(Func<Task<ResponseData<TResult>>> func, Dictionary<ResponseStatus, string> customMessages = null, bool showErrorMessage = true, bool clearAllErrorToasts = false)
        {
            return manager.ProcessRequest(func, customMessages, showErrorMessage, clearAllErrorToasts);
        }

        /// <summary>
        /// Both lists are optional and are passed through as given, together with the progress and
        /// error flags.
        /// </summary>
        protected Task ProcessRequests(IList<Func<Task<ResponseData>>> sequentialFuncs = null, IList<Func<Task<ResponseData>>> parallelFuncs = null, bool showFullscreenProgress = false, bool showErrorMessage = true, bool clearAllErrorToasts = false)
        {
            return manager.ProcessRequests(sequentialFuncs, parallelFuncs, showFullscreenProgress, showErrorMessage, clearAllErrorToasts);
        }

        protected void HandleRequestError(ResponseData response, Dictionary<ResponseStatus, string> customMessages)
        {
            manager.HandleRequestError(response, customMessages);
        }

        #endregion


        #region IsBusy methods

        /// <summary>
        /// Raises PropertyChanged for the computed IsBusy; an override that skips base leaves
        /// bindings to IsBusy stale.
        /// </summary>
        protected virtual void OnIsBusyChanged()
        {
            OnPropertyChanged(nameof(IsBusy));
        }

        public virtual Task InitializeAwareAsync(INavigationParameters navigationParameters)
        {
            Log(nameof(InitializeAwareAsync));

            return Task.CompletedTask;
        }

        /// <summary>
        /// Clears warning, error and success toasts so they do not carry over to the next page.
        /// </summary>
        public virtual Task OnNavigatingFromAsync(INavigationParameters navigationParameters)
        {
            Log(nameof(OnNavigatingFromAsync));

            ToastService?.HideAllWarningErrorMessages();
            ToastService?.HideSuccessMessage();

            return Task.CompletedTask;
        }

        public virtual Task OnNavigatedFromAsync(INavigationParameters navigationParameters)
        {
            Log(nameof(OnNavigatedFromAsync));

            if (KeyboardService != null)
            {
                KeyboardService.KeyboardToggled -= OnKeyboardVisibilityChanged;
            }

            return Task.CompletedTask;
        }

        /// <summary>
        /// On a forward arrival, the steps run as follows: store the parameters, stop if cancelled,
        /// open the loader if SHOW_LOADER is set, then mark the view model initialized and attach
        /// the keyboard handler. On a Back arrival, a pending loader scope is closed instead.
        /// </summary>
        public virtual Task OnNavigatedToAsync(INavigationParameters navigationParameters, System.Threading.CancellationToken cancellationToken)
        {
            Log(nameof(OnNavigatedToAsync));

            if (navigationParameters != null)
            {
                // A Back arrival keeps the earlier parameters, so SaveState still describes the
                // forward entry to this page.
                if (navigationParameters.NavigationMode != NavigationMode.Back)
                {
                    _navigationParameters = navigationParameters;
                }

                // The cancellation check sits after the parameters are stored but before any
                // loader is opened, and it only runs when parameters were passed.
                if (cancellationToken.IsCancellationRequested)
                {
                    cancellationToken.ThrowIfCancellationRequested();
                }

                // For example, a forward arrival with SHOW_LOADER true adds one to busyCount and
                // shows the opaque loader; both stay until a Back arrival disposes the scope.
                if (navigationParameters.TryGetValue(NavParamKeys.SHOW_LOADER, out bool showLoader) && showLoader && navigationParameters.NavigationMode != NavigationMode.Back)
                {
                    navigationLoading = BusyLoading(true);
                }

                if (navigationParameters.NavigationMode == NavigationMode.Back && navigationLoading != null)
                {
                    navigationLoading.Dispose();
                    navigationLoading = null;
                }
            }

            // Set on every arrival, including Back navigation and arrivals without parameters.
            Initialized = true;

            if (KeyboardService != null)
            {
                // Attached on each arrival; OnNavigatedFromAsync and Destroy each remove it again.
                KeyboardService.KeyboardToggled += OnKeyboardVisibilityChanged;
            }

            return Task.CompletedTask;
        }

        public virtual Task OnNavigatingToAsync(INavigationParameters navigationParameters)
        {
            Log(nameof(OnNavigatingToAsync));

            return Task.CompletedTask;
        }

        /// <summary>
        /// Always allows leaving; overrides return false to block navigation away from the page.
        /// </summary>
        public virtual Task<bool> CanNavigateFromAsync(INavigationParameters navigationParameters)
        {
            Log(nameof(CanNavigateFromAsync));

            return Task.FromResult(true);
        }

        public virtual void Destroy
        ()
        {
            Log(nameof(Destroy));

            if (KeyboardService != null)
            {
                KeyboardService.KeyboardToggled -= OnKeyboardVisibilityChanged;
            }
        }

        public virtual Task OnAppSleep()
        {
            Log(nameof(OnAppSleep));

            return Task.CompletedTask;
        }

        public virtual Task OnAppResume()
        {
            Log(nameof(OnAppResume));

            return Task.CompletedTask;
        }

        /// <summary>
        /// CallerMemberName fills memberName when it is omitted, and the lifecycle methods pass
        /// nameof of themselves, so each entry reads "ConcreteType - Method" and is also written to
        /// file.
        /// </summary>
        private void Log([CallerMemberName] string memberName = null)
        {
            ((IEnableLogger)this).Log().Info($"{GetType().Name} - {memberName}", toFile: true, methodNameDecribe: memberName);
        }

        #endregion



        #region Busy & Loading methods

        /// <summary>
        /// The parent's loader is used only when both a parent exists and useParentLoader is true.
        /// Otherwise a transparent loader defaults to LoadingTitle text and an opaque one to
        /// AuthenticatingTitle. busyCount is left untouched.
        /// </summary>
        public void ShowLoader(bool hasTransparentBackground = false, string text = null, bool useParentLoader = false)
        {
            if (ParentViewModel != null && useParentLoader)
            {
                ParentViewModel.ShowLoader(hasTransparentBackground, text);
            }
            else
            {
                IsLoaderTransparent = hasTransparentBackground;

                if (hasTransparentBackground)
                {
                    LoaderText = string.IsNullOrEmpty(text) ? Translator[nameof(AppResources.LoadingTitle)] : text;
                }
                else
                {
                    LoaderText = string.IsNullOrEmpty(text) ? Translator[nameof(AppResources.AuthenticatingTitle)] : text;
                }

                IsLoading = true;
            }
        }
        /// <summary>
        /// IsLoading is a plain flag, not a count: one call hides the loader however many callers
        /// showed it.
        /// </summary>
        public void HideLoader(bool useParentLoader = false)
        {
            if (ParentViewModel != null && useParentLoader)
            {
                ParentViewModel.HideLoader();
            }
            else
                IsLoading = false;
        }

        /// <summary>
        /// Target of ShowLoaderAction; it always uses this view model's own loader with the default
        /// opaque style.
        /// </summary>
        private void OnShouldShowLoad(bool show)
        {
            if (show)
            {
                ShowLoader();
            }
            else
            {
                HideLoader();
            }
        }

        /// <summary>
        /// Consulted only by ShowLoader and HideLoader, and only when useParentLoader is true.
        /// </summary>
        public BaseViewModel ParentViewModel { get; set; }

        /// <summary>
        /// The returned scope raises IsBusy until it is disposed, so it is meant for a using block
        /// around the work.
        /// </summary>
        public IDisposable Busy()
        {
            return new BusyCountManager(this);
        }

        /// <summary>
        /// Sets transparency and IsLoading only; the busy count and loader text stay as they are.
        /// </summary>
        public IDisposable Loading(bool isTranparent = false)
        {
            return new LoadingManager(this, isTranparent);
        }

        /// <summary>
        /// With fullscreenLoading false, this behaves like Busy(); with true, it also shows the
        /// default opaque loader and hides it on dispose.
        /// </summary>
        public IDisposable BusyLoading(bool fullscreenLoading)
        {
            return new BusyLoadingManager(this, fullscreenLoading);
        }



        /// <summary>
        /// Dispose clears the reference, so a second Dispose does nothing and the count drops only
        /// once per scope. A null view model makes the scope inert.
        /// </summary>
        private sealed class BusyCountManager : IDisposable
        {
            private BaseViewModel viewModel;

            public BusyCountManager(BaseViewModel viewModel)
            {
                this.viewModel = viewModel;

                if (viewModel != null)
                {
                    viewModel.busyCount++;
                    viewModel.OnIsBusyChanged();
                }
            }

            public void Dispose()
            {
                if (viewModel != null)
                {
                    viewModel.busyCount--;
                    viewModel.OnIsBusyChanged();
                    viewModel = null;
                }
            }
        }

        /// <summary>
        /// Each disposal sets IsLoading false, even if another scope or ShowLoader still wants the
        /// loader shown.
        /// </summary>
        private sealed class LoadingManager : IDisposable
        {
            private BaseViewModel viewModel;

            public LoadingManager(BaseViewModel viewModel, bool isTranparent)
            {
                this.viewModel = viewModel;

                if (viewModel != null)
                {
                    viewModel.IsLoaderTransparent = isTranparent;
                    viewModel.IsLoading = true;
                }
            }

            public void Dispose()
            {
                if (viewModel != null)
                {
                    viewModel.IsLoading = false;
                    viewModel = null;
                }
            }
        }

        /// <summary>
        /// The flag is kept so that Dispose hides the loader only if the constructor showed it.
        /// </summary>
        private sealed class BusyLoadingManager : IDisposable
        {
            private BaseViewModel viewModel;
            private readonly bool fullscreenLoading;

            public BusyLoadingManager(BaseViewModel viewModel, bool fullscreenLoading)
            {
                this.viewModel = viewModel;
                this.fullscreenLoading = fullscreenLoading;

                if (viewModel != null)
                {
                    viewModel.busyCount++;
                    viewModel.OnIsBusyChanged();
                    if (fullscreenLoading)
                    {
                        viewModel.ShowLoader();
                    }
                }
            }

            public void Dispose()
            {
                if (viewModel != null)
                {
                    viewModel.busyCount--;
                    viewModel.OnIsBusyChanged();
                    if (fullscreenLoading)
                    {
                        viewModel.HideLoader();
                    }
                    viewModel = null;
                }
            }
        }


        /// <summary>
        /// Runs for every property change. The name match ignores case, so only
        /// HasBottomNavigationBar updates the tab bar through a null-safe call to the navigation
        /// service.
        /// </summary>
        protected override void OnPropertyChanged(string propertyName = "")
        {
            base.OnPropertyChanged(propertyName);

            if (propertyName.Equals(nameof(HasBottomNavigationBar), StringComparison.OrdinalIgnoreCase))
            {
                NavigationService?.SetTabBarVisibility(HasBottomNavigationBar);
            }
        }

        /// <summary>
        /// IsKeyboardVisible updates at once, but the bar change waits 200 ms and then runs on the
        /// captured synchronization context. The continuation reads IsKeyboardVisible when it runs,
        /// so after quick open and close toggles the latest state wins.
        /// </summary>
        protected virtual void OnKeyboardVisibilityChanged(double keyboardHeight, bool visible)
        {
            IsKeyboardVisible = visible;

            Task.Delay(200).ContinueWith(_ =>
            {
                // Only acts on a screen that should have a bar: hides it while the keyboard is open
                // and shows it again once the keyboard has closed.
                if (ShouldHaveBottomNavigationBar)
                {
                    HasBottomNavigationBar = !IsKeyboardVisible;
                }
            },
            TaskScheduler.FromCurrentSynchronizationContext());
        }

        /// <summary>
        /// Does nothing by default; subclasses override it to react to being resumed with
        /// parameters.
        /// </summary>
        public virtual void Resume(INavigationParameters navigationParameters)
        {
            return;
        }

        /// <summary>
        /// The segment holds the concrete type and the stored parameters, which are null if no
        /// forward arrival with parameters has happened.
        /// </summary>
        public virtual NavigationSegment SaveState()
        {
            return new NavigationSegment { Model = this.GetType(), NavigationParameters = _navigationParameters };
        }

        #endregion
    }
}
