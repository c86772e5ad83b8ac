/*
 * Registers with DryIoc one factory delegate per consumer type, each producing an
 * IDependencyWrapper<T> bundle. The bundle is a DependencyWrapper built over the resolving
 * container and filled through TryAdd with the types that consumer lists. The type argument T only
 * selects which bundle a consumer gets, so bundles are independent and may overlap freely. Every
 * registration uses Reuse.Transient, so its lambda runs again and builds a new wrapper on each
 * resolve. The lambdas run at resolve time, not while this method runs, so a bundle can list a
 * type whose own registration or bundle appears later in the method.
 */
using System.Diagnostics.CodeAnalysis;
using DryIoc;
using GalroNex.Pantheon.Api.Abstractions;
using GalroNex.Pantheon.Core.Abstractions.Base;
using GalroNex.Pantheon.Core.Abstractions.Contracts.Managers;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Helpers;
using GalroNex.Pantheon.Core.Common.Services.Translation;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments;
using GalroNex.Pantheon.Core.ViewModels.Accounts.Utils;
using GalroNex.Pantheon.Core.ViewModels.Home;
using GalroNex.Pantheon.Core.ViewModels.OnBoarding;
using GalroNex.Pantheon.Core.ViewModels.OrganisationAndProfile;
using GalroNex.Pantheon.Core.ViewModels.QuickAccess;
using GalroNex.Pantheon.Core.ViewModels.Search;
using GalroNex.Pantheon.Core.ViewModels.Search.Booking;
using GalroNex.Pantheon.Core.ViewModels.Search.CentreDetails;
using GalroNex.Pantheon.Core.ViewModels.Search.Membership;
using GalroNex.Pantheon.Core.ViewModels.Team;
using GalroNex.Pantheon.Core.ViewModels.Accounts;
using GalroNex.Pantheon.Diagnostics.Abstractions;

