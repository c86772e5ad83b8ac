/*
 * Declares remote calls for account switching: a single switchable account requested with no
 * arguments, a filtered and paged list of all accounts, and the filter options that list can use;
 * all three accept cancellation.
 */
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Models.Models.Accounts;
using GalroNex.Pantheon.Models.Models.Common;
using System.Threading;
using System.Threading.Tasks;

namespace GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices
{
    public interface ISwitchableAccountsRemoteService
    {
        Task<ResponseData<SwitchableAccount>> GetSwitchableAccount(CancellationToken cancellationToken = default);

        Task<ResponseData<PagedList<SwitchableAccount>>> GetAllAccounts(AccountFilterRequest filters, CancellationToken cancellationToken = default);

        Task<ResponseData<FilterOptions>> GetFilterOptions(CancellationToken cancellationToken = default);
    }
}
