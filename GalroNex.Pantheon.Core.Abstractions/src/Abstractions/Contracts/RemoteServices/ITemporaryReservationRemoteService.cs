/*
 * Declares the remote calls for a temporary reservation, which MakeReservation creates. Apart from
 * GetNextTimeSlot, the other calls take a temporaryReservationId string to confirm, reprice, add
 * slots from a recurrence item, check availability, release a slot or delete the reservation.
 */
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Models.Models.Booking.Recurrence;
using GalroNex.Pantheon.Models.Models.Centres;
using GalroNex.Pantheon.Models.Models.TemporaryReservation;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices
{
    public interface ITemporaryReservationRemoteService
    {
        Task<ResponseData<TemporaryReservation>> MakeReservation(MakeTemporaryReservationRequest request, CancellationToken cancellationToken = default);

        Task<ResponseData<TemporaryReservation>> ConfirmReservation(string temporaryReservationId, ConfirmTemporaryReservationRequest request);

        Task<ResponseData<TemporaryReservation>> RepriceReservation(string temporaryReservationId, CancellationToken cancellationToken = default);

        /// <summary>
        /// Takes the centre number as a string, unlike the int centre numbers elsewhere, and
        /// returns DateTime?, so callers must handle a null value.
        /// </summary>
        Task<ResponseData<DateTime?>> GetNextTimeSlot(string centerNumber, DateTime fromDate);

        Task<ResponseData<List<TimeSlot>>> AddReservationSlots(string temporaryReservationId, BookingRecurrenceTypeItem bookingRecurrenceTypeItem, CancellationToken cancellationToken = default);

        Task<ResponseData<TimeSlot>> GetAvailability(string temporaryReservationId, AvailabilityCheckRequest availabilityCheckRequest);

        /// <summary>
        /// Returns a string in its response data, not the updated reservation.
        /// </summary>
        Task<ResponseData<string>> ReleaseSlot(string temporaryReservationId, string slotId);

        Task<ResponseData> DeleteReservation(string temporaryReservationId, CancellationToken cancellationToken = default);
    }
}
