/*
 * Forwards invitation operations to the remote invitation API, wrapping each call in the inherited
 * ExecuteAsync so that it runs under the execution policy and exception handler given to the base
 * class. Outgoing invitation requests are converted to DTOs first. Incoming payloads are mapped
 * into model types before they are returned as ResponseData.
 */
using GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts;
using GalroNex.Pantheon.Api.PantheonApi.Services;
using GalroNex.Pantheon.Core.Abstractions.Base;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Managers;
using GalroNex.Pantheon.Core.Domain.Mappers;
using GalroNex.Pantheon.Models.Models.Invitation;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace GalroNex.Pantheon.Core.Domain.RemoteServices
{
    public sealed class InvitationRemoteService : DataManagerBase, IInvitationRemoteService
    {
        private readonly IInvitationApi _invitationApi;

        public InvitationRemoteService(
           IInvitationApi invitationApi,
           IExecutionPolicy executionPolicy,
           IExceptionHandler exceptionHandler) : base(executionPolicy, exceptionHandler)
        {
            _invitationApi = invitationApi;
        }

        public Task<ResponseData> SendInvitation(InviteContactRequest invitation)
        {
            // The API call is passed as a lambda, so the base class decides when and whether to
            // invoke it.
            return ExecuteAsync(() => _invitationApi.SendInvitationRequest(invitation.ToInvitationDto()));
        }

        public Task<ResponseData> ResendInvitation(InviteContactRequest invitation)
        {
            return ExecuteAsync(() => _invitationApi.ResendInvitationRequest(invitation.ToInvitationDto()));
        }

        public async Task<ResponseData<string>> AcceptInvitation(string id)
        {
            var apiResponse = await ExecuteAsync<AccountAccessResponseDto>(() => _invitationApi.AcceptInvitation(id));
            // Data is null-checked, so a response without a payload yields a null contact id
            // instead of throwing.
            return MapResponse(apiResponse, apiResponse.Data?.ContactId);
        }

        public async Task<ResponseData<IEnumerable<Invite>>> GetInvitations(
            CancellationToken cancellationToken = default)
        {
            // Only the API request sees the cancellation token, and ToInviteList converts the
            // returned payload into Invite models.
            var apiResponse = await ExecuteAsync(() => _invitationApi.GetInvitations(cancellationToken),
                MapperFunctions.ToInviteList);
            return apiResponse;
        }

        public Task<ResponseData> RejectInvitation(string id)
        {
            return ExecuteAsync(() => _invitationApi.RejectInvitation(id));
        }

        public Task<ResponseData<InviteeStatusResponse>> GetInviteeStatus(string invitationId)
        {
            // This follows the same pattern as GetInvitations, using ToInviteeStatusResponse as
            // the mapper.
            return ExecuteAsync(() => _invitationApi.GetInviteeStatus(invitationId), MapperFunctions.ToInviteeStatusResponse);
        }
    }
}
