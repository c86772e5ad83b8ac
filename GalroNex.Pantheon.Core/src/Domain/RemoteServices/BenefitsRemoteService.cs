/*
 * Fetches member benefit data from the benefits API and turns the API's DTOs into domain models.
 * Each query hands the inherited ExecuteAsync a lambda that calls the API, a mapper from the DTO
 * type to the model type, and ResponseStatus.Complete. The execution policy and exception handler
 * given to the constructor go to the base class that runs these calls. The only state is the API
 * client.
 */
using GalroNex.Pantheon.Api.PantheonApi.Services;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Benefits;
using GalroNex.Pantheon.Core.Abstractions.Base;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Managers;
using GalroNex.Pantheon.Core.Domain.Mappers;
using GalroNex.Pantheon.Models.Models.Benefits;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace GalroNex.Pantheon.Core.Domain.RemoteServices
{
    public sealed class BenefitsRemoteService : DataManagerBase, IBenefitsRemoteService
    {
        private readonly IBenefitsApi _benefitsApi;

        /// <summary>
        /// The policy and handler go straight to the base class, whose ExecuteAsync every query
        /// below depends on.
        /// </summary>
        public BenefitsRemoteService(IBenefitsApi benefitsApi, IExecutionPolicy executionPolicy, IExceptionHandler exceptionHandler) : base(executionPolicy, exceptionHandler)
        {
            _benefitsApi = benefitsApi;
        }

        /// <summary>
        /// The country code reaches the API unchanged. The lambda defers the call, so ExecuteAsync
        /// decides when it runs.
        /// </summary>
        public async Task<ResponseData<IEnumerable<PartnerOffer>>> GetPartnerOffers(string countryThreeLettersCode, CancellationToken cancellationToken = default) =>
            await ExecuteAsync<IEnumerable<PartnerOfferDto>, IEnumerable<PartnerOffer>>
            (
                () => _benefitsApi.GetPartnerOffers(countryThreeLettersCode, cancellationToken),
                MapperFunctions.ToPartnerOffersList,
                ResponseStatus.Complete
            );

        /// <summary>
        /// GetFreeVisitsAsync reuses this query and copies its Data into a list. It returns null
        /// rather than an empty list when Data is null.
        /// </summary>
        public async Task<ResponseData<IEnumerable<FreeVisit>>> GetFreeVisits(CancellationToken cancellationToken = default) =>
            await ExecuteAsync<IEnumerable<FreeVisitDto>, IEnumerable<FreeVisit>>
            (
                () => _benefitsApi.GetFreeVisits(cancellationToken),
                MapperFunctions.ToFreeVisitList,
                ResponseStatus.Complete
            );

        /// <summary>
        /// The API lists the member's free visits without a centre, so all of them are the centre's.
        /// </summary>
        public async Task<List<FreeVisit>> GetFreeVisitsAsync(string centreId, CancellationToken cancellationToken = default) =>
            (await GetFreeVisits(cancellationToken)).Data?.ToList();

        public async Task<ResponseData<InternetAccessEntitlement>> GetInternetAccessEntitlement(CancellationToken cancellationToken = default) =>
            await ExecuteAsync<InternetAccessEntitlementDto, InternetAccessEntitlement>
            (
                () => _benefitsApi.GetInternetAccessEntitlement(cancellationToken),
                MapperFunctions.ToInternetAccessEntitlement,
                ResponseStatus.Complete
            );

        /// <summary>
        /// onlyHero changes only the mapper, not the request. The same API call runs either way.
        /// True picks ToBusinessSavingsHero and false picks ToBusinessSavings.
        /// </summary>
        public async Task<ResponseData<BusinessSavings>> GetBusinessSavings(bool onlyHero, CancellationToken cancellationToken = default) =>
            await ExecuteAsync<BusinessSavingsDto, BusinessSavings>
            (
                () => _benefitsApi.GetBusinessSavings(cancellationToken),
                onlyHero ? MapperFunctions.ToBusinessSavingsHero : MapperFunctions.ToBusinessSavings,                
                ResponseStatus.Complete
            );        
    }
}
