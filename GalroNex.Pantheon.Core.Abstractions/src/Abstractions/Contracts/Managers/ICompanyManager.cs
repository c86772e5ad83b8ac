/*
 * Contract for a company account's data. It covers loading and updating the Account, loading the
 * payment methods allowed for the company, and editing the company name as a Validatable whose
 * value is compared with an initial one.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Models.Models.Accounts;
using GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments;
using GalroNex.Pantheon.Models.Validation;

namespace GalroNex.Pantheon.Core.Abstractions.Contracts.Managers
{
    public interface ICompanyManager : IManager
    {
        #region - Properties -

        bool InitialCompanyNameHasChanged { get; }

        bool IsPaymentMethodsAvailable { get; }

        IEnumerable<PaymentMethodType> AvailablePaymentMethods { get; }

        Account Account { get; set; }

        Validatable<string> CompanyName { get; set; }

        #endregion

        #region - Methods -

        /// <summary>
        /// Gets payment methods configurated for company account from backend.
        /// </summary>
        /// <returns></returns>
        Task<ResponseData> LoadAvailableCompanyPaymentMethods(CancellationToken cancellationToken = default);

        /// <summary>
        /// The id is optional and the Account comes wrapped in ResponseData, so a caller checks the
        /// response before using it.
        /// </summary>
        Task<ResponseData<Account>> LoadAccount(string id = default, CancellationToken cancellationToken = default);

        /// <summary>
        /// Unlike the load methods, this takes no CancellationToken, so a caller has no token to
        /// cancel it with.
        /// </summary>
        Task<ResponseData<Account>> UpdateCompanyAccount(Account account, DateTime applyFrom, bool reissueInvoices = false);

        Task<bool> CheckIfNeedReissueInvoices();

        #region - Company name -

        /// <summary>
        /// The handler is a plain EventHandler and must be supplied by the caller.
        /// </summary>
        void SetUpInitialCompanyNameValidations(EventHandler onCompanyNameValueChanged);

        void PopulateCompanyNameField(Account account);

        void SetUpInitialCompanyName(Account account);

        #endregion

        #endregion
    }
}
