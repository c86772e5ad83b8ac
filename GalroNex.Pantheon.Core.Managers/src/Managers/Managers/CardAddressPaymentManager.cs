using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Abstractions.Base;
using GalroNex.Pantheon.Core.Abstractions.Contracts.Managers;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Models.Models.Accounts;
using GalroNex.Pantheon.Models.Models.Common;
using GalroNex.Pantheon.Models.Models.Contacts;
using GalroNex.Pantheon.Models.Models.Profile;

namespace GalroNex.Pantheon.Core.Managers.Managers
{
    /// <summary>
    /// Card payment manager which have extra properties like Address.
    /// </summary>
    public sealed class CardAddressPaymentManager : BaseCardPaymentManager, ICardAddressPaymentManager
    {
        private readonly IProfileRemoteService _profileRemoteService;
        private readonly IContactRemoteService _contactRemoteService;
        private readonly IRegistrationAccountRemoteService _registrationAccountRemoteService;
        private readonly IAccountRemoteService _accountRemoteService;

        /// <summary>
        /// Initializes a new instance of the <see cref="CardAddressPaymentManager"/> class.
        /// </summary>
        /// <param name="translator">The translator.</param>
        /// <param name="toastService">The toast service.</param>
        /// <param name="registrationPaymentRemoteService">The registration payment remote service.</param>
        /// <param name="paymentRemoteService">The payment remote service.</param>
        /// <param name="profileRemoteService">The profile remote service.</param>
        /// <param name="contactRemoteService">The contact remote service.</param>
        /// <param name="registrationAccountRemoteService">The registration account remote service.</param>
        /// <param name="accountRemoteService">The account remote service.</param>
        /// <param name="uiConfigurationRemoteService">The UI configuration remote service.</param>
        public CardAddressPaymentManager(ITranslator translator,
                                         IToastService toastService,
            IRegistrationPaymentRemoteService registrationPaymentRemoteService,
            IPaymentRemoteService paymentRemoteService,
            IProfileRemoteService profileRemoteService,
            IContactRemoteService contactRemoteService,
            IRegistrationAccountRemoteService registrationAccountRemoteService,
            IAccountRemoteService accountRemoteService,
            IUiConfigurationRemoteService uiConfigurationRemoteService)
            : base(translator, toastService, registrationPaymentRemoteService, paymentRemoteService, uiConfigurationRemoteService)
        {
            _profileRemoteService = profileRemoteService;
            _contactRemoteService = contactRemoteService;
            _registrationAccountRemoteService = registrationAccountRemoteService;
            _accountRemoteService = accountRemoteService;
        }

        /// <summary>
        /// Gets the authorization description.
        /// </summary>
        public string AuthorizationDescription => AvailablePaymentInfo?.AuthorizationDescription ?? string.Empty;

        /// <summary>
        /// Gets a value indicating whether should show the authorization description.
        /// </summary>
        public bool ShouldShowAuthorizationDescription => AvailablePaymentInfo != null && IsWorldPayOrIngenicoConnectPaymentProvider && !_isChangeInvoicePayment;

        /// <summary>
        /// Gets a value indicating whether should show the card type and the agreements.
        /// </summary>
        public override bool ShowCardTypeAndAgreements => false;

        /// <inheritdoc/>
        public async Task<string> GetCountryIsoCodeFromContact(CancellationToken cancellationToken)
        {
            var response = await ProcessRequest(() => _contactRemoteService.GetMyContact(cancellationToken));

            // Any failure, missing data or missing address yields null, so callers cannot tell a
            // failed request from a contact without a country.
            if (response.IsSuccessful && response.Data != null)
            {
                return response.Data.Address?.CountryIsoCode;
            }

            return null;
        }

        /// <summary>
        /// Gets the country iso code from profile.
        /// </summary>
        /// <param name="cancellationToken">The cancellation token.</param>
        public async Task<string> GetCountryIsoCodeFromProfile(CancellationToken cancellationToken)
        {
            var response = await ProcessRequest(() => _profileRemoteService.GetMyProfile(cancellationToken));

            // As with the contact lookup, failure and empty data both give null.
            if (response.IsSuccessful && response.Data != null)
            {
                return response.Data.CountryIsoCode;
            }

            return null;
        }

        /// <summary>
        /// Gets the address based on whether is registration.
        /// </summary>
        /// <param name="isRegistration">If is registration.</param>
        /// <param name="account">The account.</param>
        /// <param name="accountId">The account id.</param>
        /// <param name="countries">The list of countries.</param>
        /// <param name="cancellationToken">The cancellation token.</param>
        public async Task<Address> GetCompanyAddress(bool isRegistration, Account account, string accountId, IEnumerable<Country> countries, CancellationToken cancellationToken = default)
        {
            // An address already on the supplied account wins and no request is made; the remote
            // lookup runs only when the account or its billing address is null.
            var addres = account?.BillingAddress;
            if (addres == null)
            {
                var accountResponse = await ProcessRequest(() =>
                {
                    // Registration with a registration token uses the token-scoped service;
                    // registration without one falls back to the account service by id; outside
                    // registration accountId is ignored and the current user's account is used.
                    if (isRegistration && UseRegistrationToken)
                    {
                        return _registrationAccountRemoteService.GetAccount(RegistrationToken, accountId, cancellationToken);
                    }
                    else if (isRegistration)
                    {
                        return _accountRemoteService.GetAccount(accountId, cancellationToken);
                    }
                    else
                    {
                        return _accountRemoteService.GetMyAccount(cancellationToken);
                    }
                });

                // A failed request or empty data leaves the address null, so the method returns
                // null instead of throwing.
                if (accountResponse.IsSuccessful && accountResponse.Data != null)
                {
                    addres = accountResponse.Data.BillingAddress;
                }
            }

            if (addres != null)
            {
                // The billing address object is mutated in place, so when it came from the
                // passed-in account, that caller's account also gets its Country overwritten.
                // Matching is on the three-letter ISO code; with no match or null countries,
                // Country becomes null rather than keeping any earlier value.
                addres.Country = countries?.FirstOrDefault(e => e.IsoCodeThreeLetter == addres.CountryIsoCode)?.Name;
            }

            return addres;
        }

        /// <inheritdoc />
        public override void RaisePaymentMethodDependedPropertiesChanged()
        {
            // Both authorisation properties derive from state the base class updates, so they must
            // be re-raised here or the screen keeps stale values after a payment method change.
            base.RaisePaymentMethodDependedPropertiesChanged();
            OnPropertyChanged(nameof(AuthorizationDescription));
            OnPropertyChanged(nameof(ShouldShowAuthorizationDescription));
        }
    }
}
