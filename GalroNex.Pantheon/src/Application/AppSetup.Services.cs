/*
 * Registers the application's services in a DryIoc container by mapping each interface to an
 * implementation and choosing how long instances live. RegisterServices only records these
 * mappings; objects are built later, when something resolves an interface, so the order of the
 * calls does not control when dependencies are created. Most services use Reuse.Singleton, so the
 * container builds one instance the first time it is resolved and hands that same instance to
 * every later caller. Registrations with no reuse argument take whatever default reuse the
 * container was configured with. GetServiceKey produces a string key from a type's short name.
 */
using DryIoc;
using GalroNex.Pantheon.Api;
using GalroNex.Pantheon.Api.Abstractions;
using GalroNex.Pantheon.Brands;
using GalroNex.Pantheon.Common.Services;
using GalroNex.Pantheon.Core;
using GalroNex.Pantheon.Core.Abstractions.Base;
using GalroNex.Pantheon.Core.Abstractions.Helpers;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Helpers;
using GalroNex.Pantheon.Core.Common.Helpers.Direction;
using GalroNex.Pantheon.Core.Common.Services;
using GalroNex.Pantheon.Core.Common.Services.Cache;
using GalroNex.Pantheon.Core.Common.Services.Picker;
using GalroNex.Pantheon.Core.Common.Services.Polly;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Extensions;
using GalroNex.Pantheon.Core.Managers;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Diagnostics.Abstractions;
using GalroNex.Pantheon.Diagnostics.Providers;
using GalroNex.Pantheon.Diagnostics.Services;
using GalroNex.Pantheon.Navigation;
using Plugin.Calendars;
using Plugin.Calendars.Abstractions;

