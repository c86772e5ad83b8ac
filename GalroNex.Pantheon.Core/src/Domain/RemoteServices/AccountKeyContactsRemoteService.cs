/*
 * Fetches and updates key contacts for an account or a centre by calling the key-contacts API and
 * mapping its DTOs into model objects. Each public method wraps one API call in a lambda and hands
 * it, a mapper function and a response status to the inherited ExecuteAsync, returning that
 * method's ResponseData result. The only state is the injected API client, shared by all three
 * methods.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Api.PantheonApi.Dto;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Centres;
using GalroNex.Pantheon.Api.PantheonApi.Services;
using GalroNex.Pantheon.Core.Abstractions.Base;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Managers;
using GalroNex.Pantheon.Core.Domain.Mappers;
using GalroNex.Pantheon.Models.Models.Accounts;
using GalroNex.Pantheon.Models.Models.Centres;

namespace GalroNex.Pantheon.Core.Domain.RemoteServices
{
    /// <summary>
    /// This is the service for the key contacts against an account. 
    /// </summary>
    public sealed class AccountKeyContactsRemoteService : DataManagerBase, IAccountKeyContactsRemoteService
    {
        private readonly IAccountKeyContactsApi m_accountApi;

        /// <summary>
        /// Define the required prerequisite dependencies
        /// </summary>
        public AccountKeyContactsRemoteService(
            IAccountKeyContactsApi accountApi,
            IExecutionPolicy executionPolicy,
            IExceptionHandler exceptionHandler) : base(executionPolicy, exceptionHandler)
        {
            // The client is stored without a null check. A null value would only fail later, when
            // a method's delegate is invoked.
            m_accountApi = accountApi;
        }

        /// <summary>
        /// Update a list of Centre key contacts
        /// </summary>
        public async Task<ResponseData<AccountKeyContacts>> UpdateCentreKeyContacts(IEnumerable<CentreKeyContactsUpdateRequestDto> requestBody)
        {
            // The generic arguments pair the DTO type returned by the API with the model type the
            // mapper produces. The API call sits inside a lambda, so it runs only when
            // ExecuteAsync invokes it. Unlike the two getters, this call takes no cancellation
            // token.
            return await ExecuteAsync<AccountKeyContactsDto, AccountKeyContacts>(
                () => m_accountApi.UpdateCentreKeyContacts(requestBody),
                MapperFunctions.ToAccountKeyContacts,
                ResponseStatus.InternalServerError);
        }

        /// <summary>
        /// Return the key contacts for the current account
        /// </summary>
        public async Task<ResponseData<AccountKeyContacts>> GetMyAccountKeyContacts(CancellationToken cancellationToken = default)
        {
            return await ExecuteAsync<AccountKeyContactsDto, AccountKeyContacts>(
                () => m_accountApi.GetMyAccountKeyContacts(cancellationToken),
                MapperFunctions.ToAccountKeyContacts,
                ResponseStatus.InternalServerError);
        }

        /// <summary>
        /// Get the key contacts for the specified centre
        /// </summary>
        public async Task<ResponseData<CentreKeyContacts>> GetKeyContacts(int centreNumber, CancellationToken cancellationToken = default)
        {
            // The centre number is forwarded unchecked, so zero or negative values reach the API
            // as given.
            return await ExecuteAsync<CentreKeyContactsDto, CentreKeyContacts>(
                () => m_accountApi.GetKeyContacts(centreNumber, cancellationToken),
                MapperFunctions.ToCentreKeyContacts,
                ResponseStatus.InternalServerError);
        }
    }
}
