/*
 * Declares remote account calls for registration, each taking a token string first: fetching an
 * account by id, sending a join-account request, and creating a company account.
 */
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Common.Data;
using GalroNex.Pantheon.Core.Domain.Models.Accounts;

namespace GalroNex.Pantheon.Core.Domain.RemoteServices.Abstractions
{
    public interface IRegistrationAccountRemoteService
    {
        Task<ResponseData<Account>>
            GetAccount(string token, string id, CancellationToken cancellationToken = default);

        Task<ResponseData<AccountAccessRequest>>
            SendJoinAccountRequest(string token, JoinAccountRequest request);

        /// <summary>
        /// The fully qualified name picks the Models version of CreateAccountResponse.
        /// </summary>
        Task<ResponseData<GalroNex.Pantheon.Models.Models.Accounts.CreateAccountResponse>>
            CreateCompanyAccount(string token, Account companyAccount);
    }
}
