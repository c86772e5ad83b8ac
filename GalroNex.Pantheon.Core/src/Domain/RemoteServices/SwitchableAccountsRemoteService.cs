/*
 * Fetches switchable accounts, account filter options and a single switchable account from the
 * remote API and converts the results into domain models. Each public method hands the inherited
 * ExecuteAsync a deferred API call plus a mapper function, and returns the resulting ResponseData.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Common;
using GalroNex.Pantheon.Api.PantheonApi.Services;
using GalroNex.Pantheon.Core.Abstractions.Base;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Managers;
using GalroNex.Pantheon.Core.Domain.Mappers;
using GalroNex.Pantheon.Models.Models.Accounts;
using GalroNex.Pantheon.Models.Models.Common;

namespace GalroNex.Pantheon.Core.Domain.RemoteServices
{
    public sealed class SwitchableAccountsRemoteService :  DataManagerBase ,ISwitchableAccountsRemoteService
    {
        #region Private Fields
        
        /// <summary>
        /// API client that all three public methods call, only from inside the lambdas they pass to
        /// ExecuteAsync.
        /// </summary>
        private readonly ISwitchableAccountsApi _switchableAccountsApi;

        #endregion
        
        #region Constructors

        /// <summary>
        /// The execution policy and exception handler go straight to the base class and are not
        /// stored here.
        /// </summary>
        public SwitchableAccountsRemoteService(ISwitchableAccountsApi switchableAccountsApi, IExecutionPolicy executionPolicy, IExceptionHandler exceptionHandler)
            : base(executionPolicy,	exceptionHandler)
        {
            _switchableAccountsApi = switchableAccountsApi;
        }

        #endregion

        #region Public Methods

        
        public async Task<ResponseData<PagedList<SwitchableAccount>>> GetAllAccounts(AccountFilterRequest filters, CancellationToken cancellationToken = default)
        {
            // The filters are converted to the API's DTO inside the lambda, so the conversion runs
            // only when ExecuteAsync invokes the call.
            return await ExecuteAsync(() => _switchableAccountsApi.GetAllAccounts(filters.ToAccountFilterRequestDto(), cancellationToken),
                         MapperFunctions.ToSwitchableAccountPagedList);
        }

        public async Task<ResponseData<FilterOptions>> GetFilterOptions(CancellationToken cancellationToken = default)
        {
            // Takes no request arguments; the API response is turned into FilterOptions by the
            // mapper.
            return await ExecuteAsync(() => _switchableAccountsApi.GetFilterOptions(cancellationToken),
                MapperFunctions.ToFilterOptions);
        }

        public async Task<ResponseData<SwitchableAccount>> GetSwitchableAccount(CancellationToken cancellationToken = default)
        {
            // No argument identifies the account, so the API call alone determines which account
            // is returned.
            return await ExecuteAsync(() => _switchableAccountsApi.GetSwitchableAccount(cancellationToken),
                MapperFunctions.ToSwitchableAccount);
        }

        #endregion
    }
}
