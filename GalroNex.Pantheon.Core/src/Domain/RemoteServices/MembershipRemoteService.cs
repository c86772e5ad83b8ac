/*
 * Turns calls on an injected memberships API client into ResponseData results by handing each call
 * to the inherited ExecuteAsync as a deferred delegate, together with a DTO-to-model mapper where
 * one applies and the LogAndDisplayPage status. Request models are converted to DTOs inside those
 * delegates, so conversion happens only when the delegate is invoked. The API client is the only
 * state this class holds; the execution policy and exception handler are passed to the base class.
 */
using System;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Common;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Membership;
using GalroNex.Pantheon.Api.PantheonApi.Services;
using GalroNex.Pantheon.Core.Abstractions.Base;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Managers;
using GalroNex.Pantheon.Core.Domain.Mappers;
using GalroNex.Pantheon.Models.Models.Membership;
using System.Collections.Generic;

namespace GalroNex.Pantheon.Core.Domain.RemoteServices
{
    public sealed class MembershipRemoteService : DataManagerBase, IMembershipRemoteService
    {
        private readonly IMembershipsApi _membershipsApi;

        public MembershipRemoteService(IMembershipsApi membershipsApi, IExecutionPolicy executionPolicy, IExceptionHandler exceptionHandler)
            : base(executionPolicy, exceptionHandler)
        {
            _membershipsApi = membershipsApi;
        }

        /// <summary>
        /// The contact id goes to the API unchanged, and ToMemberships maps the returned DTO
        /// sequence to models; GetMyMemberships below does the same without an id.
        /// </summary>
        public Task<ResponseData<IEnumerable<MembershipModel>>> GetMemberships(string contactId,
            CancellationToken cancellationToken = default)
            => ExecuteAsync<IEnumerable<MembershipDto>, IEnumerable<MembershipModel>>(()
                => _membershipsApi.GetMemberships(contactId, cancellationToken), MapperFunctions.ToMemberships,
                ResponseStatus.LogAndDisplayPage);

        public Task<ResponseData<IEnumerable<MembershipModel>>> GetMyMemberships(
            CancellationToken cancellationToken = default)
            => ExecuteAsync<IEnumerable<MembershipDto>, IEnumerable<MembershipModel>>(()
                => _membershipsApi.GetMyMemberships(cancellationToken), MapperFunctions.ToMemberships,
                ResponseStatus.LogAndDisplayPage);

        /// <summary>
        /// A null classificationId short-circuits to a completed task whose result is a null
        /// ResponseData, not a failed one, so callers must check for null. Otherwise the
        /// single-type ExecuteAsync overload is used and the API's string comes back without
        /// mapping.
        /// </summary>
        public Task<ResponseData<string>> GetMyMembershipDiscountAsync(int? classificationId, CancellationToken cancellationToken = default)
            => !classificationId.HasValue ? Task.FromResult<ResponseData<string>>(null) : ExecuteAsync<string>(() => _membershipsApi.GetMyMembershipDiscountAsync(classificationId.Value, cancellationToken), ResponseStatus.LogAndDisplayPage);

        public Task<ResponseData<FilterMembershipOptions>> GetFilterAccountMembershipOptions(
            CancellationToken cancellationToken = default)
            => ExecuteAsync<FilterMembershipOptionsDto, FilterMembershipOptions>(() 
                => _membershipsApi.GetFilterAccountMembershipOptions(cancellationToken), 
                MapperFunctions.ToFilterMembershipOptions, ResponseStatus.LogAndDisplayPage);

        /// <summary>
        /// The continuation token is sent beside the converted request DTO rather than inside it,
        /// and ToFilteredMemberships maps the continuation list to a MembershipsResponse.
        /// </summary>
        public Task<ResponseData<MembershipsResponse>> GetFilteredMemberships(MembershipRequest request,
            CancellationToken cancellationToken = default)
            => ExecuteAsync<ContinuationListDto<MembershipDto>, MembershipsResponse>(()
                => _membershipsApi.GetFilteredMemberships(request.ToMembershipsRequestDto(),
                    request.ContinuationToken, cancellationToken),
                MapperFunctions.ToFilteredMemberships, ResponseStatus.LogAndDisplayPage);

        public Task<ResponseData<MembershipUsage>> GetMyMembershipMonthlyUsage(
            CancellationToken cancellationToken = default)
            => ExecuteAsync<MembershipUsageDto, MembershipUsage>(()
                => _membershipsApi.GetMyMembershipMonthlyUsage(cancellationToken),
                MapperFunctions.ToMembershipUsage, ResponseStatus.LogAndDisplayPage);

        public Task<ResponseData<MembershipDetails>> GetMembershipById(int membershipId,
            CancellationToken cancellationToken = default)
            => ExecuteAsync<MembershipDetailsDto, MembershipDetails>((() =>
                    _membershipsApi.GetMembershipById(membershipId, cancellationToken)),
                MapperFunctions.ToMembershipDetails, ResponseStatus.LogAndDisplayPage);

        /// <summary>
        /// Unlike the methods above, the two termination calls take no cancellation token and await
        /// ExecuteAsync instead of returning its task directly. Both map their result with
        /// ToTerminationEnquiry.
        /// </summary>
        public async Task<ResponseData<TerminationEnquiry>> CreateTerminationEnquiry(TerminationRequest request)
            => await ExecuteAsync<TerminationEnquiryDto, TerminationEnquiry>(()
                => _membershipsApi.CreateTerminationEnquiry(request.ToTerminationRequestDto()), MapperFunctions.ToTerminationEnquiry, ResponseStatus.LogAndDisplayPage);

        /// <summary>
        /// The membership id is passed to the API separately from the converted confirmation DTO,
        /// so the target membership is identified by the id argument, not by the request.
        /// </summary>
        public async Task<ResponseData<TerminationEnquiry>> ConfirmTerminationFromEnquiry(int membershipId, TerminationConfirmRequest request)
            => await ExecuteAsync<TerminationEnquiryDto, TerminationEnquiry>(()
                => _membershipsApi.ConfirmTerminationFromEnquiry(membershipId, request.ToTerminationCofirmRequestDto()), MapperFunctions.ToTerminationEnquiry, ResponseStatus.LogAndDisplayPage);
    }
}
