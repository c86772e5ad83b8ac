/*
 * Refit client for centre data: details, images, busy periods, availability searches, enquiries,
 * location sharing and geo lookup. Placeholders such as {centreNumber} bind to the parameter with
 * the same name, [Query] objects go into the query string and [Body] objects are serialized as the
 * request body. The multi-centre searches, GetCentresAvailability and GetCentresByLocation, also
 * send an X-Continuation header whose value the caller supplies. Every method returns the raw
 * response.
 */
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Centres;
using Refit;

namespace GalroNex.Pantheon.Api.PantheonApi.Services
{
    public interface ICentreApi
    {
        [Get("/centres/{centreNumber}")]
        Task<HttpResponseMessage> GetCentreByCentreNumber(int centreNumber, CancellationToken cancellationToken = default);

        /// <summary>
        /// Width and height are optional query values. Refit leaves a null value out of the URL, so
        /// passing neither asks for the images with no size parameters.
        /// </summary>
        [Get("/centres/{centreNumber}/images")]
        Task<HttpResponseMessage> GetCentreImagesByCentreNumber(int centreNumber, [Query] int? width = null, [Query] int? height = null, CancellationToken cancellationToken = default);

        [Get("/centres/{centreNumber}/calendar/busy-periods")]
        Task<HttpResponseMessage> GetWorkingSchedule(int centreNumber, CancellationToken cancellationToken = default);

        /// <summary>
        /// The body comes first here, but the centre number still binds to {centreNumber} by name,
        /// not by position. This overloads the location-wide SubmitEnquiry below, which posts a
        /// different DTO to /location/enquiry.
        /// </summary>
        [Post("/centres/{centreNumber}/enquiry")]
        Task<HttpResponseMessage> SubmitEnquiry([Body] EnquiryDto enquiryDto, int centreNumber);

        [Post("/location/enquiry")]
        Task<HttpResponseMessage> SubmitEnquiry([Body] EnquiryRequestDto enquiryRequest);

        [Post("/centres/{centreNumber}/location/share-via-email")]
        Task<HttpResponseMessage> ShareLocation([Body] ShareLocationDto shareLocationDto, int centreNumber);

        /// <summary>
        /// This takes the same query DTO as CheckInventoryAvailabilityBreakdown, which differs only
        /// in its path and in accepting a cancellation token.
        /// </summary>
        [Get("/centres/{centreNumber}/inventories/availability")]
        Task<HttpResponseMessage> CheckInventoryAvailability(int centreNumber, [Query] InventoryAvailabilityRequestDto inventoryAvailabilityRequestDto);

        /// <summary>
        /// CentreAvailabilityRequestDto is sent here as query parameters, while
        /// GetCentresAvailability and GetAvailabilityForCentre post the same type as a body.
        /// </summary>
        [Get("/centres/{centreNumber}/workspaces/availability")]
        Task<HttpResponseMessage> GetWorkspaceAvailability(int centreNumber, [Query] CentreAvailabilityRequestDto inventoryAvailabilityRequestDto, CancellationToken cancellationToken= default);

        [Get("/centres/my/suggestions")]
        Task<HttpResponseMessage> GetSuggestions(CancellationToken cancellationToken= default);

        [Get("/centre/availability/searchDefaults")]
        Task<HttpResponseMessage> GetCentreAvailabilitySearchDefaults(CancellationToken cancellationToken = default);

        /// <summary>
        /// This POST carries its search criteria in the body. The continuation argument is sent
        /// unchanged as the X-Continuation request header.
        /// </summary>
        [Post("/centres/v2/availability")]
        Task<HttpResponseMessage> GetCentresAvailability([Body] CentreAvailabilityRequestDto centresAvailabilityDto, [Header("X-Continuation")] string continuationToken, CancellationToken cancellationToken = default);

        /// <summary>
        /// This is the single-centre form of the POST search above: the centre number fills the
        /// path and there is no continuation header or cancellation token.
        /// </summary>
        [Post("/centres/{centreNumber}/availability")]
        Task<HttpResponseMessage> GetAvailabilityForCentre(int centreNumber, [Body] CentreAvailabilityRequestDto centresAvailabilityDto);

        [Get("/centres/geo")]
        Task<HttpResponseMessage> GetCentresGeoInfo([Query] string searchText, CancellationToken cancellationToken = default);

        [Get("/CentreFeatures")]
        Task<HttpResponseMessage> GetCentreFeatures(CancellationToken cancellationToken = default);

        /// <summary>
        /// The search DTO goes in the query string, and it comes with the same X-Continuation
        /// header as GetCentresAvailability.
        /// </summary>
        [Get("/centres/v2")]
        Task<HttpResponseMessage> GetCentresByLocation([Query("centreSearchRequest")] CentreSearchRequestDto centreSearchRequestDto, [Header("X-Continuation")] string continuationToken, CancellationToken cancellationToken = default);

        /// <summary>
        /// Both numbers fill path segments, e.g. centre 7 and inventory 12 give
        /// /centres/7/inventories/12/availabilityBreakdown.
        /// </summary>
        [Get("/centres/{centreNumber}/inventories/{inventoryId}/availabilityBreakdown")]
        Task<HttpResponseMessage> GetInventoryAvailabilityBreakdown(
            int centreNumber, 
            int inventoryId,
            [Query] InventoryAvailabilityBreakdownRequestDto inventoryAvailabilityBreakdownRequestDto,
            CancellationToken cancellationToken = default);

        [Get("/centres/{centreNumber}/inventories/availabilityBreakdown")]
        Task<HttpResponseMessage> CheckInventoryAvailabilityBreakdown(int centreNumber, [Query] InventoryAvailabilityRequestDto inventoryAvailabilityRequestDto, CancellationToken cancellationToken = default);
    }
}
