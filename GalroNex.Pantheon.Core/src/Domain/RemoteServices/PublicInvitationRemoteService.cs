/*
 * Wraps the public invitation API so that every call runs through the base class's ExecuteAsync,
 * which this class sets up with the execution policy and exception handler it receives, and
 * returns ResponseData instead of raw API results. GetInvitations turns the API result into Invite
 * models through a mapper function. AcceptInvitation keeps only the contact id from the
 * account-access response. RejectInvitation returns only the untyped outcome.
 */
using GalroNex.Pantheon.Api.PantheonApi.Services;
using GalroNex.Pantheon.Core.Abstractions.Base;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Managers;
using GalroNex.Pantheon.Core.Domain.Mappers;
using GalroNex.Pantheon.Models.Models.Invitation;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

#nullable enable

namespace GalroNex.Pantheon.Core.Domain.RemoteServices
{
    public sealed class PublicInvitationRemoteService : DataManagerBase, IPublicInvitationRemoteService
    {
        private readonly IPublicInvitationApi _publicInvitationApi;

        public PublicInvitationRemoteService(IPublicInvitationApi publicIvitationApi, IExecutionPolicy executionPolicy, IExceptionHandler exceptionHandler) : base(executionPolicy, exceptionHandler)
        {
            _publicInvitationApi = publicIvitationApi;
        }

        public async Task<ResponseData<IEnumerable<Invite>>> GetInvitations(string token, CancellationToken cancellationToken = default)
        {
            return await ExecuteAsync(() => _publicInvitationApi.GetInvitations(token, cancellationToken), MapperFunctions.ToInviteList);
        }

        public async Task<ResponseData<string>> AcceptInvitation(string token, string id)
        {
            // No mapper is passed here, so the raw account-access DTO comes back and is narrowed
            // on the next line.
            var response = await ExecuteAsync<Api.PantheonApi.Dto.Accounts.AccountAccessResponseDto>(() => _publicInvitationApi.AcceptInvitation(token, id));

            // If the call produced no Data, the null-conditional gives a null contact id while
            // MapResponse still gets the whole response to build the result from.
            return MapResponse(response, response.Data?.ContactId);
        }

        public async Task<ResponseData> RejectInvitation(string token, string id)
        {
            return await ExecuteAsync(() => _publicInvitationApi.RejectInvitation(token, id));
        }
    }
}
