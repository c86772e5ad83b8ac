/*
 * Declares Refit calls that read the caller's switchable account, list all accounts with filters
 * and fetch the filter options.
 */
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts;
using Refit;

namespace GalroNex.Pantheon.Api.PantheonApi.Services
{
    public interface ISwitchableAccountsApi
    {
        [Get("/SwitchableAccounts/my")]
        Task<HttpResponseMessage> GetSwitchableAccount(CancellationToken cancellationToken = default);
        
        /// <summary>
        /// Each public property of the filter DTO becomes a query key.
        /// </summary>
        [Get("/SwitchableAccounts/my/all")]
        Task<HttpResponseMessage> GetAllAccounts([Query] AccountFilterRequestDto filters,
                                                 CancellationToken cancellationToken = default);
        
        [Get("/switchableaccounts/filters-options")]
        Task<HttpResponseMessage> GetFilterOptions(CancellationToken cancellationToken = default);
    }
}
