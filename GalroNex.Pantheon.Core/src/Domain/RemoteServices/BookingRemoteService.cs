using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Booking;
using GalroNex.Pantheon.Api.PantheonApi.Dto.TemporaryReservation;
using GalroNex.Pantheon.Api.PantheonApi.Services;
using GalroNex.Pantheon.Core.Abstractions.Base;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Managers;
using GalroNex.Pantheon.Core.Domain.Mappers;
using GalroNex.Pantheon.Models.Models.Booking;
using GalroNex.Pantheon.Models.Models.Common;
using GalroNex.Pantheon.Models.Models.Files;
using GalroNex.Pantheon.Models.Models.TemporaryReservation;
using Plugin.Calendars.Abstractions;

namespace GalroNex.Pantheon.Core.Domain.RemoteServices
{
    /// <summary>
    /// Wraps IBookingApi: each call runs through the base ExecuteAsync and is mapped to the app's
    /// booking models; the two file downloads read the raw body.
    /// </summary>
    public sealed class BookingRemoteService : DataManagerBase, IBookingRemoteService
    {
        private readonly IBookingApi _bookingApi;

        public BookingRemoteService(IBookingApi bookingApi, IExecutionPolicy executionPolicy, IExceptionHandler exceptionHandler)
            : base(executionPolicy, exceptionHandler)
        {
            _bookingApi = bookingApi;
        }

        public Task<ResponseData<IEnumerable<BookingSummary>>> GetBookingSummary(BookingSummaryRequest request, CancellationToken cancellationToken = default)
            => ExecuteAsync(() => _bookingApi.GetBookingSummary(request.ToBookingSummaryRequestDto(), cancellationToken), MapperFunctions.ToBookingSummaryList);

        public Task<ResponseData<IList<BookingModel>>> GetUpcomingShortStayBookings(BookingSearchRequest request, CancellationToken cancellationToken = default)
            => ExecuteAsync(() => _bookingApi.GetUpcomingShortStayBookings(request.ToBookingsRequestDto(), cancellationToken), MapperFunctions.ToBookingList);

        public Task<ResponseData<PagedList<BookingModel>>> GetPagedShortStayBookings(BookingSearchRequest request, CancellationToken cancellationToken = default)
            => ExecuteAsync(() => _bookingApi.GetShortStayBookings(request.ToBookingsRequestDto(), cancellationToken), MapperFunctions.ToBookingPagedList);

        public Task<ResponseData<IList<BookingModel>>> GetPastShortStayBookings(BookingSearchRequest request, CancellationToken cancellationToken = default)
            => ExecuteAsync(() => _bookingApi.GetPastShortStayBookings(request.ToBookingsRequestDto(), cancellationToken), MapperFunctions.ToBookingList);

        public Task<ResponseData<bool>> HasAnyLongTermBookings(int centreNumber, CancellationToken cancellationToken = default)
            => ExecuteAsync<bool>(() => _bookingApi.HasAnyLongTermBookings(centreNumber, cancellationToken));

        /// <summary>
        /// The server sends the booking as an iCalendar file; its first event becomes the device
        /// calendar entry.
        /// </summary>
        public async Task<ResponseData<CalendarEvent>> GetCalendarEvent(string bookingId)
        {
            var response = await ExecuteAsync<string>(() => _bookingApi.GetCalendarEvent(bookingId)).ConfigureAwait(false);

            if (!response.IsSuccessful)
            {
                return MapResponse<string, CalendarEvent>(response, null);
            }

            var calendar = Ical.Net.Calendar.Load(response.Data ?? string.Empty);
            return MapResponse(response, calendar?.Events.FirstOrDefault().ToPluginCalendarEvent());
        }

        public Task<ResponseData<BookingModel>> GetBookingDetails(string bookingId, CancellationToken cancellationToken = default)
            => ExecuteAsync(() => _bookingApi.GetBookingDetails(bookingId, cancellationToken), MapperFunctions.ToBooking);

        public Task<ResponseData<MeetingInvite>> GetBookingInvites(string bookingId, CancellationToken cancellationToken = default)
            => ExecuteAsync(() => _bookingApi.GetBookingInvites(bookingId, cancellationToken), MapperFunctions.ToMeetingInvite);

        public Task<ResponseData> MakeBookingInvites(string bookingId, MeetingInvite invite)
            => ExecuteAsync(() => _bookingApi.MakeBookingInvites(bookingId, invite.ToMeetingInviteDto()));

        public Task<ResponseData<CancellationEnquiry>> RequestBookingCancellation(BookingCancellationDto bookingCancellation, CancellationToken cancellationToken = default)
            => ExecuteAsync<CancellationEnquiryDto, CancellationEnquiry>(() => _bookingApi.RequestBookingCancellation(bookingCancellation, cancellationToken), BookingMapper.ToCancellationEnquiry);

        public Task<ResponseData<CancellationEnquiry>> ConfirmCancelBooking(string cancellationEnquiryId)
            => ExecuteAsync<CancellationEnquiryDto, CancellationEnquiry>(() => _bookingApi.ConfirmCancelBooking(cancellationEnquiryId), BookingMapper.ToCancellationEnquiry);

        public Task<ResponseData<BookingServices>> GetBookingAvailableServices(string bookingId)
            => ExecuteAsync(() => _bookingApi.GetBookingServices(bookingId), MapperFunctions.ToBookingServices);

        public Task<ResponseData> AddBookingServices(string bookingId, AddOrAmendServicesRequest request)
            => ExecuteAsync(() => _bookingApi.AddOrAmendBookingServices(bookingId, request.ToAddOrAmendServicesRequestDto()));

        public Task<ResponseData<IEnumerable<ServiceReservation>>> GetBookingServices(string[] bookingIds, CancellationToken cancellationToken = default)
            => ExecuteAsync<IEnumerable<ServiceReservationDto>, IEnumerable<ServiceReservation>>(
                () => _bookingApi.GetBookingServices(bookingIds, cancellationToken),
                dtos => dtos.Select(ServiceMapper.ToServiceReservation).ToList());

        /// <summary>
        /// The report comes back as a file; its bytes and content headers fill the FileData.
        /// </summary>
        public async Task<ResponseData<FileData>> DownloadBookingsUtilisationReportDocument(BookingReportRequest reportRequest)
        {
            ResponseData<FileData> responseData;

            try
            {
                var response = await ExecutionPolicy.GetPolicies()
                    .ExecuteAsync(() => _bookingApi.DownloadBookingsReportDocument(reportRequest.ToBookingReportRequestDto()))
                    .ConfigureAwait(false);

                if (response.IsSuccessStatusCode)
                {
                    using var content = response.Content;

                    responseData = new ResponseData<FileData>
                    {
                        Data = new FileData
                        {
                            Content = await content.ReadAsByteArrayAsync().ConfigureAwait(false),
                            ContentLength = content.Headers.ContentLength,
                            ContentType = content.Headers.ContentType?.MediaType,
                            FileName = content.Headers.ContentDisposition?.FileNameStar ?? content.Headers.ContentDisposition?.FileName
                        },
                        StatusCode = (int)response.StatusCode
                    };
                }
                else
                {
                    responseData = new ResponseData<FileData>((int)response.StatusCode, response.ReasonPhrase);
                }
            }
            catch (Exception ex)
            {
                responseData = new ResponseData<FileData>(0, ex.Message);
            }

            if (!responseData.IsSuccessful)
                ExceptionHandler?.HandleError(responseData.Message);

            return responseData;
        }
    }
}
