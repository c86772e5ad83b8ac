/*
 * Declares remote calls for retainers and deposit balances. They cover reading balances by country
 * or only whether any exist, loading the retainer configuration for a country and payment origin,
 * validating mandatory fields and creating a retainer. They also cover listing and removing bank
 * accounts and submitting a retainer return request. Reads accept a cancellation token; the calls
 * that change data, and the field validation, take none.
 */
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Models.Models;
using GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments.DepositBalances;
using GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments.DirectDebit;
using GalroNex.Pantheon.Models.Models.Common;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices
{
    public interface IRetainersRemoteService
    {
        Task<ResponseData<IEnumerable<DepositBalanceCountry>>> GetAccountDepositBalances(CancellationToken cancellationToken = default);
        /// <summary>
        /// The retainer is passed as a loose name-to-value dictionary, so its keys and value types
        /// are not checked at compile time.
        /// </summary>
        Task<ResponseData> CreateRetainer(IDictionary<string, object> retainer);
        Task<ResponseData<RetainerConfiguration>> GetRetainerConfiguration(string countryIsoCode, string paymentOrigin, string subIsoCode = null, CancellationToken cancellationToken = default);
        Task<ResponseData<bool>> HasAnyAccountDepositBalances(CancellationToken cancellationToken = default);
        Task<ResponseData<ValidationResponse>> ValidateMandatoryFields(ValidationRequest validationRequest);
        Task<ResponseData<PagedList<AvailableBankAccount>>> GetAvailableBankAccounts(PagedRequest pageRequest, CancellationToken cancellationToken = default);
        Task<ResponseData> RemoveBankAccount(string id);
        Task<ResponseData> SubmitRetainerReturnRequest(string centreNumber, string id, bool isPartial, bool isNewRequest, AvailableBankAccountType type);
    }
}
