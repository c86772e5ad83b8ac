/*
 * Declares Refit calls for retainer deposits and bank accounts: balances and a check for whether
 * any exist, creation, configuration, validation of bank details, a paged list of bank accounts,
 * removal, and return requests. Every call returns the raw response for the caller to check.
 */
using System.Net.Http;
using System.Threading;
using Refit;
using System.Threading.Tasks;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.BillingAndPayments;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.BillingAndPayments.DepositBalances;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.BillingAndPayments.DirectDebit;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Common;


namespace GalroNex.Pantheon.Api.PantheonApi.Services
{
    public interface IRetainersApi
    {
        [Get("/retainers/accountBalances")]
        Task<HttpResponseMessage> GetAccountDepositBalances(CancellationToken cancellationToken = default);

        /// <summary>
        /// The parameter is typed as object, so this signature places no limit on the shape that is
        /// posted.
        /// </summary>
        [Post("/retainers")]
        Task<HttpResponseMessage> CreateRetainer([Body] object retainer);
        
        /// <summary>
        /// subIsoCode defaults to null and is then left out of the query. countryIsoCode and
        /// paymentOrigin have no defaults, so callers must supply them.
        /// </summary>
        [Get("/retainers/v2/configuration")]
        Task<HttpResponseMessage> GetRetainerConfiguration([Query] string countryIsoCode,
                                                           [Query] string paymentOrigin,
                                                           [Query] string subIsoCode = null,
                                                           CancellationToken cancellationToken = default);
        
        [Get("/retainers/accountBalances/any")]
        Task<HttpResponseMessage> HasAnyAccountDepositBalances(CancellationToken cancellationToken = default);

        [Post("/bank-account-details/validate")]
        Task<HttpResponseMessage> ValidateMandatoryFields([Body] ValidationRequestDto directDebitValidationRequestDto);
        
        /// <summary>
        /// PagedRequestDto's public properties become the query keys used for paging.
        /// </summary>
        [Get("/bank-accounts")]
        Task<HttpResponseMessage> GetAvailableBankAccount([Query] PagedRequestDto request,
                                                          CancellationToken cancellationToken = default);
        
        /// <summary>
        /// The string id fills the path of the account to delete.
        /// </summary>
        [Delete("/bank-accounts/{id}")]
        Task<HttpResponseMessage> RemoveBankAccount(
            string id,
            CancellationToken cancellationToken = default);

        /// <summary>
        /// This call posts under /retainers/bank-accounts, a separate path from the /bank-accounts
        /// routes above.
        /// </summary>
        [Post("/retainers/bank-accounts")]
        Task<HttpResponseMessage> SubmitRetainerReturnRequest(
            [Body] RetainerReturnRequestDto retainerReturnRequestDto, 
            CancellationToken cancellationToken = default);
    }
}
