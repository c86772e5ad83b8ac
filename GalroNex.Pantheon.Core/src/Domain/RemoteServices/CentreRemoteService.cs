/*
 * Forwards centre queries and submissions to a remote centre API and returns each outcome as a
 * ResponseData. Every API call is wrapped in a lambda and run by the base class's ExecuteAsync.
 * Request models are turned into DTOs by extension mappers, and where a MapperFunctions delegate
 * is supplied the DTO payload is converted to a domain model. Most methods are single
 * pass-throughs. The search-defaults lookup checks an in-memory cache first and stores a
 * successful result there, so later calls skip the API. The inventory breakdown maps its payload
 * after the call through MapResponse.
 */
using GalroNex.Pantheon.Api.PantheonApi.Dto.Booking;
using GalroNex.Pantheon.Api.PantheonApi.Services;
using GalroNex.Pantheon.Core.Abstractions.Base;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Managers;
using GalroNex.Pantheon.Core.Constants;
using GalroNex.Pantheon.Core.Domain.Mappers;
using InventoryAvailability = GalroNex.Pantheon.Models.Models.Centres.InventoryAvailability;
using GalroNex.Pantheon.Models.Models.Booking;
using GalroNex.Pantheon.Models.Models.Centres;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using static GalroNex.Pantheon.Core.Abstractions.Data.ResponseStatus;

namespace GalroNex.Pantheon.Core.Domain.RemoteServices
{
    /// <summary>
    /// The execution policy and exception handler go only to the base constructor; this class
    /// itself keeps just the API client and the cache.
    /// </summary>
    public sealed class CentreRemoteService : DataManagerBase, ICentreRemoteService
    {
        /// <summary>
        /// Source of every remote call made by this class.
        /// </summary>
        private readonly ICentreApi _accountCentresApi;
        /// <summary>
        /// Used only by GetCentreAvailabilitySearchDefaults, under a single constant key.
        /// </summary>
        private readonly IInMemoryCache _inMemoryCache;

        public CentreRemoteService(ICentreApi accountCentresApi, IInMemoryCache inMemoryCache, IExecutionPolicy executionPolicy, IExceptionHandler exceptionHandler) : base(executionPolicy, exceptionHandler)
        {
            _accountCentresApi = accountCentresApi;
            _inMemoryCache = inMemoryCache;
        }

        public async Task<ResponseData<Centre>> GetCentreByCentreNumber(int centreNumber, CancellationToken cancellationToken = default)
        {
            // The lambda defers the API call until ExecuteAsync invokes it. ToCentre then converts
            // the returned DTO into the Centre model.
            return await ExecuteAsync(() => _accountCentresApi.GetCentreByCentreNumber(centreNumber, cancellationToken), MapperFunctions.ToCentre)
                .ConfigureAwait(false);
        }

        public async Task<ResponseData<IEnumerable<string>>> GetCentreImagesByCentreNumber(int centreNumber, int? imageWidth, int? imageHeight, CancellationToken cancellationToken = default)
        {
            // No mapper is passed, so the type argument is given explicitly and the image strings
            // come back as the API returns them. The width and height may be null and are
            // forwarded unchanged.
            return await ExecuteAsync<IEnumerable<string>>(() => _accountCentresApi.GetCentreImagesByCentreNumber(centreNumber, imageWidth, imageHeight, cancellationToken)).ConfigureAwait(false);
        }

        public async Task<ResponseData<CentreWorkingSchedule>> GetWorkingSchedule(int centreNumber, CancellationToken cancellationToken = default)
        {
            return await ExecuteAsync(() => _accountCentresApi.GetWorkingSchedule(centreNumber, cancellationToken),
                MapperFunctions.ToCentreWorkingSchedule).ConfigureAwait(false);
        }

        /// <summary>
        /// The enquiry is converted to its DTO inside the lambda, so the conversion runs only when
        /// ExecuteAsync invokes it. This overload accepts no cancellation token.
        /// </summary>
        public async Task<ResponseData> SubmitEnquiry(int centreNumber, Enquiry enquiry)
        {
            return await ExecuteAsync(() => _accountCentresApi.SubmitEnquiry(enquiry.ToEnquiryDto(), centreNumber))
                .ConfigureAwait(false);
        }

