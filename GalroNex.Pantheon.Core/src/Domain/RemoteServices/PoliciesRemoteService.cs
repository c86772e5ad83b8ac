/*
 * Routes each policies API call through the base class's ExecuteAsync, using the execution policy
 * and exception handler given to the constructor, and passes ResponseStatus.Unknown on every call.
 * Page-content and house-rules results come back as ResponseData holding model types built by
 * mapper functions. The booking terms link is instead unwrapped into a bare Policy.
 */
using GalroNex.Pantheon.Api.PantheonApi.Dto.Common;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Policies;
using GalroNex.Pantheon.Api.PantheonApi.Services;
using GalroNex.Pantheon.Core.Abstractions.Base;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Managers;
using GalroNex.Pantheon.Core.Domain.Mappers;
using GalroNex.Pantheon.Models.Models;
using GalroNex.Pantheon.Models.Models.Common;
using GalroNex.Pantheon.Models.Models.Policies;
using System.Threading;
using System.Threading.Tasks;

namespace GalroNex.Pantheon.Core.Domain.RemoteServices
{
    public sealed class PoliciesRemoteService : DataManagerBase, IPoliciesRemoteService
    {
        private readonly IPoliciesApi _policiesApi;

        public PoliciesRemoteService(IPoliciesApi policiesApi, IExecutionPolicy executionPolicy, IExceptionHandler exceptionHandler)
            : base(executionPolicy, exceptionHandler)
        {
            _policiesApi = policiesApi;
        }

        public async Task<Policy> GetBookingTermsLink(CancellationToken cancellationToken = default)
        {
            var response = await ExecuteAsync<Policy>(() => _policiesApi.GetBookingCancellationTermsLink(cancellationToken), ResponseStatus.Unknown).ConfigureAwait(false);

            // A new Policy is returned even when the response or its Data is null, so the caller
            // always gets a non-null object whose href and rel are both null in that case.
            var policy = new Policy
            {
                href = response?.Data?.href,
                rel = response?.Data?.rel
            };

            return policy;
        }

        /// <summary>
        /// The terms, privacy and cookie methods differ only in which endpoint they call; all three
        /// map the DTO with ToPolicyPageContent.
        /// </summary>
        public async Task<ResponseData<PolicyPageContent>> GetTermsAndConditions(CancellationToken cancellationToken = default)
            => await ExecuteAsync<PolicyPageContentDto, PolicyPageContent>(() => _policiesApi.GetTermsAndConditions(cancellationToken), MapperFunctions.ToPolicyPageContent, ResponseStatus.Unknown);

        public async Task<ResponseData<PolicyPageContent>> GetPrivacyPolicy(CancellationToken cancellationToken = default)
            => await ExecuteAsync<PolicyPageContentDto, PolicyPageContent>(() => _policiesApi.GetPrivacyPolicy(cancellationToken), MapperFunctions.ToPolicyPageContent, ResponseStatus.Unknown);

        public async Task<ResponseData<PolicyPageContent>> GetCookiePolicy(CancellationToken cancellationToken = default)
            => await ExecuteAsync<PolicyPageContentDto, PolicyPageContent>(() => _policiesApi.GetCookiePolicy(cancellationToken), MapperFunctions.ToPolicyPageContent, ResponseStatus.Unknown).ConfigureAwait(false);

        /// <summary>
        /// The paging request is converted to its DTO form before the call. countryIsoCode is
        /// passed through unchanged. The returned DTO page is mapped to HouseRulesDocument models
        /// by ToHouseRulesDocument.
        /// </summary>
        public async Task<ResponseData<PagedList<HouseRulesDocument>>> GetHouseRules(
            string countryIsoCode, PagedRequest pagedRequest, CancellationToken cancellationToken = default)
            => await ExecuteAsync<PagedListDto<HouseRulesDocumentDto>, PagedList<HouseRulesDocument>>(
                () => _policiesApi.GetHouseRules(countryIsoCode, PoliciesMapper.ToPagedRequestDto(pagedRequest), cancellationToken),
                MapperFunctions.ToHouseRulesDocument, ResponseStatus.Unknown).ConfigureAwait(false);
    }
}