namespace GalroNex.Pantheon.Application
{
public partial class AppSetup
{
    /// <summary>
    /// Adds every mapping to the given container and returns nothing; it needs a container that has
    /// not yet resolved these services, so each service is already mapped when it is first
    /// resolved.
    /// </summary>
    private void RegisterServices(IContainer container)
    {
        container.Register<IBaseService, BaseService>(Reuse.Singleton);
        container.Register<IGoogleApiService, GoogleApiService>(Reuse.Singleton);
        container.Register<IBaiduApiService, BaiduApiService>(Reuse.Singleton);
        container.Register<IKeyboardService, KeyboardService>(Reuse.Singleton);
        container.Register<IConnectivityTracker, ConnectivityTracker>(Reuse.Singleton);
        container.Register<ICookieService, CookieService>(Reuse.Singleton);
        // The formatter gets no reuse argument, so its lifetime follows the container's default
        // rather than being shared like the singletons around it.
        container.Register<IDescriptionTemplateFormatter, DescriptionTemplateFormatter>();
        container.Register<IMaintanceModeService, MaintanceModeService>(Reuse.Singleton);
        container.Register<IMultiplePropertyObserver, MultiplePropertyObserver>();
        container.Register<IDateProvider, DateProvider>();
        container.Register<IMultiFilePickerService, MultiFilePickerService>(Reuse.Singleton);
        container.Register<ICaltetoLockService, CaltetoLockService>(Reuse.Singleton);
        
        container.Register<IPopupFactory, PopupFactory>(Reuse.Singleton);
        container.Register<IPopupService, PopupService>(Reuse.Singleton);

        // Two implementations are registered for ITelemetryProvider without a service key, and
        // under DryIoc's default append behaviour both are kept, so consumers can resolve them
        // together as a collection.
        container.Register<ITelemetryProvider, AppCenterTelemetryProvider>(Reuse.Singleton);
        container.Register<ITelemetryProvider, LoggingTelemetryProvider>(Reuse.Singleton);

        container.Register<ITelemetryService, TelemetryService>(Reuse.Singleton);
        container.Register<IAnalyticsService, AnalyticsService>(Reuse.Singleton);

        container.Register<INavigationService, NavigationService>(Reuse.Singleton);
        container.Register<IToastService, ToastService>(Reuse.Singleton);
        container.Register<IDialogService, DialogService>();
        // Registers an object that already exists under the static type of CrossCalendars.Current,
        // so the container returns that same object instead of constructing a new one.
        container.RegisterInstance(CrossCalendars.Current);
        container.Register<ISecureDataStorage, SecureDataStorage>(Reuse.Singleton);
        container.Register<ITaskDelayer, TaskDelayer>();

        container.Register<IViewFactory, ViewFactory>(Reuse.Singleton);
        container.Register<IPageTracker, PageTracker>(Reuse.Singleton);
        container.Register<IUserFlowBuilder, UserFlowBuilder>(Reuse.Singleton);
        container.Register<IDeepLinkingNavigation, DeepLinkingNavigation>(Reuse.Singleton);
        container.Register<IFlowDirectionHelper, FlowDirectionHelper>(Reuse.Singleton);
        container.Register<IWhiteLabelingService, WhiteLabelingService>(Reuse.Singleton);
        container.Register<ISettings, Settings>(Reuse.Singleton);
        container.Register<IDebounceDispatcher, DebounceDispatcher>();

        container.Register<IExceptionHandler, ExceptionHandler>();

        container.Register<IFileStorageCache, FileStorageCache>(Reuse.Singleton);
        container.Register<IAuthService, AuthService>(Reuse.Singleton);
        container.Register<ITokenRefreshService, TokenRefreshService>(Reuse.Singleton);
        container.Register<ILoginService, LoginService>(Reuse.Singleton);
        container.Register<ITokenProvider, TokenProvider>(Reuse.Singleton);
        // RegisterMany maps Translator under the service types it implements, and because the
        // reuse is singleton, all of those service types resolve to one shared Translator
        // instance.
        container.RegisterMany<Translator>(Reuse.Singleton);

        container.Register<IPreferences, Preferences>(Reuse.Singleton);

        container.Register<IInMemoryCache, InMemoryCache>(Reuse.Singleton);

        // The user context is a single shared instance, while the service registered under
        // IUserContextService takes the default reuse, so each resolution can produce a new
        // service object.
        container.Register<IUserContext, UserContext>(Reuse.Singleton);
        container.Register<IUserContextService, UserContextService>();

        container.Register<IPhoneDialerService, PhoneDialerService>(Reuse.Singleton);
        container.Register<IClipboardService, ClipboardService>(Reuse.Singleton);
        container.Register<IDisplayService, DisplayInfoService>(Reuse.Singleton);

        container.Register<IPkceService, PkceService>(Reuse.Singleton);
        container.Register<ITimerService, TimerService>(Reuse.Singleton);
        container.Register<IInputModeService, InputModeService>(Reuse.Singleton);
        container.Register<IHttpConfigurationHelper, HttpConfigurationHelper>(Reuse.Singleton);
        container.Register<ICalendarService, CalendarService>(Reuse.Singleton);
        container.Register<IPolicyService, PolicyService>();
        container.Register<IHttpClientFactory, HttpClientFactory>(Reuse.Singleton);
        container.Register<IExecutionPolicy, ApiExecutionPolicy>(Reuse.Singleton);
        container.Register<IRefitApiClientFactory, RefitApiClientFactory>(Reuse.Singleton);

        container.Register<ICompanyPickerService, CompanyPickerService>();
        container.Register<IFiscalDataPickerService, FiscalDataPickerService>();
        container.Register<ITitlePickerService, TitlePickerService>();

        // Reuse.Transient is stated explicitly here, so every resolution of these search and
        // location services builds a new instance.
        container.Register<IContactsSearchService, ContactsSearchService>(Reuse.Transient);
        container.Register<ICentresSearchService, CentresSearchService>(Reuse.Transient);
        container.Register<ICentreLocationService, CentreLocationService>(Reuse.Transient);

        // Runs on every resolution of ICentresSearchService, and because that service is
        // transient, each new instance gets InitializeAsync called once before the caller
        // receives it.
        container.RegisterInitializer<ICentresSearchService>((context, resolver) => context.InitializeAsync());

        container.Register<IRegistrationService, RegistrationService>(Reuse.Singleton);
    }

    /// <summary>
    /// Returns typeof(T).Name, which leaves out the namespace, so for a generic type such as
    /// List&lt;int&gt; it returns "List`1". Two types with the same short name in different
    /// namespaces therefore produce equal keys.
    /// </summary>
    private string GetServiceKey<T>()
    {
        return typeof(T).Name;
    }
}
}
