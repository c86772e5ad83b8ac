/*
 * Contract for editing a company account: holds the loaded Account, a validatable company name and
 * the payment method types on offer. Its async calls return ResponseData to load payment methods,
 * load an account or update one, and a flag reports whether the company name differs from its
 * initial value.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Abstractions.Contracts.Managers;
using GalroNex.Pantheon.Core.Common.Data;
using GalroNex.Pantheon.Core.Common.Data.Validation;
using GalroNex.Pantheon.Core.Domain.Models.Accounts;
using GalroNex.Pantheon.Core.Domain.Models.Accounts.Request;
using GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments;

namespace GalroNex.Pantheon.Core.Domain.Managers
{
    public interface ICompanyManager : IManager
    {
        bool InitialCompanyNameHasChanged { get; }

        bool IsPaymentMethodsAvailable { get; }

        IEnumerable<PaymentMethodType> AvailablePaymentMethods { get; }

        Account? Account { get; set; }

        Validatable<string> CompanyName { get; set; }

        Task<ResponseData> LoadAvailableCompanyPaymentMethods(CancellationToken cancellationToken = default);

        /// <summary>
        /// id defaults to null when no account id is passed.
        /// </summary>
        Task<ResponseData<Account>> LoadAccount(string? id = null, CancellationToken cancellationToken = default);

        /// <summary>
        /// reissueInvoices defaults to false, and unlike the load calls this update takes no
        /// cancellation token.
        /// </summary>
        Task<ResponseData<Account>> UpdateCompanyAccount(Account account, DateTime applyFrom, bool reissueInvoices = false);

        Task<bool> CheckIfNeedReissueInvoices();

        void SetUpInitialCompanyNameValidations(EventHandler onCompanyNameValueChanged);

        void PopulateCompanyNameField(Account account);

        void SetUpInitialCompanyName(Account account);
    }
}
