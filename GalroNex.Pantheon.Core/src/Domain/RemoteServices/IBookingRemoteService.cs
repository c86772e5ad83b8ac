/*
 * Declares the remote calls for bookings: summaries, short-stay lists, a long-term booking check,
 * details, calendar events, invites, cancellation and add-on services. Each result comes wrapped
 * in ResponseData, with or without a payload. Most calls accept an optional cancellation token,
 * but the calendar-event, invite-making, cancellation-confirmation and both service-availability
 * and service-adding calls take none.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Booking;
using GalroNex.Pantheon.Core.Common.Data;
using GalroNex.Pantheon.Core.Domain.Models.Booking;
using GalroNex.Pantheon.Core.Domain.Models.Common;
using GalroNex.Pantheon.Models.Models.Booking;
using GalroNex.Pantheon.Models.Models.TemporaryReservation;
using Plugin.Calendars.Abstractions;

namespace GalroNex.Pantheon.Core.Domain.RemoteServices
{
    public interface IBookingRemoteService
    {
        Task<ResponseData<IList<BookingSummary>>> GetBookingSummary(BookingSummaryRequest request, CancellationToken cancellationToken = default);

        Task<ResponseData<IList<Booking>>> GetUpcomingShortStayBookings(BookingSearchRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Unlike the upcoming and past variants, which take the same BookingSearchRequest, this
        /// one returns a PagedList rather than an IList.
        /// </summary>
        Task<ResponseData<PagedList<Booking>>> GetPagedShortStayBookings(BookingSearchRequest request, CancellationToken cancellationToken = default);
        Task<ResponseData<IList<Booking>>> GetPastShortStayBookings(BookingSearchRequest request, CancellationToken cancellationToken = default);

        Task<ResponseData<bool>> HasAnyLongTermBookings(int centreNumber, CancellationToken cancellationToken = default);

        Task<ResponseData<CalendarEvent>> GetCalendarEvent(string bookingId);

        Task<ResponseData<Booking>> GetBookingDetails(string bookingId, CancellationToken cancellationToken = default);

        Task<ResponseData<MeetingInvite>> GetBookingInvites(string bookingId, CancellationToken cancellationToken = default);

        Task<ResponseData> MakeBookingInvites(string bookingId, MeetingInvite invite);

        /// <summary>
        /// This call returns a CancellationEnquiry, while ConfirmCancelBooking is keyed by a
        /// cancellation enquiry id rather than by a booking id.
        /// </summary>
        Task<ResponseData<CancellationEnquiry>> RequestBookingCancellation(BookingCancellationDto bookingCancellation, CancellationToken cancellationToken = default);

        Task<ResponseData<CancellationEnquiry>> ConfirmCancelBooking(string cancellationEnquiryId);

        Task<ResponseData<GalroNex.Pantheon.Models.Models.Booking.BookingServices>> GetBookingAvailableServices(string bookingId);

        Task<ResponseData> AddBookingServices(string bookingId, AddOrAmendServicesRequest request);

        /// <summary>
        /// Takes an array of booking ids, so the services for several bookings come back in one
        /// call as a single flat sequence.
        /// </summary>
        Task<ResponseData<IEnumerable<ServiceReservation>>> GetBookingServices(string[] bookingIds, CancellationToken cancellationToken = default);
    }
}
