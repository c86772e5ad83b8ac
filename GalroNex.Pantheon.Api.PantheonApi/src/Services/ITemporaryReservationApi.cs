/*
 * Declares Refit calls for a temporary reservation: making it, adding, releasing and checking
 * slots, refreshing, repricing, confirming and deleting it, plus a default slot date lookup. All
 * calls except MakeReservation and GetNextTimeSlot put temporaryReservationId in their path.
 */
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Booking;
using GalroNex.Pantheon.Api.PantheonApi.Dto.TemporaryReservation;
using Refit;

namespace GalroNex.Pantheon.Api.PantheonApi.Services
{
    public interface ITemporaryReservationApi
    {
        [Post("/temporaryReservations")]
        Task<HttpResponseMessage> MakeReservation([Body] MakeTemporaryReservationRequestDto request,
            CancellationToken cancellationToken = default);

        /// <summary>
        /// The confirm DTO is the body and no cancellation token is taken.
        /// </summary>
        [Post("/temporaryReservations/{temporaryReservationId}/confirm")]
        Task<HttpResponseMessage> ConfirmReservation(string temporaryReservationId,
            [Body] ConfirmTemporaryReservationRequestDto request);

        /// <summary>
        /// This call and RepriceReservation are PUTs with no body, and the two differ only in their
        /// final path segment.
        /// </summary>
        [Put("/temporaryReservations/{temporaryReservationId}/refresh")]
        Task<HttpResponseMessage> RefreshReservation(string temporaryReservationId);

        [Put("/temporaryReservations/{temporaryReservationId}/reprice")]
        Task<HttpResponseMessage> RepriceReservation(string temporaryReservationId, 
            CancellationToken cancellationToken = default);

        [Delete("/temporaryReservations/{temporaryReservationId}")]
        Task<HttpResponseMessage> DeleteReservation(string temporaryReservationId,
            CancellationToken cancellationToken = default);
        
        /// <summary>
        /// Both ids fill their path segments, and no body or token is taken.
        /// </summary>
        [Delete("/temporaryReservations/{temporaryReservationId}/slots/{slotId}")]
        Task<HttpResponseMessage> ReleaseSlot(
            string temporaryReservationId, 
            string slotId);
        
        /// <summary>
        /// This call and AddSlots post to the same route, but this one sends the slot DTO as the
        /// body and AddSlots sends none.
        /// </summary>
        [Post("/temporaryReservations/{temporaryReservationId}/slots")]
        Task<HttpResponseMessage> AddReservationSlots(string temporaryReservationId, 
            [Body]CreateSlotsRequestDto createSlotsRequest, 
            CancellationToken cancellationToken = default);

        /// <summary>
        /// centreNumber is a string here, unlike the int used elsewhere, and both values go into
        /// the query string.
        /// </summary>
        [Get("/temporaryReservations/slotdefaultdate")]
        Task<HttpResponseMessage> GetNextTimeSlot([Query] string centreNumber, [Query] System.DateTime from);
        
        [Post("/temporaryReservations/{temporaryReservationId}/slots")]
        Task<HttpResponseMessage> AddSlots(string temporaryReservationId);

        /// <summary>
        /// The availability DTO is the body, even though the route only reads availability.
        /// </summary>
        [Post("/temporaryReservations/{temporaryReservationId}/slots/availability")]
        Task<HttpResponseMessage> CheckAvailability(string temporaryReservationId, [Body]AvailabilityCheckDto availabilityCheckDto);
    }
}