namespace GalroNex.Pantheon.Application
{
    public partial class AppSetup
    {
        /// <summary>
        /// Fills the container passed in by the rest of AppSetup. It has to run before anything
        /// resolves an IDependencyWrapper&lt;T&gt;, because until then DryIoc has no registration
        /// for these wrapper service types.
        /// </summary>
        private void RegisterDependencyWrappers(IContainer container)
        {
            // Bundle for IInitializator, covering translation, user context, authentication,
            // navigation, UI configuration and token refresh. ITranslationManager and
            // IUserContextRemoteService each also have their own bundle registered in this method.
            container.RegisterDelegate<IDependencyWrapper<IInitializator>>(c =>
            {
                // The lambda's argument c is the resolver DryIoc supplies at resolve time. Passing
                // it in ties the wrapper to the same container that is resolving the bundle.
                var wrapper = new DependencyWrapper<IInitializator>(c);
                wrapper.TryAdd<ITranslationManager>();
                wrapper.TryAdd<IUserContextRemoteService>();
                wrapper.TryAdd<IAuthService>();
                wrapper.TryAdd<INavigationService>();
                wrapper.TryAdd<IUiConfigurationRemoteService>();
                wrapper.TryAdd<ITokenRefreshService>();
                // Returned through the registered service type IDependencyWrapper<IInitializator>.
                // Resolving the concrete DependencyWrapper<IInitializator> would not match this
                // registration.
                return wrapper;
            }, Reuse.Transient);

            // Bundle for the user-context remote service. It includes ICaltetoLockService, whose own
            // bundle is registered further down.
            container.RegisterDelegate<IDependencyWrapper<IUserContextRemoteService>>(c =>
            {
                var wrapper = new DependencyWrapper<IUserContextRemoteService>(c);
                wrapper.TryAdd<IProfileRemoteService>();
                wrapper.TryAdd<ITokenProvider>();
                wrapper.TryAdd<IUserContext>();
                wrapper.TryAdd<IExecutionPolicy>();
                wrapper.TryAdd<IExceptionHandler>();
                wrapper.TryAdd<ISettings>();
                wrapper.TryAdd<IPreferences>();
                wrapper.TryAdd<ICaltetoLockService>();
                wrapper.TryAdd<IAnalyticsService>();
                wrapper.TryAdd<ITranslator>();
                return wrapper;
            }, Reuse.Transient);

            // Bundle for IMakeBookingCoordinator, mixing navigation, authentication and account
            // coordinators with reservation, temporary reservation and centre remote services,
            // popups, page tracking and UI configuration.
            container.RegisterDelegate<IDependencyWrapper<IMakeBookingCoordinator>>(c =>
            {
                var wrapper = new DependencyWrapper<IMakeBookingCoordinator>(c);
                wrapper.TryAdd<ITranslator>();
                wrapper.TryAdd<INavigationService>();
                wrapper.TryAdd<IAuthCoordinator>();
                wrapper.TryAdd<ITemporaryReservationRemoteService>();
                wrapper.TryAdd<IAuthService>();
                wrapper.TryAdd<IPopupService>();
                wrapper.TryAdd<ICentreRemoteService>();
                wrapper.TryAdd<IAnalyticsService>();
                wrapper.TryAdd<IReservationRemoteService>();
                wrapper.TryAdd<IPageTracker>();
                wrapper.TryAdd<IAccountCoordinator>();
                wrapper.TryAdd<IUiConfigurationRemoteService>();
                // ILauncher comes from the Xamarin.Essentials.Interfaces package, so the launcher
                // is taken as an interface type from the container rather than through the static
                // Xamarin.Essentials API.
                wrapper.TryAdd<Xamarin.Essentials.Interfaces.ILauncher>();
                wrapper.TryAdd<IAnalyticsService>();
                return wrapper;
            }, Reuse.Transient);

            // Bundle for ITranslationManager, covering the translation API, file-storage and
            // in-memory caches, settings, preferences, resources, telemetry, execution policy,
            // exception handling and the flow-direction helper.
            container.RegisterDelegate<IDependencyWrapper<ITranslationManager>>(c =>
            {
                var wrapper = new DependencyWrapper<ITranslationManager>(c);
                // Written with its namespace path because Pantheon.Api.PantheonApi.Services has no
                // using directive in this file.
                wrapper.TryAdd<Pantheon.Api.PantheonApi.Services.ITranslationApi>();
                wrapper.TryAdd<IFileStorageCache>();
                wrapper.TryAdd<IInMemoryCache>();
                wrapper.TryAdd<ITranslator>();
                wrapper.TryAdd<ISettings>();
                wrapper.TryAdd<IPreferencesRemoteService>();
                wrapper.TryAdd<IResourcesManager>();
                wrapper.TryAdd<ITelemetryService>();
                wrapper.TryAdd<IExecutionPolicy>();
                wrapper.TryAdd<IExceptionHandler>();
                wrapper.TryAdd<IFlowDirectionHelper>();
                return wrapper;
            }, Reuse.Transient);

            // Bundle for ICaltetoLockService, covering the lock provider remote service and lock
            // manager, configuration, preferences, user context, connectivity, device info and
            // telemetry.
            container.RegisterDelegate<IDependencyWrapper<ICaltetoLockService>>(c =>
            {
                var wrapper = new DependencyWrapper<ICaltetoLockService>(c);
                wrapper.TryAdd<ILockProviderRemoteService>();
                wrapper.TryAdd<ICaltetoLockManager>();
                // Qualified because no using directive brings Configuration.Core into scope. The
                // name is looked up relative to the enclosing namespaces.
                wrapper.TryAdd<Configuration.Core.IConfiguration>();
                wrapper.TryAdd<IPreferences>();
                wrapper.TryAdd<IUserContext>();
                wrapper.TryAdd<IConnectivityTracker>();
                wrapper.TryAdd<IDeviceInfoManager>();
                wrapper.TryAdd<ITelemetryService>();
                return wrapper;
            }, Reuse.Transient);

            // Bundle for the add-card billing address page, holding the address-form helpers for
            // country, state, phone number, company picker and billing address, plus the card
            // address payment manager.
            container.RegisterDelegate<IDependencyWrapper<AddCardBillingAddressPageViewModel>>(c =>
            {
                var wrapper = new DependencyWrapper<AddCardBillingAddressPageViewModel>(c);
                wrapper.TryAdd<ICountryManager>();
                wrapper.TryAdd<IStateManager>();
                wrapper.TryAdd<IPhoneNumberManager>();
                wrapper.TryAdd<ICompanyPickerService>();
                wrapper.TryAdd<IBillingAddressManager>();
                wrapper.TryAdd<ICardAddressPaymentManager>();
                wrapper.TryAdd<IUiConfigurationRemoteService>();
                return wrapper;
            }, Reuse.Transient);

            // Bundle for the edit-card page. It repeats most of the billing-address helpers from
            // the bundle above, each listed on its own, so adding a service to one of these
            // bundles does not add it to the other.
            container.RegisterDelegate<IDependencyWrapper<EditCardPageViewModel>>(c =>
            {
                var wrapper = new DependencyWrapper<EditCardPageViewModel>(c);
                wrapper.TryAdd<IPaymentRemoteService>();
                wrapper.TryAdd<IDateTimePickerDialog>();
                wrapper.TryAdd<IContactRemoteService>();
                wrapper.TryAdd<IProfileRemoteService>();
                wrapper.TryAdd<IMultiplePropertyObserver>();
                wrapper.TryAdd<ICountryManager>();
                wrapper.TryAdd<IStateManager>();
                wrapper.TryAdd<IPhoneNumberManager>();
                wrapper.TryAdd<ICompanyPickerService>();
                wrapper.TryAdd<IBillingAddressManager>();
                wrapper.TryAdd<IAccountRemoteService>();
                wrapper.TryAdd<IUiConfigurationRemoteService>();
                return wrapper;
            }, Reuse.Transient);

            // Keyed by the base class BaseCompanyDetailsViewModel, so any code that asks for
            // IDependencyWrapper<BaseCompanyDetailsViewModel> gets this one set. It adds tax,
            // fiscal data and company managers to the usual address helpers.
            container.RegisterDelegate<IDependencyWrapper<BaseCompanyDetailsViewModel>>(c =>
            {
                var wrapper = new DependencyWrapper<BaseCompanyDetailsViewModel>(c);
                wrapper.TryAdd<ICountryManager>();
                wrapper.TryAdd<IPhoneNumberManager>();
                wrapper.TryAdd<IStateManager>();
                wrapper.TryAdd<ITaxManager>();
                wrapper.TryAdd<IFiscalDataManager>();
                wrapper.TryAdd<IBillingAddressManager>();
                wrapper.TryAdd<ICompanyManager>();
                wrapper.TryAdd<ICompanyPickerService>();
                wrapper.TryAdd<IFiscalDataPickerService>();
                wrapper.TryAdd<IProfileRemoteService>();
                return wrapper;
            }, Reuse.Transient);

            // Bundle for the home page. It includes IMakeBookingCoordinator and
            // ITranslationManager, both of which also have bundles registered in this method,
            // alongside booking, reservation, favourite centre and benefits remote services.
            container.RegisterDelegate<IDependencyWrapper<HomePageViewModel>>(c =>
            {
                var wrapper = new DependencyWrapper<HomePageViewModel>(c);
                wrapper.TryAdd<IBookingRemoteService>();
                wrapper.TryAdd<IMakeBookingCoordinator>();
                wrapper.TryAdd<IAccountRemoteService>();
                wrapper.TryAdd<ITranslationManager>();
                wrapper.TryAdd<IAuthCoordinator>();
                wrapper.TryAdd<IAuthService>();
                wrapper.TryAdd<IReservationRemoteService>();
                wrapper.TryAdd<IFavouriteCentresRemoteService>();
                wrapper.TryAdd<IBenefitsRemoteService>();
                wrapper.TryAdd<IPreferences>();
                return wrapper;
            }, Reuse.Transient);

            // Bundle for the registration profile page, with title picking, country and company
            // helpers, profile manager, settings, the add-card coordinator and UI configuration.
            container.RegisterDelegate<IDependencyWrapper<RegistrationProfilePageViewModel>>(c =>
            {
                var wrapper = new DependencyWrapper<RegistrationProfilePageViewModel>(c);
                wrapper.TryAdd<ITitlePickerService>();
                wrapper.TryAdd<ITitleManager>();
                wrapper.TryAdd<ICompanyPickerService>();
                wrapper.TryAdd<ICountryManager>();
                wrapper.TryAdd<IProfileManager>();
                wrapper.TryAdd<ISettings>();
                wrapper.TryAdd<IAddCardCoordinator>();
                wrapper.TryAdd<IUiConfigurationRemoteService>();
                return wrapper;
            }, Reuse.Transient);

            // Bundle for the company account setup page. It is mostly remote services, spanning
            // registration, account, login, payment, profile, contact, centre and switchable
            // accounts, plus the add-card coordinator and authentication.
            container.RegisterDelegate<IDependencyWrapper<SetupCompanyAccountPageViewModel>>(c =>
            {
                var wrapper = new DependencyWrapper<SetupCompanyAccountPageViewModel>(c);
                wrapper.TryAdd<IRegistrationAccountRemoteService>();
                wrapper.TryAdd<IAccountRemoteService>();
                wrapper.TryAdd<ICountriesRemoteService>();
                wrapper.TryAdd<ILoginRemoteService>();
                wrapper.TryAdd<IRegistrationPaymentRemoteService>();
                wrapper.TryAdd<IPaymentRemoteService>();
                wrapper.TryAdd<IProfileRemoteService>();
                wrapper.TryAdd<IContactRemoteService>();
                wrapper.TryAdd<ICentreRemoteService>();
                wrapper.TryAdd<IAddCardCoordinator>();
                wrapper.TryAdd<IRegistrationRemoteService>();
                wrapper.TryAdd<IAuthService>();
                wrapper.TryAdd<IUiConfigurationRemoteService>();
                wrapper.TryAdd<ISwitchableAccountsRemoteService>();
                return wrapper;
            }, Reuse.Transient);

            // Bundle for the my-profile page. It includes ILoginService, whose own bundle is
            // registered further down, and IAppInfo from the Xamarin.Essentials.Interfaces
            // package.
            container.RegisterDelegate<IDependencyWrapper<MyProfilePageViewModel>>(c =>
            {
                var wrapper = new DependencyWrapper<MyProfilePageViewModel>(c);
                wrapper.TryAdd<ILoginService>();
                wrapper.TryAdd<IContactRemoteService>();
                wrapper.TryAdd<ICountriesRemoteService>();
                wrapper.TryAdd<IProfileRemoteService>();
                wrapper.TryAdd<IPaymentRemoteService>();
                wrapper.TryAdd<ICallDivertRemoteService>();
                wrapper.TryAdd<IPreferencesRemoteService>();
                wrapper.TryAdd<IOnBoardingRemoteService>();
                wrapper.TryAdd<Xamarin.Essentials.Interfaces.IAppInfo>();
                wrapper.TryAdd<IUiConfigurationRemoteService>();
                wrapper.TryAdd<IAuthService>();
                return wrapper;
            }, Reuse.Transient);

            // Bundle for the quick access page. Its first seven entries are concrete view model
            // classes rather than interfaces, listed alongside the auth coordinator and the
            // virtual office and access card remote services.
            container.RegisterDelegate<IDependencyWrapper<QuickAccessPageViewModel>>(c =>
            {
                var wrapper = new DependencyWrapper<QuickAccessPageViewModel>(c);
                wrapper.TryAdd<WorldKeyPinViewModel>();
                wrapper.TryAdd<MembershipsViewModel>();
                wrapper.TryAdd<VirtualOfficesViewModel>();
                wrapper.TryAdd<UnlockDoorInfoViewModel>();
                wrapper.TryAdd<BenefitsViewModel>();
                wrapper.TryAdd<AuthenticationCodeViewModel>();
                wrapper.TryAdd<AccessCardViewModel>();
                wrapper.TryAdd<IAuthCoordinator>();
                wrapper.TryAdd<IUiConfigurationRemoteService>();
                wrapper.TryAdd<IAuthService>();
                wrapper.TryAdd<IVirtualOfficesRemoteService>();
                wrapper.TryAdd<IAccessCardRemoteService>();
                return wrapper;
            }, Reuse.Transient);

            // Bundle for the book-tour page. It carries the country, phone number and company
            // picker trio that the enquiry, invite and referral bundles also list, plus a date
            // provider and date-time picker dialog.
            container.RegisterDelegate<IDependencyWrapper<BookTourPageViewModel>>(c =>
            {
                var wrapper = new DependencyWrapper<BookTourPageViewModel>(c);
                wrapper.TryAdd<ICentreRemoteService>();
                wrapper.TryAdd<IDateTimePickerDialog>();
                wrapper.TryAdd<IContactRemoteService>();
                wrapper.TryAdd<IAuthService>();
                wrapper.TryAdd<IDateProvider>();
                wrapper.TryAdd<IUiConfigurationRemoteService>();
                wrapper.TryAdd<ICountryManager>();
                wrapper.TryAdd<IPhoneNumberManager>();
                wrapper.TryAdd<ICompanyPickerService>();
                return wrapper;
            }, Reuse.Transient);

            // Bundle for the booking details page, including IMakeBookingCoordinator (bundled
            // above), calendar access, permissions and the Xamarin.Essentials browser interface.
            container.RegisterDelegate<IDependencyWrapper<BookingDetailsPageViewModel>>(c =>
            {
                var wrapper = new DependencyWrapper<BookingDetailsPageViewModel>(c);
                wrapper.TryAdd<ICenterCoordinator>();
                wrapper.TryAdd<IBookingRemoteService>();
                // Qualified with Core.Common.Abstractions even though that namespace is imported.
                // This pins the name to that namespace.
                wrapper.TryAdd<Core.Common.Abstractions.ICalendarService>();
                wrapper.TryAdd<IMakeBookingCoordinator>();
                wrapper.TryAdd<IPermissionsService>();
                wrapper.TryAdd<Xamarin.Essentials.Interfaces.IBrowser>();
                wrapper.TryAdd<IPoliciesRemoteService>();
                wrapper.TryAdd<IReservationRemoteService>();
                wrapper.TryAdd<ITelemetryService>();
                return wrapper;
            }, Reuse.Transient);

            // Bundle for the review booking page, with a timer service, temporary reservation,
            // payment and account financial remote services, policies, the browser interface, and
            // the add-card and account coordinators.
            container.RegisterDelegate<IDependencyWrapper<ReviewBookingPageViewModel>>(c =>
            {
                var wrapper = new DependencyWrapper<ReviewBookingPageViewModel>(c);
                wrapper.TryAdd<ITimerService>();
                wrapper.TryAdd<ICentreRemoteService>();
                wrapper.TryAdd<IPoliciesRemoteService>();
                wrapper.TryAdd<Xamarin.Essentials.Interfaces.IBrowser>();
                wrapper.TryAdd<ITemporaryReservationRemoteService>();
                wrapper.TryAdd<IPaymentRemoteService>();
                wrapper.TryAdd<IAccountRemoteService>();
                wrapper.TryAdd<IAccountFinancialsRemoteService>();
                wrapper.TryAdd<IPageTracker>();
                wrapper.TryAdd<IAddCardCoordinator>();
                wrapper.TryAdd<ICountriesRemoteService>();
                wrapper.TryAdd<IAccountCoordinator>();
                return wrapper;
            }, Reuse.Transient);

            // Bundle for the submit-enquiry page, combining the centre search service and centre
            // remote service with contact, authentication, UI configuration and the shared form
            // helpers.
            container.RegisterDelegate<IDependencyWrapper<SubmitEnquiryPageViewModel>>(c =>
            {
                var wrapper = new DependencyWrapper<SubmitEnquiryPageViewModel>(c);
                wrapper.TryAdd<IContactRemoteService>();
                wrapper.TryAdd<ICentresSearchService>();
                wrapper.TryAdd<IAuthService>();
                wrapper.TryAdd<ICentreRemoteService>();
                wrapper.TryAdd<IUiConfigurationRemoteService>();
                wrapper.TryAdd<ICountryManager>();
                wrapper.TryAdd<IPhoneNumberManager>();
                wrapper.TryAdd<ICompanyPickerService>();
                return wrapper;
            }, Reuse.Transient);

            // Bundle for the invite team member page, with the invitation remote service, title
            // manager and picker, contact remote service and the shared form helpers.
            container.RegisterDelegate<IDependencyWrapper<InviteTeamMemberPageViewModel>>(c =>
            {
                var wrapper = new DependencyWrapper<InviteTeamMemberPageViewModel>(c);
                wrapper.TryAdd<IInvitationRemoteService>();
                wrapper.TryAdd<ITitleManager>();
                wrapper.TryAdd<ITitlePickerService>();
                wrapper.TryAdd<IContactRemoteService>();
                wrapper.TryAdd<IUiConfigurationRemoteService>();
                wrapper.TryAdd<ICountryManager>();
                wrapper.TryAdd<IPhoneNumberManager>();
                wrapper.TryAdd<ICompanyPickerService>();
                return wrapper;
            }, Reuse.Transient);

            // Bundle for the team members page. It adds device-side services (keyboard, downloads,
            // input mode and IDeviceInfo) to the contact, account and key-contact remote services.
            container.RegisterDelegate<IDependencyWrapper<TeamMembersPageViewModel>>(c =>
            {
                var wrapper = new DependencyWrapper<TeamMembersPageViewModel>(c);
                wrapper.TryAdd<IContactRemoteService>();
                wrapper.TryAdd<IAccountRemoteService>();
                wrapper.TryAdd<IAuthCoordinator>();
                wrapper.TryAdd<IAuthService>();
                wrapper.TryAdd<IKeyboardService>();
                wrapper.TryAdd<IDownloadsManager>();
                wrapper.TryAdd<IInputModeService>();
                wrapper.TryAdd<IAccountKeyContactsRemoteService>();
                wrapper.TryAdd<IKeyContactsRemoteService>();
                wrapper.TryAdd<IPreferencesRemoteService>();
                wrapper.TryAdd<Xamarin.Essentials.Interfaces.IDeviceInfo>();
                return wrapper;
            }, Reuse.Transient);

            // Keyed by the base class BaseUserProfileViewModel, with the same address-form helpers
            // as the billing address bundle minus the card payment manager.
            container.RegisterDelegate<IDependencyWrapper<BaseUserProfileViewModel>>(c =>
            {
                var wrapper = new DependencyWrapper<BaseUserProfileViewModel>(c);
                wrapper.TryAdd<IPhoneNumberManager>();
                wrapper.TryAdd<ICountryManager>();
                wrapper.TryAdd<IStateManager>();
                wrapper.TryAdd<IBillingAddressManager>();
                wrapper.TryAdd<ICompanyPickerService>();
                wrapper.TryAdd<IUiConfigurationRemoteService>();
                return wrapper;
            }, Reuse.Transient);

            // Bundle for the manage centre page, including IMakeBookingCoordinator alongside
            // centre, booking, contact, reservation, favourite and countries remote services.
            container.RegisterDelegate<IDependencyWrapper<ManageCentrePageViewModel>>(c =>
            {
                var wrapper = new DependencyWrapper<ManageCentrePageViewModel>(c);
                wrapper.TryAdd<ICentreRemoteService>();
                wrapper.TryAdd<IBookingRemoteService>();
                wrapper.TryAdd<IContactRemoteService>();
                wrapper.TryAdd<IReservationRemoteService>();
                wrapper.TryAdd<IMakeBookingCoordinator>();
                wrapper.TryAdd<IFavouriteCentresRemoteService>();
                wrapper.TryAdd<ICountriesRemoteService>();
                wrapper.TryAdd<IUiConfigurationRemoteService>();
                return wrapper;
            }, Reuse.Transient);

            // Bundle for the search home page, including the centre search service and
            // IMakeBookingCoordinator.
            container.RegisterDelegate<IDependencyWrapper<SearchHomePageViewModel>>(c =>
            {
                var wrapper = new DependencyWrapper<SearchHomePageViewModel>(c);
                wrapper.TryAdd<ICentresSearchService>();
                wrapper.TryAdd<IMakeBookingCoordinator>();
                wrapper.TryAdd<IAccountRemoteService>();
                wrapper.TryAdd<IReservationRemoteService>();
                wrapper.TryAdd<IContactRemoteService>();
                wrapper.TryAdd<ICountriesRemoteService>();
                wrapper.TryAdd<IUiConfigurationRemoteService>();
                return wrapper;
            }, Reuse.Transient);

            // Bundle for the centre details page, a smaller subset of the manage centre list with
            // IMakeBookingCoordinator still included.
            container.RegisterDelegate<IDependencyWrapper<CentreDetailsPageViewModel>>(c =>
            {
                var wrapper = new DependencyWrapper<CentreDetailsPageViewModel>(c);
                wrapper.TryAdd<ICentreRemoteService>();
                wrapper.TryAdd<IBookingRemoteService>();
                wrapper.TryAdd<IMakeBookingCoordinator>();
                wrapper.TryAdd<IFavouriteCentresRemoteService>();
                wrapper.TryAdd<ICountriesRemoteService>();
                return wrapper;
            }, Reuse.Transient);

            // Bundle for the add-membership page, with the account coordinator, country and
            // company helpers, products and contact remote services.
            container.RegisterDelegate<IDependencyWrapper<AddMembershipPageViewModel>>(c =>
            {
                var wrapper = new DependencyWrapper<AddMembershipPageViewModel>(c);
                wrapper.TryAdd<IAccountCoordinator>();
                wrapper.TryAdd<ICountryManager>();
                wrapper.TryAdd<ICompanyPickerService>();
                wrapper.TryAdd<IProductsRemoteService>();
                wrapper.TryAdd<IContactRemoteService>();
                return wrapper;
            }, Reuse.Transient);

            // Bundle for the make-a-referral page, with the referrals and contact remote services
            // and the country, company and phone number helpers.
            container.RegisterDelegate<IDependencyWrapper<MakeAReferralPageViewModel>>(c =>
            {
                var wrapper = new DependencyWrapper<MakeAReferralPageViewModel>(c);
                wrapper.TryAdd<IReferralsRemoteService>();
                wrapper.TryAdd<IContactRemoteService>();
                wrapper.TryAdd<ICountryManager>();
                wrapper.TryAdd<ICompanyPickerService>();
                // IPhoneNumberManager is spelled here with its full namespace path, unlike the
                // other bundles in this method.
                wrapper.TryAdd<Pantheon.Core.Abstractions.Contracts.Managers.IPhoneNumberManager>();
                return wrapper;
            }, Reuse.Transient);

            // Bundle for the web authentication page, including ILoginService (bundled below), the
            // auth and profile coordinators, the email-app opener, configuration, telemetry,
            // registration service and IAppInfo.
            container.RegisterDelegate<IDependencyWrapper<WebAuthenticationPageViewModel>>(c =>
            {
                var wrapper = new DependencyWrapper<WebAuthenticationPageViewModel>(c);
                wrapper.TryAdd<ILoginService>();
                wrapper.TryAdd<IAuthCoordinator>();
                wrapper.TryAdd<IOpenEmailAppService>();
                wrapper.TryAdd<Pantheon.Configuration.Core.IConfiguration>();
                wrapper.TryAdd<ITelemetryService>();
                wrapper.TryAdd<IRegistrationService>();
                wrapper.TryAdd<IUiConfigurationRemoteService>();
                wrapper.TryAdd<IProfileCoordinator>();
                wrapper.TryAdd<Xamarin.Essentials.Interfaces.IAppInfo>();
                return wrapper;
            }, Reuse.Transient);

            // Keyed by the concrete DeepLinkingNavigation class rather than an interface. It holds
            // navigation, login, page tracking, exception handling, toast, popup and UI
            // configuration services.
            container.RegisterDelegate<IDependencyWrapper<DeepLinkingNavigation>>(c =>
            {
                var wrapper = new DependencyWrapper<DeepLinkingNavigation>(c);
                wrapper.TryAdd<INavigationService>();
                wrapper.TryAdd<ILoginService>();
                wrapper.TryAdd<IPageTracker>();
                wrapper.TryAdd<IExceptionHandler>();
                wrapper.TryAdd<IToastService>();
                wrapper.TryAdd<IUiConfigurationRemoteService>();
                wrapper.TryAdd<IPopupService>();
                return wrapper;
            }, Reuse.Transient);

            // Bundle for ILoginService, listed by the my-profile, web authentication and
            // deep-linking bundles. It holds authentication, the login remote service, the cookie
            // manager, navigation, configuration, user context and token refresh.
            container.RegisterDelegate<IDependencyWrapper<ILoginService>>(c =>
            {
                var wrapper = new DependencyWrapper<ILoginService>(c);
                wrapper.TryAdd<IAuthService>();
                // Written with its namespace path, while the company account setup bundle uses the
                // bare ILoginRemoteService.
                wrapper.TryAdd<Pantheon.Core.Abstractions.Contracts.RemoteServices.ILoginRemoteService>();
                wrapper.TryAdd<ICookieManager>();
                wrapper.TryAdd<INavigationService>();
                wrapper.TryAdd<IExceptionHandler>();
                wrapper.TryAdd<Pantheon.Configuration.Core.IConfiguration>();
                wrapper.TryAdd<IUserContextService>();
                wrapper.TryAdd<ITokenRefreshService>();
                return wrapper;
            }, Reuse.Transient);

            // Bundle for the setup profile country page, with company and country helpers,
            // registration, contact, payment and invitation remote services, the add-card
            // coordinator and authentication.
            container.RegisterDelegate<IDependencyWrapper<SetupProfileCountryPageViewModel>>(c =>
            {
                var wrapper = new DependencyWrapper<SetupProfileCountryPageViewModel>(c);
                wrapper.TryAdd<ICompanyPickerService>();
                wrapper.TryAdd<ICountryManager>();
                wrapper.TryAdd<IRegistrationRemoteService>();
                wrapper.TryAdd<IAddCardCoordinator>();
                wrapper.TryAdd<IAuthService>();
                wrapper.TryAdd<IContactRemoteService>();
                wrapper.TryAdd<IPaymentRemoteService>();
                wrapper.TryAdd<IInvitationRemoteService>();
                return wrapper;
            }, Reuse.Transient);

            // Bundle for IProductCoordinator, covering navigation, toasts, translation, account
            // and products remote services, analytics and UI configuration. It is the last
            // registration in the method.
            container.RegisterDelegate<IDependencyWrapper<IProductCoordinator>>(c =>
            {
                var wrapper = new DependencyWrapper<IProductCoordinator>(c);
                wrapper.TryAdd<INavigationService>();
                wrapper.TryAdd<IToastService>();
                wrapper.TryAdd<ITranslator>();
                wrapper.TryAdd<IAccountRemoteService>();
                wrapper.TryAdd<IProductsRemoteService>();
                wrapper.TryAdd<IAnalyticsService>();
                wrapper.TryAdd<IUiConfigurationRemoteService>();
                return wrapper;
            }, Reuse.Transient);
        }
    }
}
