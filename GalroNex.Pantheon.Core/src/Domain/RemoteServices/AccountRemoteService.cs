/*
 * Provides account operations over a remote account API. Each public method wraps one IAccountApi
 * call in a delegate, hands it to the inherited ExecuteAsync together with a mapper, and returns
 * the mapped model inside a ResponseData. The execution policy and exception handler given to the
 * constructor are passed to the base class, which runs every delegate. The class keeps no state of
 * its own besides the API client, so its methods do not depend on being called in any order.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Centres;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Common;
using GalroNex.Pantheon.Api.PantheonApi.Services;
using GalroNex.Pantheon.Core.Abstractions.Base;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Managers;
using GalroNex.Pantheon.Core.Domain.Mappers;
using GalroNex.Pantheon.Models.Models.Accounts;
using GalroNex.Pantheon.Models.Models.Centres;
using GalroNex.Pantheon.Models.Models.Common;
using MapperFunctions = GalroNex.Pantheon.Core.Domain.Mappers.MapperFunctions;

namespace GalroNex.Pantheon.Core.Domain.RemoteServices
{
    public sealed class AccountRemoteService : DataManagerBase, IAccountRemoteService
    {
        /// <summary>
        /// The only API client used; every method below goes through it.
        /// </summary>
        private readonly IAccountApi _accountApi;

        /// <summary>
        /// The policy and handler are forwarded unchanged to DataManagerBase, which owns them and
        /// applies them inside ExecuteAsync.
        /// </summary>
        public AccountRemoteService(
            IAccountApi accountApi, 
            IExecutionPolicy executionPolicy, 
            IExceptionHandler exceptionHandler
            ) : base(executionPolicy, exceptionHandler)
        {
            _accountApi = accountApi;
        }
        
        /// <summary>
        /// The API call is passed as a lambda rather than awaited here, so the request starts only
        /// when ExecuteAsync invokes it; on success the AccountDto is converted with ToAccount.
        /// </summary>
        public async Task<ResponseData<Account>> GetAccount(
            string id,
            CancellationToken cancellationToken = default)
            => await ExecuteAsync<AccountDto, Account>(() =>
                    _accountApi.GetAccount(id, cancellationToken),
                MapperFunctions.ToAccount);

        public async Task<ResponseData<Account>> GetMyAccount(
            CancellationToken cancellationToken = default) 
            => await ExecuteAsync<AccountDto, Account>(() =>
                    _accountApi.GetMyAccount(cancellationToken),
                MapperFunctions.ToAccount);

        /// <summary>
        /// The API returns a paged DTO, so it is mapped with ToAccountCentreList rather than
        /// ToCentreList; both paging arguments are optional and passed as given, including null.
        /// </summary>
        public async Task<ResponseData<IEnumerable<Centre>>> GetCentres(
            int? page = null,
            int? pageSize = null,
            bool includeExpired = true,
            CancellationToken cancellationToken = default) 
            => await ExecuteAsync<PagedListDto<CentreDto>, IEnumerable<Centre>>(() =>
                    _accountApi.GetCentres(page, pageSize, includeExpired), 
                MapperFunctions.ToAccountCentreList);

        /// <summary>
        /// Unlike GetCentres, the API returns a plain sequence of CentreDto, which ToCentreList
        /// maps one to one; null filter flags are passed through unchanged.
        /// </summary>
        public async Task<ResponseData<IEnumerable<Centre>>> GetAllAccountCentres(
            bool? opsCentres = null,
            bool? primary = null,
            CancellationToken cancellationToken = default) 
            => await ExecuteAsync<IEnumerable<CentreDto>, IEnumerable<Centre>>(() =>
                    _accountApi.GetAllAccountCentres(opsCentres, primary, cancellationToken), 
                MapperFunctions.ToCentreList);
        
        public async Task<ResponseData<IEnumerable<AccountAccessRequest>>> GetAccountAccessRequests() 
            => await ExecuteAsync<IEnumerable<AccountAccessRequestDto>, IEnumerable<AccountAccessRequest>>(() =>
                    _accountApi.GetAccountAccessRequests(), 
                MapperFunctions.ToAccountAccessRequestList);

        /// <summary>
        /// The approval result is returned to the caller as an AccountAccessResponse built by
        /// ToAccountAccessResponse.
        /// </summary>
        public async Task<ResponseData<AccountAccessResponse>> ApproveAccountAccessRequest(string id) 
            => await ExecuteAsync<AccountAccessResponseDto, AccountAccessResponse>(() =>
                _accountApi.ApproveAccountAccessRequest(id), MapperFunctions.ToAccountAccessResponse);

        /// <summary>
        /// The API result carries no payload to map, so the non-generic ExecuteAsync is used and
        /// the response is tagged with the Updated status instead.
        /// </summary>
        public async Task<ResponseData> RejectAccountAccessRequest(string id)
            => await ExecuteAsync(() => 
                _accountApi.RejectAccountAccessRequest(id), Abstractions.Data.ResponseStatus.Updated);

        /// <summary>
        /// ToAccountDto runs inside the lambda, so it is evaluated only when ExecuteAsync invokes
        /// the call.
        /// </summary>
        public async Task<ResponseData<CreateAccountResponse>> CreateCompanyAccount(Account companyAccount) 
            => await ExecuteAsync<CreateAccountResponseDto, CreateAccountResponse>(() => 
                    _accountApi.CreateCompanyAccount(companyAccount.ToAccountDto()), 
                MapperFunctions.ToCreateAccountResponse);
        
        /// <summary>
        /// The productType enum is cast to int? for the API, so a null productType reaches the API
        /// as null; the contact names default to null when omitted.
        /// </summary>
        public async Task<ResponseData<CreateAccountResponse>> CreateCompanyAccount(
            Account companyAccount,
            ProductType? productType,
            int? centreNumber,
            int? productVariant,
            string contactFirstName = null,
            string contactLastName = null
        ) => await ExecuteAsync<CreateAccountResponseDto, CreateAccountResponse>(() => 
                _accountApi.CreateCompanyAccount(companyAccount.ToAccountDto(), 
                    (int?)productType, centreNumber, productVariant, contactFirstName, contactLastName), 
            MapperFunctions.ToCreateAccountResponse);

        /// <summary>
        /// Unlike most calls here, this one passes ResponseStatus.Sent so the result is tagged as
        /// sent rather than with the default status.
        /// </summary>
        public async Task<ResponseData<AccountAccessRequest>> SendJoinAccountRequest(JoinAccountRequest request) 
            => await ExecuteAsync<AccountAccessRequestDto, AccountAccessRequest>(() => 
                _accountApi.SendJoinAccountRequest(request.ToJoinAccountRequestDto()), 
                MapperFunctions.ToAccountAccessRequest, ResponseStatus.Sent);

        /// <summary>
        /// account.Id identifies the target account while the whole account is also sent as the
        /// body, so both come from the same object; applyFrom and reissueInvoices are passed
        /// straight to the API.
        /// </summary>
        public async Task<ResponseData<Account>> UpdateCompanyAccount(Account account, DateTime applyFrom, bool reissueInvoices) 
            => await ExecuteAsync<AccountDto, Account>(() =>
                _accountApi.UpdateCompanyAccount(account.Id, account.ToAccountDto(), applyFrom, reissueInvoices),
                    MapperFunctions.ToAccount);

        public async Task<ResponseData<Status>> GetStatus(
            CancellationToken cancellationToken = default)
            => await ExecuteAsync<StatusDto, Status>(() =>
                    _accountApi.GetStatus(cancellationToken), 
                MapperFunctions.ToStatus);
    }
}
