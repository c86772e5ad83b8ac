/*
 * Gives callers a temporary reservation API where each call runs through the base class's
 * ExecuteAsync and returns a ResponseData. Domain requests are turned into DTOs by extension
 * mappers before the call. Results come back either through a MapperFunctions converter or, for
 * the next time slot and the added slots, through MapResponse. The only field is the injected API
 * client, so calls share no other state here.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Api.PantheonApi.Dto.TemporaryReservation;
using GalroNex.Pantheon.Api.PantheonApi.Services;
using GalroNex.Pantheon.Core.Abstractions.Base;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Managers;
using GalroNex.Pantheon.Core.Domain.Mappers;
using GalroNex.Pantheon.Models.Models.Booking.Recurrence;
using GalroNex.Pantheon.Models.Models.Centres;
using GalroNex.Pantheon.Models.Models.TemporaryReservation;

namespace GalroNex.Pantheon.Core.Domain.RemoteServices
{
    public sealed class TemporaryReservationRemoteService : DataManagerBase, ITemporaryReservationRemoteService
    {
        private readonly ITemporaryReservationApi _temporaryReservationApi;

        /// <summary>
        /// The execution policy and exception handler go to the base class, and ExecuteAsync uses
        /// them for every call.
        /// </summary>
        public TemporaryReservationRemoteService(IExecutionPolicy executionPolicy, IExceptionHandler exceptionHandler, 
	        ITemporaryReservationApi temporaryReservationApi)
            : base(executionPolicy, exceptionHandler) =>
            _temporaryReservationApi = temporaryReservationApi;

        public async Task<ResponseData<Models.Models.TemporaryReservation.TemporaryReservation>> MakeReservation(
            MakeTemporaryReservationRequest request, CancellationToken cancellationToken = default)
        {
	        // The caller's request object is changed here. When an inventory id is present, the
	        // price reference token is cleared before the DTO is built, so the outgoing DTO never
	        // carries both.
	        if (request.InventoryId.HasValue)
	        {
		        request.SpacePriceRefToken = null;
	        }

            return await ExecuteAsync(() =>
                    _temporaryReservationApi.MakeReservation(request.ToMakeTemporaryReservationRequestDto(),
                        cancellationToken),
                MapperFunctions.ToTemporaryReservation);
        }

        /// <summary>
        /// Unlike the other calls, this one takes no cancellation token and passes none to the API.
        /// </summary>
        public Task<ResponseData<Models.Models.TemporaryReservation.TemporaryReservation>> ConfirmReservation(
            string temporaryReservationId, ConfirmTemporaryReservationRequest request) =>
            ExecuteAsync(() =>
                    _temporaryReservationApi.ConfirmReservation(temporaryReservationId,
                        request.ToConfirmTemporaryReservationRequestDto()),
                MapperFunctions.ToTemporaryReservation);

        public Task<ResponseData<Models.Models.TemporaryReservation.TemporaryReservation>> RepriceReservation(
            string temporaryReservationId, CancellationToken cancellationToken = default) =>
            ExecuteAsync(() =>
                    _temporaryReservationApi.RepriceReservation(temporaryReservationId, cancellationToken),
                MapperFunctions.ToTemporaryReservation);

        public async Task<ResponseData<DateTime?>> GetNextTimeSlot(string centerNumber, DateTime fromDate)
        {
            // No mapper is supplied, so the call relies on ExecuteAsync's overload that takes only
            // the API call.
            var result =
                await ExecuteAsync<DateTime?>(() => _temporaryReservationApi.GetNextTimeSlot(centerNumber, fromDate));

            // The result goes to MapResponse together with its own Data as the payload.
            return MapResponse(result, result.Data);
        }

        public Task<ResponseData<TimeSlot>> GetAvailability(string temporaryReservationId,
            AvailabilityCheckRequest availabilityCheckRequest) =>
            ExecuteAsync(() =>
                    _temporaryReservationApi.CheckAvailability(temporaryReservationId,
                        availabilityCheckRequest.ToAvailabilityCheckDto()),
                MapperFunctions.ToTimeSlot);

        public async Task<ResponseData<List<TimeSlot>>> AddReservationSlots(string temporaryReservationId,
            BookingRecurrenceTypeItem bookingRecurrenceTypeItem, CancellationToken cancellationToken = default)
        {
            var result = await ExecuteAsync<List<SlotDto>>(() =>
                _temporaryReservationApi.AddReservationSlots(temporaryReservationId,
                    bookingRecurrenceTypeItem.ToCreateSlotDto(), cancellationToken));

            // The null-conditional means a response without data yields a null list, not an empty
            // one. Each SlotDto is converted with ToTimeSlot in the order the API returned them.
            return MapResponse(result,
                result.Data?.Select(i => i.ToTimeSlot()).ToList());
        }

        public Task<ResponseData<string>> ReleaseSlot(string temporaryReservationId, string slotId) =>
            ExecuteAsync<string, string>(() => _temporaryReservationApi.ReleaseSlot(temporaryReservationId, slotId), null);

        public Task<ResponseData> DeleteReservation(string temporaryReservationId, CancellationToken cancellationToken = default) =>
            ExecuteAsync(() => _temporaryReservationApi.DeleteReservation(temporaryReservationId, cancellationToken));
    }
}
