using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Abstractions.Base;
using GalroNex.Pantheon.Core.Abstractions.Contracts.Managers;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Models.Models.Accounts;
using GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments;
using GalroNex.Pantheon.Models.Models.Transactions;
using GalroNex.Pantheon.Models.Validation;
using System;

namespace GalroNex.Pantheon.Core.Managers.Managers
{
    /// <summary>
    /// Used for handling company activities
    /// </summary>
    public sealed class CompanyManager : BaseManager, ICompanyManager
    {
        #region Fields

        private readonly IAccountRemoteService _accountRemoteService;
        private readonly IPaymentRemoteService _paymentRemoteService;
        private readonly ITransactionsRemoteService _transactionsRemoteService;

        private Account _account;
        private Validatable<string> _companyName;
        private string _initialCompanyName;
        private EventHandler _onCompanyNameValueChanged;
        private IEnumerable<PaymentMethodType> _availablePaymentMethods;

        #endregion

        #region Constructor

        public CompanyManager(IAccountRemoteService accountRemoteService, IPaymentRemoteService paymentRemoteService, ITransactionsRemoteService transactionsRemoteService, ITranslator translator, IToastService toastService)
        : base(translator, toastService)
        {
            _accountRemoteService = accountRemoteService;
            _paymentRemoteService = paymentRemoteService;
            _transactionsRemoteService = transactionsRemoteService;
        }

        #endregion

        #region ViewModel Properties

        /// <summary>
        /// Compares against the name captured by SetUpInitialCompanyName, not the value set by
        /// PopulateCompanyNameField. Before CompanyName is set up, the left side is null, so this
        /// reports a change whenever an initial name was recorded.
        /// </summary>
        public bool InitialCompanyNameHasChanged => CompanyName?.Value != _initialCompanyName;

        /// <summary>
        /// Only DirectDebit and Card count as usable methods. Any other types in the list leave
        /// this false, and it is also false until LoadAvailableCompanyPaymentMethods has succeeded.
        /// </summary>
        public bool IsPaymentMethodsAvailable => AvailablePaymentMethods != null && (AvailablePaymentMethods.Contains(PaymentMethodType.DirectDebit) || AvailablePaymentMethods.Contains(PaymentMethodType.PaymentCard));

        #endregion

        #region Public properties

        public IEnumerable<PaymentMethodType> AvailablePaymentMethods
        {
            get => _availablePaymentMethods;
            // Only assigned from a successful load, so callers cannot inject their own list.
            private set => _availablePaymentMethods = value;
        }

        public Account Account
        {
            get => _account;
            // SetProperty is used so bound views are notified when the account is replaced.
            set => SetProperty(ref _account, value);
        }

        public Validatable<string> CompanyName
        {
            get => _companyName;
            // Replacing the Validatable through this setter does not move the ValueChanged handler
            // onto the new instance.
            set => SetProperty(ref _companyName, value);
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Loads the company payment methods available
        /// </summary>
        /// <param name="cancellationToken">A cancellation token, if any.</param>
        /// <returns>A response data object specified the result of the operation.</returns>
        public async Task<ResponseData> LoadAvailableCompanyPaymentMethods(CancellationToken cancellationToken = default)
        {
            //Load the available company payment method
            var response = await ProcessRequest(() => _paymentRemoteService.GetAvailableCompanyPaymentMethods(PaymentMethodsLocationType.DefaultCentre, default, cancellationToken), null, false);

            //Check if the response is successful to set the data
            if (response.IsSuccessful)
                AvailablePaymentMethods = response.Data;

            // On failure AvailablePaymentMethods keeps its previous value, which is null if
            // nothing has loaded yet.
            return response;
        }

        /// <summary>
        /// Loads the account of the for a company user
        /// </summary>
        /// <param name="id">The id of the account</param>
        /// <param name="cancellationToken">A cancellation token, if any.</param>
        /// <returns>A response data object with the account user will load</returns>
        public async Task<ResponseData<Account>> LoadAccount(string id = default, CancellationToken cancellationToken = default)
        {
            //Load the account by ID if available
            var response = await ProcessRequest(() => string.IsNullOrEmpty(id) ? _accountRemoteService.GetMyAccount(cancellationToken) : _accountRemoteService.GetAccount(id, cancellationToken));

            //Check if the response is successful to set the data
            if (response.IsSuccessful)
                Account = response.Data;

            // On failure Account keeps its previous value. A null or empty id loads the signed-in
            // user's own account instead of a specific one.
            return response;
        }

        /// <summary>
        /// Update Company Account
        /// </summary>
        /// <param name="account">The account to be updated</param>
        /// <param name="applyFrom">The date apply from for company update</param>
        /// <param name="reissueInvoices">Specify if need reissue invoices</param>
        /// <returns>The response for the update</returns>
        public Task<ResponseData<Account>> UpdateCompanyAccount(Account account, DateTime applyFrom, bool reissueInvoices = false)
        {
            // The account is passed through as given, and Account is not refreshed from the
            // response. Call LoadAccount afterwards if the cached account must match the update.
            return ProcessRequest(() => _accountRemoteService.UpdateCompanyAccount(account, applyFrom, reissueInvoices));
        }

        /// <summary>
        /// Checks if need reissue invoices
        /// </summary>
        public async Task<bool> CheckIfNeedReissueInvoices()
        {
            // A failed request yields false, so a fetch error reads the same as having no past
            // transactions.
            var response = await ProcessRequest(() => GetSummaryTransactions());

            //Return if there are any transactions or not.
            return (response.IsSuccessful && response.Data.Any());
        }

        /// <summary>
        /// Setup initial companyName validations
        /// </summary>
        /// <param name="onCompanyNameValueChanged">An event handler for company name value change</param>
        public void SetUpInitialCompanyNameValidations(EventHandler onCompanyNameValueChanged)
        {
            // The handler is kept so Destroy can detach the same delegate later. Calling this
            // again replaces it, and the handler on the previous Validatable is never removed.
            _onCompanyNameValueChanged = onCompanyNameValueChanged;

            // Setup Company Name to default values
            CompanyName = new Validatable<string>();

            //Setup CompanyManager specific validation rules
            CompanyName.AddRule(new Models.Validation.RequiredValidationRule<string>
            {
                ValidationMessage = Translator[LanguageConstants.EnterCompanyName]
            });

            //Check for CompanyName changes
            CompanyName.ValueChanged += _onCompanyNameValueChanged;
        }

        /// <summary>
        /// Populates Company name property with the account name
        /// </summary>
        /// <param name="account">The account.</param>
        public void PopulateCompanyNameField(Account account)
        {
            //Fill in the companies name field
            CompanyName.Value = account.Name;
        }

        /// <summary>
        /// Set ups the initial company name with the account name
        /// </summary>
        /// <param name="account">The account.</param>
        public void SetUpInitialCompanyName(Account account)
        {
            // Must run before InitialCompanyNameHasChanged is read. Otherwise the baseline is null
            // and any entered name counts as changed.
            _initialCompanyName = account.Name;
        }

        /// <summary>
        /// Destroys the manager and any events bound to the instance
        /// </summary>
        public void Destroy()
        {
            //Make sure we dont invocke multiple events
            if(CompanyName != null)
            {
                //Remove the event handler for the company name value change
                CompanyName.ValueChanged -= _onCompanyNameValueChanged;
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Returns the signed-in user's own summary transactions, not those of a specific account
        /// id.
        /// </summary>
        private Task<ResponseData<IEnumerable<Transaction>>> GetSummaryTransactions() => _transactionsRemoteService.GetMySummaryTransactions();

        #endregion
    }
}