        /// <summary>
        /// Unlike the other overload, no centre number is passed separately; the API receives only
        /// the converted request.
        /// </summary>
        public async Task<ResponseData> SubmitEnquiry(EnquiryRequest enquiryRequest)
        {
            return await ExecuteAsync(() => _accountCentresApi.SubmitEnquiry(enquiryRequest.ToEnquiryRequestDto()))
                .ConfigureAwait(false);
        }

        /// <summary>
        /// No cancellation token is accepted. The result is mapped to the domain
        /// InventoryAvailability, which the using alias at the top of the file selects.
        /// </summary>
        public async Task<ResponseData<IEnumerable<InventoryAvailability>>> CheckInventoryAvailability(int centerNumber, InventoryAvailabilityRequest inventoryAvailabilityRequest)
        {
            return await ExecuteAsync(() => _accountCentresApi.CheckInventoryAvailability(centerNumber, inventoryAvailabilityRequest.ToAvailabilityRequestDto()),
                MapperFunctions.ToInventoryAvailability).ConfigureAwait(false);
        }

        public async Task<ResponseData<IEnumerable<AvailableInventoryInfo>>> CheckInventoryAvailabilityBreakdown(int centreNumber, InventoryAvailabilityRequest inventoryAvailabilityRequest, CancellationToken cancellationToken = default)
        {
            // Runs without a mapper so the DTO list is kept, and maps it separately afterwards.
            ResponseData<IEnumerable<AvailableInventoryInfoDto>> availableInventoryInfoResponse = await ExecuteAsync<IEnumerable<AvailableInventoryInfoDto>>(() => _accountCentresApi.CheckInventoryAvailabilityBreakdown(centreNumber, inventoryAvailabilityRequest.ToAvailabilityRequestDto(), cancellationToken)).ConfigureAwait(false);

            // The null-conditional lets a response with no data pass a null payload instead of
            // throwing. Select is lazy, so each DTO is converted when the result is enumerated,
            // and again on every enumeration.
            return MapResponse(availableInventoryInfoResponse, availableInventoryInfoResponse.Data?.Select(q => q.ToAvailableInventoryInfo()));
        }

        public async Task<ResponseData<List<WorkspaceAvailability>>> CheckWorkspaceAvailability(int centreNumber, CentreAvailabilityRequest availabilityRequest, CancellationToken cancellationToken = default)
        {
            // ToWorkspaceAvailabilityList converts the payload into the List that this method's
            // signature promises.
            return await ExecuteAsync(() => _accountCentresApi.GetWorkspaceAvailability(centreNumber, availabilityRequest.ToCentreAvailabilityRequestDto(), cancellationToken),
                MapperFunctions.ToWorkspaceAvailabilityList).ConfigureAwait(false);
        }

        public async Task<ResponseData<CentreAvailabilitySearchDefaults>> GetCentreAvailabilitySearchDefaults(CancellationToken cancellationToken = default)
        {
            // A null result means a cache miss, which triggers the remote fetch below.
            CentreAvailabilitySearchDefaults searchDefaults = _inMemoryCache.Get<CentreAvailabilitySearchDefaults>(LocationSearchConstants.CentreAvailabilitySearchDefaultsCacheKey);
            if (searchDefaults is null)
            {
                ResponseData<CentreAvailabilitySearchDefaults> searchDefaultsResponse = await ExecuteAsync(() => _accountCentresApi.GetCentreAvailabilitySearchDefaults(cancellationToken),
                    MapperFunctions.ToCentreAvailabilitySearchDefaults).ConfigureAwait(false);

                // Only successful responses are cached, so a failure is retried against the API on
                // the next call.
                if (searchDefaultsResponse.IsSuccessful)
                {
                    searchDefaults = searchDefaultsResponse.Data;
                    // If the API succeeds with null Data, null is what gets stored here, and the
                    // method still returns 200 with null Data.
                    _inMemoryCache.Set(LocationSearchConstants.CentreAvailabilitySearchDefaultsCacheKey, searchDefaults);
                }
                else
                {
                    // The failure's message and status code are copied, but no data is returned.
                    return new ResponseData<CentreAvailabilitySearchDefaults>
                    {
                        Message = searchDefaultsResponse.Message,
                        StatusCode = searchDefaultsResponse.StatusCode
                    };
                }
            }

            // Cache hits and fresh fetches share this exit. The status code is fixed at 200
            // regardless of the code the API returned on success.
            return new ResponseData<CentreAvailabilitySearchDefaults>
            {
                Data = searchDefaults,
                StatusCode = 200
            };
        }

