/*
 * Makes each listed API interface resolvable from the DryIoc container by registering a delegate
 * that builds the client on demand. RegisterApis calls RegisterApi once per interface. RegisterApi
 * registers a factory delegate that, when the interface is resolved, asks the container for
 * IRefitApiClientFactory and has it create a client for that interface. Nothing is created during
 * registration. IRefitApiClientFactory therefore only has to be registered before the first API is
 * resolved, not before RegisterApis runs.
 */
namespace GalroNex.Pantheon.Application
{
    using DryIoc;
    using GalroNex.Pantheon.Api;
    using GalroNex.Pantheon.Api.Abstractions;
using GalroNex.Pantheon.Api.PantheonApi.Services;

public partial class AppSetup
    {
        /// <summary>
        /// Each call registers a separate service type, so the order of these lines has no effect
        /// on what any one of them resolves to. An API interface that is not listed here has no
        /// registration from this method, so resolving it from the container fails unless it is
        /// registered elsewhere. To add a new API, add one line naming its interface.
        /// </summary>
        private void RegisterApis( IContainer container )
        {
            RegisterApi<IOnBoardingApi>(container);
            RegisterApi<ICountriesApi>(container);
            RegisterApi<IBookingApi>(container);
            RegisterApi<ICentreApi>(container);
            RegisterApi<ITranslationApi>(container);
            RegisterApi<IInvitationApi>(container);
            RegisterApi<IPublicInvitationApi>(container);
            RegisterApi<IAccountApi>(container);
            RegisterApi<IContactsApi>(container);
            RegisterApi<IRegistrationAccountApi>(container);
            RegisterApi<IRegistrationContactsApi>(container);
            RegisterApi<ITitleApi>(container);
            RegisterApi<IMembershipsApi>(container);
            RegisterApi<IVirtualOfficesApi>(container);
            RegisterApi<IPermissionsApi>(container);
            RegisterApi<IDocumentsApi>(container);
            RegisterApi<ILogoutApi>(container);
            RegisterApi<IProfileApi>(container);
            RegisterApi<ILoginApi>(container);
            RegisterApi<IKeyContactsApi>(container);
            RegisterApi<IPhoneNumbersApi>(container);
            RegisterApi<IAccountKeyContactsApi>(container);
            RegisterApi<ISwitchableAccountsApi>(container);
            RegisterApi<IStaticReferencesApi>(container);
            RegisterApi<IReportIssueApi>(container);
            RegisterApi<IQRCodeApi>(container);
            RegisterApi<IMapsApi>(container);
            RegisterApi<IBenefitsApi>(container);
            RegisterApi<IOtpApi>(container);
            RegisterApi<IWorldKeyPinApi>(container);
            RegisterApi<IPaymentApi>(container);
            RegisterApi<IUiConfigurationApi>(container);
            RegisterApi<IDirectDebitApi>(container);
            RegisterApi<IRegistrationPaymentApi>(container);
            RegisterApi<INetworkDeviceApi>(container);
            RegisterApi<IReservationApi>(container);
            RegisterApi<ICallDivertApi>(container);
            RegisterApi<IPoliciesApi>(container);
            RegisterApi<INetworkDeviceUsageApi>(container);
            RegisterApi<ITransactionsApi>(container);
            RegisterApi<IInvoicesDocumentsApi>(container);
            RegisterApi<ICentreBalanceApi>(container);
            RegisterApi<IPreferencesApi>(container);
            RegisterApi<IPreferencesManualTokenAuthApi>(container);
            RegisterApi<ITemporaryReservationApi>(container);
            RegisterApi<IInvoicePreferencesApi>(container);
            RegisterApi<IHelpApi>(container);
            RegisterApi<IServiceSaleApi>(container);
            RegisterApi<IAgreementsApi>(container);
            RegisterApi<IAccountFinancialsApi>(container);
            RegisterApi<ILockProviderApi>(container);
            RegisterApi<IRetainersApi>(container);
            RegisterApi<IFavouriteCentresApi>(container);
            RegisterApi<IMobileVersioningApi>(container);
            RegisterApi<ICaptchaApi>(container);
            RegisterApi<IServiceSettingsApi>(container);
            RegisterApi<IAccessCardApi>(container);
            RegisterApi<IFinancialDocumentationApi>(container);
            RegisterApi<IWorkspacesDiscountsApi>(container);
            RegisterApi<IProductsApi>(container);
            RegisterApi<IAccountNetworkConfigurationsApi>(container);
            RegisterApi<IReferralsApi>(container);
            RegisterApi<IOrderServicesApi>(container);
            RegisterApi<IMailForwardingSettingsApi>(container);
        }

        /// <summary>
        /// T is the service type that callers resolve and also the type argument passed to
        /// CreateApiClient. The delegate returns whatever client CreateApiClient produces for that
        /// interface.
        /// </summary>
        private void RegisterApi<T>(IContainer container)
            where T : class
        {
            // The factory is looked up through the resolution context on every resolve of T, not
            // captured once at registration time. No reuse is passed to RegisterDelegate, so the
            // client's lifetime follows the container's default reuse setting.
            container.RegisterDelegate<T>(context => context.Resolve<IRefitApiClientFactory>().CreateApiClient<T>());
        }
    }
}
