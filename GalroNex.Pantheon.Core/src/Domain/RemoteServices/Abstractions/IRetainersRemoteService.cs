/*
 * Declares calls for deposit balances and retainers. They list balances by country, check whether
 * any exist, read the retainer configuration for a country and payment origin, validate mandatory
 * fields and create a retainer.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Common.Data;
using GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments.DepositBalances;
using GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments.DirectDebit;

namespace GalroNex.Pantheon.Core.Domain.RemoteServices.Abstractions
{
    public interface IRetainersRemoteService
    {
        Task<ResponseData<IEnumerable<DepositBalanceCountry>>> GetAccountDepositBalances(
            CancellationToken cancellationToken = default);

        /// <summary>
        /// The retainer is passed as a dictionary of field names to values rather than as a typed
        /// model.
        /// </summary>
        Task<ResponseData> CreateRetainer(IDictionary<string, object> retainer);

        Task<ResponseData<RetainerConfiguration>> GetRetainerConfiguration(
            string countryIsoCode,
            string paymentOrigin,
            string subIsoCode = null,
            CancellationToken cancellationToken = default);

        Task<ResponseData<bool>> HasAnyAccountDepositBalances(
            CancellationToken cancellationToken = default);

        Task<ResponseData<ValidationResponse>> ValidateMandatoryFields(ValidationRequest validationRequest);
    }
}
