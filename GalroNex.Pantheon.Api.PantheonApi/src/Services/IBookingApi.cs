/*
 * Declares a Refit client for booking endpoints. Refit supplies the implementation: it fills each
 * {name} route segment from the parameter with the same name and turns the public properties of
 * each [Query] object into query parameters. Every method returns the raw HttpResponseMessage, so
 * the caller must check the status and read the body. Cancelling a booking takes two calls:
 * RequestBookingCancellation posts the request, then ConfirmCancelBooking posts to a path built
 * from a cancellation enquiry id.
 */
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Booking;
using Refit;

namespace GalroNex.Pantheon.Api.PantheonApi.Services
{
    public interface IBookingApi
    {

        /// <summary>
        /// The public properties of BookingSummaryRequestDto become query parameters, and the token
        /// lets the caller abort the request.
        /// </summary>
        [Get("/bookings/my/shortStays/summary")]
        Task<HttpResponseMessage> GetBookingSummary([Query] BookingSummaryRequestDto requestDto, CancellationToken cancellationToken = default);

        [Get("/bookings/my/shortStays/upcoming")]
        Task<HttpResponseMessage> GetUpcomingShortStayBookings([Query] BookingRequestDto request, CancellationToken cancellationToken = default);

        [Get("/bookings/my/shortStays")]
        Task<HttpResponseMessage> GetShortStayBookings([Query] BookingRequestDto request, CancellationToken cancellationToken = default);

        [Get("/bookings/my/shortStays/past")]
        Task<HttpResponseMessage> GetPastShortStayBookings([Query] BookingRequestDto request, CancellationToken cancellationToken = default);

        /// <summary>
        /// The centre number is written into the path, e.g. 42 gives /bookings/my/long-term/any/42.
        /// </summary>
        [Get("/bookings/my/long-term/any/{centreNumber}")]
        Task<HttpResponseMessage> HasAnyLongTermBookings(int centreNumber, CancellationToken cancellationToken = default);

        [Get("/bookings/{bookingId}")]
        Task<HttpResponseMessage> GetBookingDetails(string bookingId, CancellationToken cancellationToken = default);

        [Get("/bookings/{bookingId}/invite")]
        Task<HttpResponseMessage> GetBookingInvites(string bookingId, CancellationToken cancellationToken = default);

        /// <summary>
        /// Unlike the GET on the same path, this takes no cancellation token, so it runs until the
        /// HTTP client finishes or times out.
        /// </summary>
        [Post("/bookings/{bookingId}/invite")]
        Task<HttpResponseMessage> MakeBookingInvites(string bookingId, MeetingInviteDto invite);

        [Post("/bookings/cancel")]
        Task<HttpResponseMessage> RequestBookingCancellation([Body]BookingCancellationDto bookingCancellationDto, CancellationToken cancellationToken= default);
        
        /// <summary>
        /// This is the second step after RequestBookingCancellation. It takes the enquiry id rather
        /// than a booking id and sends no body.
        /// </summary>
        [Post("/bookings/cancel/{cancellationEnquiryId}/confirm")]
        Task<HttpResponseMessage> ConfirmCancelBooking(string cancellationEnquiryId);

        [Get("/calendar/bookingEvent/{bookingId}/download")]
        Task<HttpResponseMessage> GetCalendarEvent(string bookingId);

        [Get("/bookings/{bookingId}/services")]
        Task<HttpResponseMessage> GetBookingServices(string bookingId);

        /// <summary>
        /// This overloads the single-booking form above and is chosen by argument type.
        /// CollectionFormat.Multi repeats the key for each id, e.g. ["a","b"] gives
        /// bookingIds=a&amp;bookingIds=b.
        /// </summary>
        [Get("/bookings/servicesales")]
        Task<HttpResponseMessage> GetBookingServices([Query(CollectionFormat.Multi)] string[] bookingIds, CancellationToken cancellationToken = default);

        [Post("/bookings/{bookingId}/services")]
        Task<HttpResponseMessage> AddOrAmendBookingServices(string bookingId, [Body] AddOrAmendServicesRequestDto request);
        
        /// <summary>
        /// The report options go in the query string, and the caller reads the downloaded content
        /// from the response.
        /// </summary>
        [Get("/bookings/my/shortStays/reports/download")]
        Task<HttpResponseMessage> DownloadBookingsReportDocument([Query] BookingReportRequestDto reportRequest);

    }
}
