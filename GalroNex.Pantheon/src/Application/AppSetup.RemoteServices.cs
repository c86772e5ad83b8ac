/*
 * Maps each remote-service interface to a concrete class in a DryIoc container, so consumers ask
 * for the interface and receive the implementation. Every mapping here uses Reuse.Singleton, so
 * the container builds at most one instance per registration and hands that same object to every
 * resolver for its lifetime. DryIoc builds constructor dependencies when a service is resolved,
 * not when it is registered, so the order of these lines does not matter. A service only has to be
 * registered before it, or anything depending on it, is resolved.
 */
using DryIoc;
using GalroNex.Pantheon.Application;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Services;
using GalroNex.Pantheon.Core.Domain.RemoteServices;

namespace GalroNex.Pantheon.Application
{
    public partial class AppSetup
    {
        #region Methods

        /// <summary>
        /// Takes the container to fill and only adds registrations, returning nothing, so resolving
        /// or validating the object graph is left to the caller. With singleton lifetime, any state
        /// an implementation keeps in fields is shared by all of its consumers, and concurrent
        /// callers reach the same object.
        /// </summary>
        private void RegisterRemoteServices(IContainer container)
        {
            // Registering by type rather than by instance lets DryIoc choose the implementation's
            // constructor and inject its parameters from other registrations when the singleton is
            // first resolved. A constructor parameter with no matching registration makes that
            // resolve fail.
            container.Register<IOnBoardingRemoteService, OnBoardingRemoteService>(Reuse.Singleton);
            container.Register<ILoginRemoteService, LoginRemoteService>(Reuse.Singleton);
            container.Register<IRegistrationRemoteService, RegistrationRemoteService>(Reuse.Singleton);
            container.Register<ICountriesRemoteService, CountriesRemoteService>(Reuse.Singleton);
            container.Register<IContactRemoteService, ContactRemoteService>(Reuse.Singleton);
            container.Register<IAccountKeyContactsRemoteService, AccountKeyContactsRemoteService>(Reuse.Singleton);
            container.Register<IRegistrationAccountRemoteService, RegistrationAccountRemoteService>(Reuse.Singleton);
            container.Register<IKeyContactsRemoteService, KeyContactsRemoteService>(Reuse.Singleton);
            container.Register<IRegistrationContactsRemoteService, RegistrationContactsRemoteService>(Reuse.Singleton);
            container.Register<IUserContextRemoteService, UserContextRemoteService>(Reuse.Singleton);
            container.Register<IInvitationRemoteService, InvitationRemoteService>(Reuse.Singleton);
            container.Register<IPublicInvitationRemoteService, PublicInvitationRemoteService>(Reuse.Singleton);
            container.Register<IAccountRemoteService, AccountRemoteService>(Reuse.Singleton);
            container.Register<ITitleRemoteService, TitleRemoteService>(Reuse.Singleton);
            container.Register<IMembershipRemoteService, MembershipRemoteService>(Reuse.Singleton);
            container.Register<IVirtualOfficesRemoteService, VirtualOfficesRemoteService>(Reuse.Singleton);
            container.Register<IBookingRemoteService, BookingRemoteService>(Reuse.Singleton);
            container.Register<IDocumentRemoteService, DocumentRemoteService>(Reuse.Singleton);
            // IInitializator sits among the remote services with the same singleton lifetime, so
            // whoever resolves it receives one shared Initializator.
            container.Register<IInitializator, Initializator>(Reuse.Singleton);
            container.Register<ICentreRemoteService, CentreRemoteService>(Reuse.Singleton);
            container.Register<IProfileRemoteService, ProfileRemoteService>(Reuse.Singleton);
            container.Register<ICallDivertRemoteService, CallDivertRemoteService>(Reuse.Singleton);
            container.Register<IPhoneNumbersRemoteService, PhoneNumbersRemoteService>(Reuse.Singleton);
            container.Register<ISwitchableAccountsRemoteService, SwitchableAccountsRemoteService>(Reuse.Singleton);
            container.Register<IStaticReferencesRemoteService, StaticReferencesRemoteService>(Reuse.Singleton);
            container.Register<IReportIssueRemoteService, ReportIssueRemoteService>(Reuse.Singleton);
            container.Register<IQrCodeRemoteService, QrCodeRemoteService>(Reuse.Singleton);
            container.Register<IMapsRemoteService, MapsRemoteService>(Reuse.Singleton);
            container.Register<IBenefitsRemoteService, BenefitsRemoteService>(Reuse.Singleton);
            container.Register<IOtpRemoteService, OtpRemoteService>(Reuse.Singleton);
            container.Register<IWorldKeyPinRemoteService, WorldKeyPinRemoteService>(Reuse.Singleton);
            container.Register<IReservationRemoteService, ReservationRemoteService>(Reuse.Singleton);
            container.Register<IPaymentRemoteService, PaymentRemoteService>(Reuse.Singleton);
            container.Register<IUiConfigurationRemoteService, UiConfigurationRemoteService>(Reuse.Singleton);
            container.Register<IRegistrationPaymentRemoteService, RegistrationPaymentRemoteService>(Reuse.Singleton);
            container.Register<IDirectDebitRemoteService, DirectDebitRemoteService>(Reuse.Singleton);
            container.Register<INetworkDeviceRemoteService, NetworkDeviceRemoteService>(Reuse.Singleton);
            container.Register<IPoliciesRemoteService, PoliciesRemoteService>(Reuse.Singleton);
            container.Register<INetworkDeviceUsageRemoteService, NetworkDeviceUsageRemoteService>(Reuse.Singleton);
            container.Register<ITransactionsRemoteService, TransactionsRemoteService>(Reuse.Singleton);
            container.Register<IInvoicesDocumentsRemoteService, InvoicesDocumentsRemoteService>(Reuse.Singleton);
            container.Register<ICentreBalanceRemoteService, CentreBalanceRemoteService>(Reuse.Singleton);
            container.Register<IPreferencesRemoteService, PreferencesRemoteService>(Reuse.Singleton);
            container.Register<ITemporaryReservationRemoteService, TemporaryReservationRemoteService>(Reuse.Singleton);
            container.Register<IServiceSaleRemoteService, ServiceSaleRemoteService>(Reuse.Singleton);
            container.Register<IAgreementsRemoteService, AgreementsRemoteService>(Reuse.Singleton);
            container.Register<IInvoicePreferencesRemoteService, InvoicePreferencesRemoteService>(Reuse.Singleton);
            container.Register<IHelpRemoteService, HelpRemoteService>(Reuse.Singleton);
            container.Register<IAccountFinancialsRemoteService, AccountFinancialsRemoteService>(Reuse.Singleton);
            container.Register<ILockProviderRemoteService, LockProviderRemoteService>(Reuse.Singleton);
            container.Register<IRetainersRemoteService, RetainersRemoteService>(Reuse.Singleton);
            container.Register<IFavouriteCentresRemoteService, FavouriteCentresRemoteService>(Reuse.Singleton);
            // Both favourite-centres registrations are singletons, so if one takes the other in
            // its constructor, it is given the same shared instance that every other consumer
            // gets.
            container.Register<IFavouriteCentresService, FavouriteCentresService>(Reuse.Singleton);
            // The interface and class names differ here: code asking for
            // IMobileVersioningRemoteService receives VersionUpdateRemoteService, so searching for
            // the interface name alone will not lead to this class.
            container.Register<IMobileVersioningRemoteService, VersionUpdateRemoteService>(Reuse.Singleton);
            container.Register<ICaptchaRemoteService, CaptchaRemoteService>(Reuse.Singleton);
            container.Register<IServiceSettingsRemoteService, ServiceSettingsRemoteService>(Reuse.Singleton);
            // Like the rest, a single FeatureSwitcherService instance serves every consumer that
            // resolves IFeatureSwitcherService.
            container.Register<IFeatureSwitcherService, FeatureSwitcherService>(Reuse.Singleton);
            container.Register<IAccessCardRemoteService, AccessCardRemoteService>(Reuse.Singleton);
            container.Register<IFinancialDocumentationRemoteService, FinancialDocumentationRemoteService>(Reuse.Singleton);
            container.Register<IWorkspacesDiscountsRemoteService, WorkspacesDiscountsRemoteService>(Reuse.Singleton);
            container.Register<IProductsRemoteService, ProductsRemoteService>(Reuse.Singleton);
            container.Register<IAccountNetworkConfigurationsRemoteService, AccountNetworkConfigurationsRemoteService>(Reuse.Singleton);
            container.Register<IReferralsRemoteService, ReferralsRemoteService>(Reuse.Singleton);
            container.Register<IOrderServicesRemoteService, OrderServicesRemoteService>(Reuse.Singleton);
            // Adding a service means adding one more line of this form. A reuse other than
            // Singleton would give that service's consumers separate instances instead of the
            // shared one used by every other entry here.
            container.Register<IMailForwardingSettingsRemoteService, MailForwardingSettingsRemoteService>(Reuse.Singleton);
        }
        #endregion
    }
}
