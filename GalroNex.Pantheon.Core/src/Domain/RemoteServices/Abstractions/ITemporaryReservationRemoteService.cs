/*
 * Declares the calls for a temporary reservation. MakeReservation builds one from a request. The
 * other calls name it by its temporaryReservationId string to reprice it, add recurring slots,
 * check slot availability, release a slot, confirm it or delete it. GetNextTimeSlot stands apart
 * and takes a centre number as a string and a start date.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Common.Data;
using GalroNex.Pantheon.Core.ViewModels.Search.Booking.Recurrence;
using GalroNex.Pantheon.Models.Models.Centres;
using GalroNex.Pantheon.Models.Models.TemporaryReservation;

namespace GalroNex.Pantheon.Core.Domain.RemoteServices.Abstractions
{
    public interface ITemporaryReservationRemoteService
    {
        Task<ResponseData<TemporaryReservation>> MakeReservation(
            MakeTemporaryReservationRequest request,
            CancellationToken cancellationToken = default);

        Task<ResponseData<TemporaryReservation>> ConfirmReservation(
            string temporaryReservationId,
            ConfirmTemporaryReservationRequest request);

        Task<ResponseData<TemporaryReservation>> RepriceReservation(
            string temporaryReservationId,
            CancellationToken cancellationToken = default);

        /// <summary>
        /// The DateTime? result lets the payload be null instead of a date.
        /// </summary>
        Task<ResponseData<DateTime?>> GetNextTimeSlot(string centerNumber, DateTime fromDate);

        /// <summary>
        /// Takes a BookingRecurrenceTypeItem from the recurrence view models and returns the
        /// resulting slots as a List of TimeSlot.
        /// </summary>
        Task<ResponseData<List<TimeSlot>>> AddReservationSlots(
            string temporaryReservationId,
            BookingRecurrenceTypeItem bookingRecurrenceTypeItem,
            CancellationToken cancellationToken = default);

        Task<ResponseData<TimeSlot>> GetAvailability(
            string temporaryReservationId,
            AvailabilityCheckRequest availabilityCheckRequest);

        /// <summary>
        /// Returns a string payload rather than a TimeSlot.
        /// </summary>
        Task<ResponseData<string>> ReleaseSlot(string temporaryReservationId, string slotId);

        Task<ResponseData> DeleteReservation(
            string temporaryReservationId,
            CancellationToken cancellationToken = default);
    }
}
