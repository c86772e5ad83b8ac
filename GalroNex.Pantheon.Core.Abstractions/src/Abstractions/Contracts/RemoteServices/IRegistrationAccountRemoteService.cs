/*
 * Declares account lookup, join requests and company account creation, each taking a token string
 * as its first argument.
 */
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Models.Models.Accounts;

namespace GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;

public interface IRegistrationAccountRemoteService
{
    Task<ResponseData<Account>> GetAccount(string token, string id, CancellationToken cancellationToken = default);
    Task<ResponseData<AccountAccessRequest>> SendJoinAccountRequest(string token, JoinAccountRequest request);
    /// <summary>
    /// Only GetAccount, above, accepts a cancellation token.
    /// </summary>
    Task<ResponseData<CreateAccountResponse>> CreateCompanyAccount(string token,  Account companyAccount);
}
