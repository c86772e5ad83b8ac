/*
 * Holds a company account and the state for editing the company name, and loads data through the
 * account, payment and transaction remote services, with each call wrapped by the inherited
 * ProcessRequest. A successful load stores its result in Account or AvailablePaymentMethods, and a
 * failed one leaves the previous value. Call SetUpInitialCompanyNameValidations first: it creates
 * CompanyName with a required rule and attaches the caller's handler. PopulateCompanyNameField and
 * SetUpInitialCompanyName then fill the field and record a baseline to compare against, and
 * Destroy detaches the handler again.
 */
using GalroNex.Pantheon.Core.Abstractions.Base;
using GalroNex.Pantheon.Core.Abstractions.Contracts.Managers;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Common.Data;
using GalroNex.Pantheon.Core.Common.Data.Validation;
using GalroNex.Pantheon.Core.Domain.Models.Accounts;
using GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments;
using GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments.Queries;
using GalroNex.Pantheon.Models.Models.Common.Enums;
using GalroNex.Pantheon.Models.Models.Transactions;
using GalroNex.Pantheon.Models.Resources;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace GalroNex.Pantheon.Core.Domain.Managers
{
    public class CompanyManager : BaseManager, ICompanyManager
    {
        private readonly IAccountRemoteService _accountRemoteService;
        private readonly IPaymentRemoteService _paymentRemoteService;
        private readonly ITransactionsRemoteService _transactionsRemoteService;

        private Account _account;
        private Validatable<string> _companyName;

        /// <summary>
        /// Baseline set by SetUpInitialCompanyName and null until then, so
        /// InitialCompanyNameHasChanged compares against null before that call.
        /// </summary>
        private string _initialCompanyName;
        /// <summary>
        /// Stored so that Destroy removes the same delegate that was attached to CompanyName.
        /// </summary>
        private EventHandler _onCompanyNameValueChanged;

        public CompanyManager(IAccountRemoteService accountRemoteService,
                              IPaymentRemoteService paymentRemoteService,
                              ITransactionsRemoteService transactionsRemoteService,
                              ITranslator translator,
                              IToastService toastService)
            : base(translator, toastService)
        {
            _accountRemoteService = accountRemoteService;
            _paymentRemoteService = paymentRemoteService;
            _transactionsRemoteService = transactionsRemoteService;
        }

        /// <summary>
        /// If CompanyName was never created, the null-conditional yields null, which is compared
        /// with the baseline; with no baseline set either, the result is false.
        /// </summary>
        public bool InitialCompanyNameHasChanged => CompanyName?.Value != _initialCompanyName;

        /// <summary>
        /// False until LoadAvailableCompanyPaymentMethods succeeds; after that, true if the list
        /// holds either of the two 2nd-party charge types.
        /// </summary>
        public bool IsPaymentMethodsAvailable => AvailablePaymentMethods != null &&
                                                 (AvailablePaymentMethods.Contains(PaymentMethodType.Charge2ndPartyAssisted) || AvailablePaymentMethods.Contains(PaymentMethodType.Charge2ndPartyUnassisted));
        public IEnumerable<PaymentMethodType> AvailablePaymentMethods { get; private set; }

        public Account Account
        {
            get => _account;
            set => SetProperty(ref _account, value);
        }

        public Validatable<string> CompanyName
        {
            get => _companyName;
            set => SetProperty(ref _companyName, value);
        }

        public async Task<ResponseData> LoadAvailableCompanyPaymentMethods(CancellationToken cancellationToken = default)
        {
            // Asks for the methods offered at the footer location; on failure
            // AvailablePaymentMethods keeps its earlier value, which may still be null.
            var response = await ProcessRequest(() => _paymentRemoteService.GetAvailableCompanyPaymentMethods(PaymentMethodsLocationType.Footer, cancellationToken: cancellationToken), null, false);

            if (response.IsSuccessful)
            {
                AvailablePaymentMethods = response.Data;
            }

            return response;
        }

        public async Task<ResponseData<Account>> LoadAccount(string id = null, CancellationToken cancellationToken = default)
        {
            // A null or empty id loads the caller's own account; any other id loads that specific
            // account.
            ResponseData<Account> response = await ProcessRequest(() => string.IsNullOrEmpty(id)
                                                                      ? _accountRemoteService.GetMyAccount(cancellationToken)
                                                                      : _accountRemoteService.GetAccount(id, cancellationToken));

            if (response.IsSuccessful)
            {
                Account = response.Data;
            }

            return response;
        }

        public Task<ResponseData<Account>> UpdateCompanyAccount(Account account, DateTime applyFrom, bool reissueInvoices = false)
        {
            // Returns the wrapped response as it is; the Account property is not refreshed here.
            return ProcessRequest(() => _accountRemoteService.UpdateCompanyAccount(account, applyFrom, reissueInvoices));
        }

        public async Task<bool> CheckIfNeedReissueInvoices()
        {
            var transactionResponse = await ProcessRequest(GetMyTransactions);
            // A failed request or null data gives false; true needs at least one transaction, so a
            // single returned summary transaction is enough.
            return transactionResponse.IsSuccessful && transactionResponse.Data?.Any() == true;
        }

        public void SetUpInitialCompanyNameValidations(EventHandler onCompanyNameValueChanged)
        {
            _onCompanyNameValueChanged = onCompanyNameValueChanged;

            // Each call creates a new Validatable and replaces any earlier one.
            CompanyName = new Validatable<string>();

            CompanyName.AddRule(new RequiredValidationRule<string>
            {
                ValidationMessage = Translator[() => AppResources.CommonErrorEmpty]
            });

            CompanyName.ValueChanged += _onCompanyNameValueChanged;
        }

        public void PopulateCompanyNameField(Account account)
        {
            // CompanyName is null until SetUpInitialCompanyNameValidations has run, so calling
            // this first throws.
            CompanyName.Value = account.Name;
        }

        public void SetUpInitialCompanyName(Account account)
        {
            _initialCompanyName = account.Name;
        }

        public void Destroy()
        {
            // Guards against Destroy being called when the setup method never ran.
            if (CompanyName != null)
            {
                CompanyName.ValueChanged -= _onCompanyNameValueChanged;
            }
        }

        private Task<ResponseData<IEnumerable<Transaction>>> GetMyTransactions() => _transactionsRemoteService.GetMySummaryTransactions();
    }
}
