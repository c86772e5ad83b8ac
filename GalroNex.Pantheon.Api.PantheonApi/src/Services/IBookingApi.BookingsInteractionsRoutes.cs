/*
 * Declares the booking and cancellation HTTP calls for Refit to implement. Each method returns the
 * raw HttpResponseMessage, so callers check the status code and deserialise the body themselves.
 * Braced route segments take the parameter of the same name. Cancellation takes two calls:
 * RequestBookingCancellation posts the request, then ConfirmCancelBooking confirms it by the
 * cancellation enquiry ID.
 */
using GalroNex.Pantheon.Api.PantheonApi.Dto.Booking;

namespace GalroNex.Pantheon.Api.PantheonApi.Services
{
    using System.Collections.Generic;
    using System.Net.Http;
    using System.Threading;
    using System.Threading.Tasks;
    using Refit;

    /// <summary>
    /// Applies to every method below, so each request asks for and declares JSON.
    /// </summary>
    [Headers("Accept: application/json", "Content-Type: application/json")]
    public interface IBookingApi
    {
        /// <summary>
        /// A GET has no body, so Refit turns the DTO's public properties into query-string
        /// parameters, as it does for the BookingRequestDto listings below.
        /// </summary>
        [Get("/bookings/summary")]
        Task<HttpResponseMessage> GetBookingSummary(BookingSummaryRequestDto requestDto, CancellationToken cancellationToken);

        [Get("/bookings/upcoming")]
        Task<HttpResponseMessage> GetUpcomingShortStayBookings(BookingRequestDto request, CancellationToken cancellationToken);

        [Get("/bookings")]
        Task<HttpResponseMessage> GetShortStayBookings(BookingRequestDto request, CancellationToken cancellationToken);

        [Get("/bookings/past")]
        Task<HttpResponseMessage> GetPastShortStayBookings(BookingRequestDto request, CancellationToken cancellationToken);

        /// <summary>
        /// centreNumber is not in the route, so it is sent as a query parameter.
        /// </summary>
        [Get("/bookings/hasAny")]
        Task<HttpResponseMessage> HasAnyLongTermBookings(int centreNumber, CancellationToken cancellationToken);

        [Get("/bookings/{bookingId}")]
        Task<HttpResponseMessage> GetBookingDetails(string bookingId, CancellationToken cancellationToken);
        
        [Get("/bookings/{bookingId}/invites")]
        Task<HttpResponseMessage> GetBookingInvites(string bookingId, CancellationToken cancellationToken);

        [Put("/bookings/{bookingId}/invites")]
        Task<HttpResponseMessage> MakeBookingInvites(string bookingId, MeetingInviteDto invite);

        [Post("/interactions/cancel")]
        Task<HttpResponseMessage> RequestBookingCancellation(BookingCancellationDto bookingCancellationDto, CancellationToken cancellationToken);

        [Get("/interactions/{cancellationEnquiryId}/cancel/confirmed")]
        Task<HttpResponseMessage> ConfirmCancelBooking(string cancellationEnquiryId);

        /// <summary>
        /// methodType=cancel is fixed in the template, so every call asks for the cancel form of
        /// the invite.
        /// </summary>
        [Get("/bookings/{bookingId}/calendarInvite?methodType=cancel")]
        Task<HttpResponseMessage> GetCalendarEvent(string bookingId);

        [Get("/bookings/{bookingId}/service")]
        Task<HttpResponseMessage> GetBookingServices(string bookingId);

        [Put("/bookings/{bookingId}/service")]
        Task<HttpResponseMessage> AddOrAmendBookingServices(string bookingId, [Body] AddOrAmendServicesRequestDto request);

        /// <summary>
        /// Shares its name with the GET above but posts a batch of booking IDs as the JSON body to
        /// a route with no ID segment.
        /// </summary>
        [Post("/bookings/service")]
        Task<HttpResponseMessage> GetBookingServices([Body] IEnumerable<string> bookingIds, CancellationToken cancellationToken);
    }
}
