/*
 * Wraps registration-account API calls and returns their results as domain models inside
 * ResponseData. Each public method passes the inherited ExecuteAsync three things: a deferred call
 * to the API, a mapper from the returned DTO to the domain model, and ResponseStatus.NotFound.
 */
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts;
using GalroNex.Pantheon.Api.PantheonApi.Services;
using GalroNex.Pantheon.Core.Abstractions.Base;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Managers;
using GalroNex.Pantheon.Core.Domain.Mappers;
using GalroNex.Pantheon.Models.Models.Accounts;

namespace GalroNex.Pantheon.Core.Domain.RemoteServices
{
    /// <summary>
    /// Sealed; all error handling and retry behaviour comes from DataManagerBase.
    /// </summary>
    public sealed class RegistrationAccountRemoteService : DataManagerBase, IRegistrationAccountRemoteService
    {
        /// <summary>
        /// The API client behind all three calls, set once by the constructor and never reassigned.
        /// </summary>
        private readonly IRegistrationAccountApi _registrationAccountApi;

        /// <summary>
        /// The execution policy and exception handler go straight to DataManagerBase, which uses
        /// them when it runs each request.
        /// </summary>
        public RegistrationAccountRemoteService(IRegistrationAccountApi registrationAccountApi, IExecutionPolicy executionPolicy,
            IExceptionHandler exceptionHandler) : base(executionPolicy, exceptionHandler)
        {
            _registrationAccountApi = registrationAccountApi;
        }

        /// <summary>
        /// Each call is wrapped in a lambda so ExecuteAsync can run it under the shared execution
        /// policy and exception handler; the API request is made only when the policy invokes the
        /// delegate.
        /// </summary>
        public async Task<ResponseData<Account>> GetAccount(string token, string id,
            CancellationToken cancellationToken = default) =>
            await ExecuteAsync<AccountDto, Account>(
                () =>
                    _registrationAccountApi.GetAccount(token, id, cancellationToken),
                MapperFunctions.ToAccount, ResponseStatus.NotFound);

        /// <summary>
        /// The account is converted with ToAccountDto inside the lambda, so the conversion runs
        /// only when ExecuteAsync invokes the delegate. Unlike GetAccount, this method takes no
        /// cancellation token, so none reaches the API call.
        /// </summary>
        public async Task<ResponseData<CreateAccountResponse>> CreateCompanyAccount(string token,
            Account companyAccount) =>
            await ExecuteAsync<CreateAccountResponseDto, CreateAccountResponse>(
                () =>
                    _registrationAccountApi.CreateCompanyAccount(token, companyAccount.ToAccountDto()),
                MapperFunctions.ToCreateAccountResponse, ResponseStatus.NotFound);

        /// <summary>
        /// Follows the same pattern as CreateCompanyAccount. The request becomes a DTO inside the
        /// delegate, and the returned AccountAccessRequestDto is mapped back with
        /// ToAccountAccessRequest. There is no cancellation token.
        /// </summary>
        public async Task<ResponseData<AccountAccessRequest>> SendJoinAccountRequest(string token,
            JoinAccountRequest request) =>
            await ExecuteAsync<AccountAccessRequestDto, AccountAccessRequest>(
                () =>
                    _registrationAccountApi.SendJoinAccountRequest(token, request.ToJoinAccountRequestDto()),
                MapperFunctions.ToAccountAccessRequest, ResponseStatus.NotFound);
    }
}
