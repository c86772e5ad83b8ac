/*
 * Runs card payments through a hosted collection page. It opens a page session through the
 * payment, registration, transaction or centre balance remote service and keeps the returned page
 * URL, merchant reference and transaction id. When the page returns, it reads a provider reference
 * from the return URL and registers the card with AddPaymentCard. Invoices and centre balances are
 * paid either through a page opened by the invoice overload of CreateHccSession or by charging the
 * selected PaymentCard directly in PayInvoices. The payment request id stored by a successful
 * invoice or balance initialisation is what TryCancelPayInvoices and ValidateInvoicePaymentStatus
 * act on.
 */
using GalroNex.Pantheon.Core.Abstractions.Base;
using GalroNex.Pantheon.Core.Abstractions.Contracts.Managers;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Core.Extensions.Extensions;
using GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments;
using GalroNex.Pantheon.Models.Models.Common;
using GalroNex.Pantheon.Models.Models.PhoneNumbers;
using GalroNex.Pantheon.Models.Models.Transactions;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Web;

namespace GalroNex.Pantheon.Core.Managers.Managers
{
    /// <summary>
    /// Holds the state of a single card flow, so the session and initialisation calls must run
    /// before the methods that read HccUrl, MerchantReference, TransactionId or the stored payment
    /// request id.
    /// </summary>
    public sealed class CardPaymentManager
        : BaseCardPaymentManager,
          ICardPaymentManager
    {
        #region Private Constants

        /// <summary>
        /// The app's link scheme, which a hosted page may put in front of its return address.
        /// </summary>
        private const string ProtocolString = "pantheon://";
        /// <summary>
        /// Query keys read from the page's return URL, with returnId checked before transactionId.
        /// </summary>
        private const string ReturnIdKey = "returnId";
        private const string TransactionIdKey = "transactionId";

        #endregion

        #region Private Read-only Fields

        /// <summary>
        /// Used for invoice initialisation, payment, cancellation, outstanding-invoice checks and
        /// transaction details.
        /// </summary>
        private readonly ITransactionsRemoteService _transactionsRemoteService;
        /// <summary>
        /// Used only when a financial account id is supplied, which routes the payment to the
        /// centre balance instead of invoices.
        /// </summary>
        private readonly ICentreBalanceRemoteService _centreBalanceRemoteService;

        #endregion

        #region Private Fields

        private string _hccUrl;
        /// <summary>
        /// Payment request id from the last invoice or balance initialisation; null or zero makes
        /// cancellation and status validation do nothing.
        /// </summary>
        private int? _invoicesIds;
        /// <summary>
        /// Set by ManagePaymentCardResponse after a card is added, or from outside; PayInvoices
        /// parses its Id as the card id to charge.
        /// </summary>
        private PaymentCard _paymentCard;
        /// <summary>
        /// The card billing address; null means none has been entered, and it is sent with every
        /// session and initialisation request.
        /// </summary>
        private ExtendedAddress _cardBillingInfo;
        /// <summary>
        /// Set only through SetCanAccessCompanyPaymentMethods and read by CanSelectCardType.
        /// </summary>
        private bool _canAccessCompanyPaymentMethods;
        private string _merchantReference;
        /// <summary>
        /// Filled from a hosted page session and sent back when the card is added; the invoice
        /// initialisation path does not change it.
        /// </summary>
        private int _transactionId;

        #endregion

        #region Public Properties

        /// <summary>
        /// Goes through SetProperty so bindings see the new page URL, while the other settable
        /// properties assign their fields directly.
        /// </summary>
        public string HccUrl
        {
            get => _hccUrl;
            set => SetProperty(ref _hccUrl, value);
        }

        public PaymentCard PaymentCard
        {
            get => _paymentCard;
            set => _paymentCard = value;
        }

        public string MerchantReference
        {
            get => _merchantReference;
            private set => _merchantReference = value;
        }

        public int TransactionId
        {
            get => _transactionId;
            private set => _transactionId = value;
        }

        public bool HasCardBillingInfo
            => _cardBillingInfo != null;

        /// <summary>
        /// The null-conditional chain yields a nullable bool, and the comparison with true turns a
        /// null result into false. A missing phone number therefore gives false, an empty string
        /// gives false, and any non-empty number gives true.
        /// </summary>
        public bool HasCardBillingPhoneNumber
            => HasCardBillingInfo
                && !_cardBillingInfo.PhoneNumber?.TelephoneNumber?.IsNullOrEmpty() == true;

        /// <summary>
        /// Passes Environment.NewLine as the separator, so the address is built for multi-line
        /// display; the extension is called even when no address is set.
        /// </summary>
        public string CardBillingAddress
            => _cardBillingInfo.ToAddressWithCityAndPostcodeAndCountyString(Environment.NewLine);

        public string CardBillingCountry
            => _cardBillingInfo?.Country;

        public string CardBillingPhoneNumber
            => _cardBillingInfo?.PhoneNumber?.TelephoneNumber;

        /// <summary>
        /// Card type and agreements show only while no billing address is set, the payment is not
        /// for a product, and personal payment cards are enabled.
        /// </summary>
        public override bool ShowCardTypeAndAgreements
            => !HasCardBillingInfo
            && !IsProductPayment
            && IsPersonalPaymentCardsEnabled;

        /// <summary>
        /// True if any one condition holds. Once a default payment method has a value, either true
        /// or false, the page is shown whatever the other flags are.
        /// </summary>
        public bool ShouldShowiFrame
            => IsWorldPayOrIngenicoConnectPaymentProvider
                || IsPersonalPaymentMethod
                || IsDefaultPaymentMethod.HasValue
                || (IsFirstPersonalPaymentMethod && !IsCompanyPaymentMethod)
                || !IsPersonalPaymentCardsEnabled;

        /// <summary>
        /// Needs the payment flow, access to company payment methods, and a Spreedly or hosted
        /// collection page provider, all at once.
        /// </summary>
        public bool CanSelectCardType
            => IsPayment
            && _canAccessCompanyPaymentMethods
            && (PaymentProvider == PaymentProviderType.Spreedly || PaymentProvider == PaymentProviderType.HostedCollectionPage);

        #endregion

        #region Constructor

        public CardPaymentManager(
            ITranslator translator,
            IToastService toastService,
            IRegistrationPaymentRemoteService registrationPaymentRemoteService,
            IPaymentRemoteService paymentRemoteService,
            ICentreBalanceRemoteService centreBalanceRemoteService,
            ITransactionsRemoteService transactionsRemoteService,
            IUiConfigurationRemoteService uiConfigurationRemoteService)
            : base(translator,
                   toastService,
                   registrationPaymentRemoteService,
                   paymentRemoteService,
                   uiConfigurationRemoteService)
        {
            _centreBalanceRemoteService = centreBalanceRemoteService;
            _transactionsRemoteService = transactionsRemoteService;
            // Stores DefaultPaymentMethodUpdated in the inherited action field, so that invoking
            // it re-raises ShouldShowiFrame.
            _defaultPaymentMethodUpdatedAction = DefaultPaymentMethodUpdated;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Creates a Hosted Collection Page session to get its Url.
        /// </summary>
        /// <param name="centreNumber">The centre number.</param>
        /// <param name="hccType">The Hosted Collection Page Type.</param>
        /// <param name="amount">The amount.</param>
        /// <param name="captchaToken">The captcha token.</param>
        /// <param name="cancellationToken">The cancellation token.</param>
        /// <returns></returns>
        public async Task<bool> CreateHccSession(
            int? centreNumber,
            HccType? hccType = null,
            double amount = 0,
            string captchaToken = null,
            CancellationToken cancellationToken = default)
        {
            // The provider id falls back to 0 when no payment info is available. The card counts
            // as single use only for a single-pay payment that is not a product payment.
            var hccSessionRequest = new CreateHccSessionRequest
            {
                PaymentProviderId = AvailablePaymentInfo?.PaymentProviderId ?? 0,
                PaymentProviderType = PaymentProvider,
                CentreNumber = centreNumber,
                CardBillingAddressInfo = _cardBillingInfo != null
                    ? new CardBillingAddressInfo
                    {
                        BillingAddress = _cardBillingInfo,
                        PhoneNumber = _cardBillingInfo.PhoneNumber
                    }
                    : null,
                IsSingleUseCard = !IsProductPayment && IsSinglePay,
                HccType = hccType,
                Amount = amount,
                CaptchaToken = captchaToken
            };

            // Wrapped in a local function so ProcessRequest can invoke the call; it captures the
            // request object built above.
            Task<ResponseData<HccSession>> request()
                => PaymentRemoteService.CreateHccSession(
                    hccSessionRequest,
                    cancellationToken);

            var response = await ProcessRequest(request, null, true, false);

            // On success, copies the page URL, merchant reference and transaction id from the
            // session into this manager.
            return AddHccInfo(response);
        }

        /// <summary>
        /// Creates a Hosted Collection Page session to get its Url.
        /// </summary>
        /// <param name="captchaToken">The captcha token.</param>
        /// <param name="cancellationToken">The cancellation token.</param>
        /// <returns></returns>
        public async Task<bool> CreateHccSession(
            string captchaToken = null,
            CancellationToken cancellationToken = default)
        {
            // Unlike the overload above, this one sends no centre number, page type or amount, and
            // it never marks the card as single use.
            var hccSessionRequest = new CreateHccSessionRequest
            {
                PaymentProviderId = AvailablePaymentInfo?.PaymentProviderId ?? 0,
                PaymentProviderType = PaymentProvider,
                CardBillingAddressInfo = _cardBillingInfo != null
                    ? new CardBillingAddressInfo
                    {
                        BillingAddress = _cardBillingInfo,
                        PhoneNumber = _cardBillingInfo.PhoneNumber
                    }
                    : null,
                IsSingleUseCard = false,
                CaptchaToken = captchaToken
            };

            // Sends the registration token through the registration service when
            // UseRegistrationToken is set; otherwise it uses the ordinary payment service.
            Task<ResponseData<HccSession>> request()
                => UseRegistrationToken
                    ? RegistrationPaymentRemoteService.CreateHccSession(
                        RegistrationToken,
                        hccSessionRequest,
                        cancellationToken)
                    : PaymentRemoteService.CreateHccSession(
                        hccSessionRequest,
                        cancellationToken);

            var response = await ProcessRequest(request, null, true, false);

            return AddHccInfo(response);
        }

        /// <summary>
        /// Initialises an invoice or centre balance payment and gets its Hosted Collection Page Url.
        /// </summary>
        /// <param name="centreNumber">The centre number.</param>
        /// <param name="invoiceIds">The invoice ids.</param>
        /// <param name="invoiceNumbers">The invoice numbers.</param>
        /// <param name="financialAccountId">The financialAccountId.</param>
        /// <param name="cancellationToken">The cancellation token.</param>
        /// <returns></returns>
        public async Task<bool> CreateHccSession(
            int centreNumber,
            IEnumerable<int> invoiceIds,
            IEnumerable<string> invoiceNumbers,
            int? financialAccountId,
            CancellationToken cancellationToken = default)
        {
            // A financial account id routes to the centre balance initialisation and ignores the
            // invoice ids and numbers. Without one, the invoices are initialised, and the centre
            // number goes with them only when personal payment cards are disabled.
            Task<ResponseData<IEnumerable<PaymentResponse>>> request()
                => financialAccountId.HasValue
                   ? _centreBalanceRemoteService.InitPayCentreBalance(
                        financialAccountId.Value,
                        PaymentProvider,
                        centreNumber,
                        _cardBillingInfo,
                        IsSinglePay,
                        cancellationToken)
                   : _transactionsRemoteService.InitPayInvoice(
                        invoiceIds,
                        invoiceNumbers,
                        PaymentProvider,
                        !IsPersonalPaymentCardsEnabled ? centreNumber : (int?)null,
                        _cardBillingInfo,
                        IsSinglePay,
                        cancellationToken);

            var response = await ProcessRequest(request, null, true, false);

            if (!response.IsSuccessful)
            {
                return false;
            }

            // Only the first non-null entry is used; any further payment responses are ignored.
            var paymentResponse = response.Data?.FirstOrDefault(r => r != null);

            // A failed response returns false without a toast here, but a successful one with no
            // entry or an empty URL shows the generic error toast.
            if (paymentResponse == null || string.IsNullOrEmpty(paymentResponse.HccUrl))
            {
                ToastService.Error(null, Translator[Keys.Global.SomethingWentWrong]);
                return false;
            }

            HccUrl = paymentResponse.HccUrl;
            MerchantReference = paymentResponse.MerchantReference;
            // Keeps the request id so the payment can later be cancelled or have its status
            // checked.
            _invoicesIds = paymentResponse.PaymentRequestId;

            return true;
        }

        /// <summary>
        /// Adds the Hosted Collection Page WebView Credit / Debit Card to Pantheon.
        /// </summary>
        /// <param name="isRegistration">Indicates if is new registration credit / debit card</param>
        /// <param name="paymentProviderReference">The payment provider reference.</param>
        /// <param name="centreNumber">The centre number</param>
        /// <returns></returns>
        public async Task<bool> AddPaymentCard(
            bool isRegistration,
            string paymentProviderReference,
            int? centreNumber)
        {
            // The card is flagged as a company card whenever the payment method is not personal.
            // The agreement text follows the IsPrimary property, which can differ from the
            // resolved value sent as IsPrimary when a default payment method is set.
            var addPaymentCardRequest = new AddPaymentCardRequest
            {
                PaymentProviderReference = paymentProviderReference,
                IsCompanyCard = !IsPersonalPaymentMethod,
                IsPrimary = ResolveIsPrimary(),
                CentreNumber = centreNumber,
                AgreementText = IsPrimary
                    ? GetAgreementsText()
                    : null,
                IsSinglePay = IsSinglePay,
                TransactionId = TransactionId
            };

            Task<ResponseData<AddPaymentCardResponse>> request()
                => RegistrationPaymentRemoteService.AddPaymentCard(
                    RegistrationToken,
                    addPaymentCardRequest);

            Task<ResponseData<AddPaymentCardResponse>> nonRegistrationRequest()
                => PaymentRemoteService.AddPaymentCard(
                    addPaymentCardRequest);

            // The registration service is used only when both the caller asks for registration and
            // UseRegistrationToken is set.
            var response = isRegistration && UseRegistrationToken
                ? await ProcessRequest(request, null, false, false)
                : await ProcessRequest(nonRegistrationRequest, null, false, false);

            // The single-use flag sent in the request is copied onto the returned card.
            return ManagePaymentCardResponse(
                response,
                isSingleUse: addPaymentCardRequest.IsSinglePay);
        }

        /// <summary>
        /// Gets the payment provider reference from the URL.
        /// </summary>
        public string GetPaymentProviderReferenceFromUrl(string url)
        {
            // Removes the app scheme so the remainder can be parsed; new Uri throws if what is
            // left is not an absolute URI.
            string urlFiltered = url.Replace(ProtocolString, string.Empty);
            Uri uri = new(urlFiltered);
            NameValueCollection collection = HttpUtility.ParseQueryString(uri.Query);

            // With a query of returnId=a and transactionId=b this returns "a"; with
            // transactionId=b alone it returns "b".
            if (collection.AllKeys.Contains(ReturnIdKey))
            {
                return collection.Get(ReturnIdKey);
            }
            else if (collection.AllKeys.Contains(TransactionIdKey))
            {
                return collection.Get(TransactionIdKey);
            }

            // Falls back to the merchant reference from the last session or initialisation when
            // the URL has neither key.
            return MerchantReference;
        }

        /// <summary>
        /// Tries to cancel original pay invoice request.
        /// </summary>
        /// <param name="paymentSucessfull">
        /// Indicates whether or not payment was successfull.
        /// There's no need to cancel the payment if it was completed successfully.
        /// </param>
        public async Task TryCancelPayInvoices(bool paymentSucessfull)
        {
            // Cancels only when an initialisation stored a positive request id and the payment did
            // not succeed.
            if (_invoicesIds.HasValue
                && _invoicesIds.Value > 0
                && !paymentSucessfull)
            {
                await ProcessRequest(CancelPayInvoices, null, true, false);
            }
        }

        /// <summary>
        /// Checks for outstanding initial invoices.
        /// </summary>
        public async Task<(bool, OutstandingInvoice)> CheckForOutstandingInitialInvoices()
        {
            // The flag is true only when the call succeeds and returns an invoice; otherwise the
            // result is false with a null invoice.
            var response = await ProcessRequest(CheckForOutstandingInvoice, null, true, false);
            if (response.IsSuccessful
                && response.Data is not null)
            {
                return (true, response.Data);
            }

            return (false, null);
        }

        /// <summary>
        /// Pays the invoices or the centre balance with the selected payment card.
        /// </summary>
        /// <param name="centreNumber">The centre number.</param>
        /// <param name="invoiceIds">The invoice ids.</param>
        /// <param name="invoiceNumbers">The invoice numbers.</param>
        /// <param name="financialAccountId">The financialAccountId.</param>
        /// <returns></returns>
        public async Task<PaymentResponseCode> PayInvoices(
            int centreNumber, IEnumerable<int> invoiceIds, IEnumerable<string> invoiceNumbers, int? financialAccountId)
        {
            // PaymentCard must be set and its Id numeric, because int.Parse runs when
            // ProcessRequest invokes this function. As in initialisation, the centre number goes
            // with invoices only when personal payment cards are disabled.
            Task<ResponseData<IEnumerable<PaymentResponse>>> request()
                => financialAccountId.HasValue
                    ? _centreBalanceRemoteService.PayCentreBalance(
                        new PayCentreBalanceRequest
                        {
                            CentreNumber = centreNumber,
                            FinancialAccountId = financialAccountId.Value,
                            PaymentCardId = int.Parse(PaymentCard.Id)
                        })
                    : _transactionsRemoteService.PayInvoices(
                        new PayInvoicesRequest
                        {
                            InvoiceIds = invoiceIds,
                            InvoiceNumbers = invoiceNumbers,
                            CentreNumber = !IsPersonalPaymentCardsEnabled ? centreNumber : (int?)null,
                            PaymentCardId = int.Parse(PaymentCard.Id)
                        });

            var response = await ProcessRequest(request, null, true, false);

            // Only the first response's code is returned. A failed call, or a null or empty
            // result, becomes PRC_SystemError.
            return response.IsSuccessful
                && !response.Data.IsNullOrEmpty()
                ? response.Data.First().ResponseCode
                : PaymentResponseCode.PRC_SystemError;
        }

        /// <summary>
        /// Updates card billing info address.
        /// </summary>
        /// <param name="address">The new address.</param>
        public void SetCardBillingAddress(ExtendedAddress address)
        {
            // Each dependent property is computed from this field, so each one is notified
            // explicitly after the address changes.
            _cardBillingInfo = address;
            OnPropertyChanged(nameof(HasCardBillingInfo));
            OnPropertyChanged(nameof(HasCardBillingPhoneNumber));
            OnPropertyChanged(nameof(CardBillingAddress));
            OnPropertyChanged(nameof(CardBillingCountry));
            OnPropertyChanged(nameof(CardBillingPhoneNumber));
            OnPropertyChanged(nameof(ShowCardTypeAndAgreements));
        }

        /// <inheritdoc />
        public void SetCanAccessCompanyPaymentMethods(bool canAccess)
        {
            _canAccessCompanyPaymentMethods = canAccess;
        }

        /// <summary>
        /// Renotifies payment method depended properties.
        /// </summary>
        public override void RaisePaymentMethodDependedPropertiesChanged()
        {
            // Adds the two properties defined here to the notifications the base raises for
            // payment method changes.
            base.RaisePaymentMethodDependedPropertiesChanged();
            OnPropertyChanged(nameof(ShouldShowiFrame));
            OnPropertyChanged(nameof(CanSelectCardType));
        }

        /// <summary>
        /// Returns the transaction's response code only when it shows an unsuccessful payment, and
        /// null otherwise.
        /// </summary>
        public async Task<PaymentResponseCode?> ValidateInvoicePaymentStatus()
        {
            PaymentResponseCode? paymentResponse = null;

            if (_invoicesIds.HasValue
                && _invoicesIds.Value > 0)
            {
                var response = await ProcessRequest(GetTransactionDetails, null, false, false);

                // For WorldPay_Hpp, any status other than Succeeded counts as unsuccessful,
                // including SuceededAndNotified. For Ingenico_Connect, both success statuses are
                // excluded. Other providers always get null, and so does a missing response code.
                if (response.IsSuccessful
                    && response.Data is not null
                    && ((PaymentProvider == PaymentProviderType.WorldPay_Hpp
                         && response.Data.Status != PaymentTransactionStatus.Succeeded)
                        || (PaymentProvider == PaymentProviderType.Ingenico_Connect
                            && response.Data.Status is not (PaymentTransactionStatus.Succeeded or PaymentTransactionStatus.SuceededAndNotified)))
                    && response.Data.ResponseCode.HasValue)
                {
                    paymentResponse = response.Data.ResponseCode.Value;
                }
            }

            return paymentResponse;
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// On success this assumes Data is present and copies its URL, merchant reference and
        /// transaction id; on failure it leaves the current values unchanged.
        /// </summary>
        private bool AddHccInfo(ResponseData<HccSession> response)
        {
            if (!response.IsSuccessful)
            {
                return false;
            }

            HccUrl = response.Data.HccUrl;
            MerchantReference = response.Data.MerchantReference;
            TransactionId = response.Data.TransactionId;
            return true;
        }

        private bool ManagePaymentCardResponse(
            ResponseData<AddPaymentCardResponse> response,
            bool isSingleUse = false)
        {
            if (!response.IsSuccessful)
            {
                return false;
            }

            // The card comes from the response, and its single-use flag is then set from the
            // request rather than from the server.
            PaymentCard = response.Data.PaymentCard;
            PaymentCard.IsSingleUse = isSingleUse;
            return true;
        }

        /// <summary>
        /// Falls back to the IsPrimary property when no default payment method has been chosen, or
        /// when a personal method is used to change a booking or invoice payment. Otherwise the
        /// chosen default decides, so a default of false sends false even if IsPrimary is true.
        /// </summary>
        private bool ResolveIsPrimary()
        {
            if (!IsDefaultPaymentMethod.HasValue
                || (IsPersonalPaymentMethod
                    && (_isChangeBookingPayment || _isChangeInvoicePayment)))
            {
                return IsPrimary;
            }

            return IsDefaultPaymentMethod.Value;
        }

        private string GetAgreementsText()
        {
            // Personal and company cards use different translated terms.
            return IsPersonalPaymentMethod
                ? Translator[Keys.PersonalPaymentCardTerms]
                : Translator[Keys.CompanyPaymentCardTerms];
        }

        private void DefaultPaymentMethodUpdated()
            => OnPropertyChanged(nameof(ShouldShowiFrame));

        #endregion

        #region Commands

        /// <summary>
        /// Callers check that the request id has a value before running this, since .Value throws
        /// on null.
        /// </summary>
        private async Task<ResponseData> CancelPayInvoices()
            => await _transactionsRemoteService.CancelPayInvoices(_invoicesIds.Value);

        private Task<ResponseData<OutstandingInvoice>> CheckForOutstandingInvoice()
            => _transactionsRemoteService.CheckForOutstandingInvoice();

        /// <summary>
        /// Looks up the transaction by the stored payment request id, which
        /// ValidateInvoicePaymentStatus checks first.
        /// </summary>
        private Task<ResponseData<TransactionDetailsResponse>> GetTransactionDetails()
            => _transactionsRemoteService.GetTransactionDetails(_invoicesIds.Value);

        #endregion
    }
}