        public async Task<ResponseData<CentreAvailabilityWithGeocoding>> GetCentresAvailability(CentreAvailabilityRequest centreAvailabilityRequest, string continuationToken,
            CancellationToken cancellationToken = default)
        {
            // The continuation token is forwarded unchanged, so paging is driven entirely by the
            // caller and the API.
            return await ExecuteAsync(() => _accountCentresApi.GetCentresAvailability(centreAvailabilityRequest.ToCentreAvailabilityRequestDto(), continuationToken, cancellationToken),
                MapperFunctions.ToCentreAvailabilityWithGeocoding).ConfigureAwait(false);
        }

        public async Task<ResponseData<CentreAvailability>> GetAvailabilityForCentre(int centreNumber, CentreAvailabilityRequest centreAvailabilityRequest)
        {
            // Unlike its neighbours, this call takes no cancellation token. GetCentreAvailability
            // maps the single-centre payload.
            return await ExecuteAsync(() => _accountCentresApi.GetAvailabilityForCentre(centreNumber, centreAvailabilityRequest.ToCentreAvailabilityRequestDto()),
                MapperFunctions.GetCentreAvailability).ConfigureAwait(false);
        }

        public async Task<ResponseData<IEnumerable<CentreGeoInfo>>> GetCentresGeoInfo(string searchText, CancellationToken cancellationToken = default)
        {
            // The search text is forwarded as given; any empty or null handling is left to the
            // API.
            return await ExecuteAsync(() => _accountCentresApi.GetCentresGeoInfo(searchText, cancellationToken),
                MapperFunctions.ToCentreGeoInfo).ConfigureAwait(false);
        }

        public async Task<ResponseData<IEnumerable<CentreFeature>>> GetCentreFeatures(CancellationToken cancellationToken = default)
        {
            return await ExecuteAsync(() => _accountCentresApi.GetCentreFeatures(cancellationToken), MapperFunctions.ToCentreFeatures).ConfigureAwait(false);
        }

        public async Task<ResponseData<CentreWithGeocoding>> GetCentresByLocation(CentreSearchRequest centreSearchRequest, string continuationToken, CancellationToken cancellationToken = default)
        {
            // Paged like GetCentresAvailability: the caller passes back the continuation token
            // from a previous response to fetch the next page.
            return await ExecuteAsync(() => _accountCentresApi.GetCentresByLocation(centreSearchRequest.ToCentreSearchRequestDto(), continuationToken, cancellationToken),
                MapperFunctions.ToCentreWithGeocoding).ConfigureAwait(false);
        }

        public async Task<ResponseData<IEnumerable<CentreSuggestion>>> GetSuggestions(CancellationToken cancellationToken = default)
        {
            // No mapper is passed, so the suggestions come back in the API's own shape.
            return await ExecuteAsync<IEnumerable<CentreSuggestion>>(() => _accountCentresApi.GetSuggestions(cancellationToken)).ConfigureAwait(false);
        }

        public async Task<ResponseData<AvailableInventoryInfo>> GetInventoryAvailabilityBreakdown(InventoryAvailabilityBreakdownRequest inventoryAvailabilityBreakdownRequest, CancellationToken cancellationToken = default)
        {
            // The centre number and inventory id are read from the request and passed as separate
            // arguments alongside the converted request DTO.
            return await ExecuteAsync(() => _accountCentresApi.GetInventoryAvailabilityBreakdown(inventoryAvailabilityBreakdownRequest.CentreNumber, inventoryAvailabilityBreakdownRequest.InventoryId,
                    inventoryAvailabilityBreakdownRequest.ToAvailabilityBreakdownRequestDto(), cancellationToken),
                MapperFunctions.ToAvailableInventoryInfo);
        }
    }
}
