/*
 * Remote service contract for bookings. It covers summaries, short-stay booking lists (upcoming,
 * past and paged), a long-term booking check per centre, booking details, calendar events,
 * invites, services and a utilisation report download. Cancellation is two calls:
 * RequestBookingCancellation returns a CancellationEnquiry, and ConfirmCancelBooking takes a
 * cancellation enquiry id.
 */
using GalroNex.Pantheon.Api.PantheonApi.Dto.Booking;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Models.Models.Booking;
using GalroNex.Pantheon.Models.Models.Common;
using GalroNex.Pantheon.Models.Models.Files;
using GalroNex.Pantheon.Models.Models.TemporaryReservation;
using Plugin.Calendars.Abstractions;
using Refit;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices
{
    public interface IBookingRemoteService
    {
        Task<ResponseData<IEnumerable<BookingSummary>>> GetBookingSummary(BookingSummaryRequest request,
            CancellationToken cancellationToken = default);

        Task<ResponseData<IList<BookingModel>>> GetUpcomingShortStayBookings(BookingSearchRequest request, CancellationToken cancellationToken = default);

        /// <summary>
        /// Takes the same request type as the upcoming and past calls, but wraps the result in a
        /// PagedList instead of an IList.
        /// </summary>
        Task<ResponseData<PagedList<BookingModel>>> GetPagedShortStayBookings(BookingSearchRequest request, CancellationToken cancellationToken = default);

        Task<ResponseData<IList<BookingModel>>> GetPastShortStayBookings(BookingSearchRequest request, CancellationToken cancellationToken = default);

        Task<ResponseData<bool>> HasAnyLongTermBookings(int centreNumber, CancellationToken cancellationToken = default);

        Task<ResponseData<CalendarEvent>> GetCalendarEvent(string bookingId);

        Task<ResponseData<BookingModel>> GetBookingDetails(string bookingId,
            CancellationToken cancellationToken = default);

        Task<ResponseData<MeetingInvite>> GetBookingInvites(string bookingId,
                CancellationToken cancellationToken = default);

        Task<ResponseData> MakeBookingInvites(string bookingId, MeetingInvite invite);

        Task<ResponseData<CancellationEnquiry>> RequestBookingCancellation(BookingCancellationDto bookingCancellation,
            CancellationToken cancellationToken = default);

        Task<ResponseData<CancellationEnquiry>> ConfirmCancelBooking(string cancellationEnquiryId);

        /// <summary>
        /// Reads the services that can be added to a booking, while AddBookingServices posts an
        /// add-or-amend request for the same booking id.
        /// </summary>
        Task<ResponseData<BookingServices>> GetBookingAvailableServices(string bookingId);

        Task<ResponseData> AddBookingServices(string bookingId, AddOrAmendServicesRequest request);

        /// <summary>
        /// Takes an array of booking ids and returns their service reservations in one response.
        /// </summary>
        Task<ResponseData<IEnumerable<ServiceReservation>>> GetBookingServices(string[] bookingIds, CancellationToken cancellationToken = default);
        
        /// <summary>
        /// Refit's Query attribute marks the request object to be sent as query string parameters
        /// when it is used on a Refit method.
        /// </summary>
        Task<ResponseData<FileData>> DownloadBookingsUtilisationReportDocument([Query] BookingReportRequest reportRequest);

    }
}
