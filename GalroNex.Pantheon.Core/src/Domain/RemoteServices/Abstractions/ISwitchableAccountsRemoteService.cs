using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Common.Data;
using GalroNex.Pantheon.Core.Domain.Models.Common;
using GalroNex.Pantheon.Models.Models.Accounts;

namespace GalroNex.Pantheon.Core.Domain.RemoteServices.Abstractions
{
    /// <summary>
    /// Interface for Switchable account remote service
    /// </summary>
    public interface ISwitchableAccountsRemoteService
    {
        /// <summary>
        /// Get switchable account async
        /// </summary>
        /// <param name="cancellationToken">Cancellation token</param>
        /// <returns>Response data with <see cref="SwitchableAccount"/></returns>
        Task<ResponseData<SwitchableAccount>> GetSwitchableAccount(CancellationToken cancellationToken = default);

        /// <summary>
        /// Get all accounts async
        /// </summary>
        /// <param name="filters">Filters <see cref="AccountFilterRequest"/></param>
        /// <param name="cancellationToken">Cancellation token</param>
        /// <returns>Response data with <see cref="PagedList{SwitchableAccount}"/></returns>
        Task<ResponseData<PagedList<SwitchableAccount>>> GetAllAccounts(AccountFilterRequest filters,
            CancellationToken cancellationToken = default);

        /// <summary>
        /// Get filter options async
        /// </summary>
        /// <param name="cancellationToken">Cancellation token</param>
        /// <returns>Response data with <see cref="FilterOptions"/></returns>
        Task<ResponseData<FilterOptions>> GetFilterOptions(CancellationToken cancellationToken = default);
    }
}
