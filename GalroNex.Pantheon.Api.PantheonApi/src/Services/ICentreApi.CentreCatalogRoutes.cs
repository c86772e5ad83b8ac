/*
 * Declares the centre calls for Refit to implement: summaries and images, enquiries, location
 * sharing, inventory availability and catalogue search. Integer centreNumber and inventoryId
 * values fill their route segments. Parameters that are not in the route, such as
 * continuationToken, featureIds, width and height, go into the query string. Every method returns
 * a raw HttpResponseMessage for the caller to check and deserialise.
 */
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Centres;
using Refit;

namespace GalroNex.Pantheon.Api.PantheonApi.Services
{
    [Headers("Accept: application/json", "Content-Type: application/json")]
    public interface ICentreApi
    {
        [Get("/centre/{centreNumber}/summary")]
        Task<HttpResponseMessage> GetCentreByCentreNumber(int centreNumber, CancellationToken cancellationToken);

        /// <summary>
        /// width and height become query parameters, and Refit leaves out one that is null, so
        /// passing null for both sends no size values.
        /// </summary>
        [Get("/centre/{centreNumber}/images")]
        Task<HttpResponseMessage> GetCentreImagesByCentreNumber(int centreNumber, int? width, int? height, CancellationToken cancellationToken);

        [Get("/centre/{centreNumber}/productsAndPricing/workingSchedule")]
        Task<HttpResponseMessage> GetWorkingSchedule(int centreNumber, CancellationToken cancellationToken);

        /// <summary>
        /// This overload posts to one centre's route. The overload below posts to a customer route
        /// that has no centre number.
        /// </summary>
        [Post("/centre/{centreNumber}/enquiry")]
        Task<HttpResponseMessage> SubmitEnquiry(EnquiryDto enquiryDto, int centreNumber);

        [Post("/centre/customer/enquiry")]
        Task<HttpResponseMessage> SubmitEnquiry(EnquiryRequestDto enquiryRequest);

        [Post("/centre/{centreNumber}/share/location")]
        Task<HttpResponseMessage> ShareLocation(ShareLocationDto shareLocationDto, int centreNumber);

        [Post("/centre/{centreNumber}/inventory/checkAvailability")]
        Task<HttpResponseMessage> CheckInventoryAvailability(int centreNumber, InventoryAvailabilityRequestDto inventoryAvailabilityRequestDto);

        /// <summary>
        /// full=true is fixed in the template. GetAvailabilityForCentre sends the same request but
        /// takes no cancellation token.
        /// </summary>
        [Post("/centre/{centreNumber}/inventory/checkAvailability?full=true")]
        Task<HttpResponseMessage> GetWorkspaceAvailability(int centreNumber, CentreAvailabilityRequestDto inventoryAvailabilityRequestDto, CancellationToken cancellationToken);

        [Get("/centre/inventory/availabilitysuggestions")]
        Task<HttpResponseMessage> GetSuggestions(CancellationToken cancellationToken);

        [Get("/centre/catalog/availabilitySearchDefaults")]
        Task<HttpResponseMessage> GetCentreAvailabilitySearchDefaults(CancellationToken cancellationToken);

        /// <summary>
        /// continuationToken is a string outside the route, so it is sent as a query parameter
        /// alongside the posted availability request.
        /// </summary>
        [Post("/centre/catalog/checkAvailability")]
        Task<HttpResponseMessage> GetCentresAvailability(CentreAvailabilityRequestDto centresAvailabilityDto, string continuationToken,  CancellationToken cancellationToken);

        [Post("/centre/{centreNumber}/inventory/checkAvailability?full=true")]
        Task<HttpResponseMessage> GetAvailabilityForCentre(int centreNumber, CentreAvailabilityRequestDto centresAvailabilityDto);

        /// <summary>
        /// searchText fills the placeholder in the query part of the template, and Refit
        /// URL-encodes it, so text with spaces or ampersands stays a single value.
        /// </summary>
        [Get("/location/searchCentres?searchText={searchText}")]
        Task<HttpResponseMessage> GetCentresGeoInfo(string searchText, CancellationToken cancellationToken);

        [Get("/centre/featureTypes/enumeration")]
        Task<HttpResponseMessage> GetCentreFeatures(CancellationToken cancellationToken);

        /// <summary>
        /// featureIds and continuationToken are not in the route, so both are sent as query
        /// parameters with the posted search DTO.
        /// </summary>
        [Post("/centre/catalog/search")]
        Task<HttpResponseMessage> GetCentresByLocation(CentreSearchRequestDto centreSearchRequestDto, int[] featureIds, string continuationToken, CancellationToken cancellationToken);

        /// <summary>
        /// Both route segments come from the int parameters, and the breakdown request DTO carries
        /// the remaining criteria.
        /// </summary>
        [Post("/centre/{centreNumber}/inventory/{inventoryId}/breakdown")]
        Task<HttpResponseMessage> GetInventoryAvailabilityBreakdown(int centreNumber, int inventoryId, InventoryAvailabilityBreakdownRequestDto inventoryAvailabilityBreakdownRequestDto, CancellationToken cancellationToken);

        [Post("/centre/{centreNumber}/inventory/checkAvailability/breakdown")]
        Task<HttpResponseMessage> CheckInventoryAvailabilityBreakdown(int centreNumber, InventoryAvailabilityRequestDto inventoryAvailabilityRequestDto, CancellationToken cancellationToken);
    }
}
