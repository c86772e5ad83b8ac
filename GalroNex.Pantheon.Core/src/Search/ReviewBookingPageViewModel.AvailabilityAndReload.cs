/*
 * Checks one time slot's availability against the temporary reservation and puts the result back
 * into Slots, and also fetches the booking-terms link and offers reload and refresh.
 * CheckSlotAvailabilityAsync builds its request from the slot, using values on dzq when the slot
 * has no configuration or product type id. It shows the loader only around the service call.
 */
using GalroNex.Pantheon.Core.Common.Data;
using GalroNex.Pantheon.Core.Common.Extensions;
using GalroNex.Pantheon.Core.ViewModels;
using GalroNex.Pantheon.Models.Models.Centres;
using GalroNex.Pantheon.Models.Models.Policies;
using GalroNex.Pantheon.Models.Models.TemporaryReservation;
using System;
using System.Threading.Tasks;

namespace GalroNex.Pantheon.Core.Search
{
#nullable disable
    public partial class ReviewBookingPageViewModel : BaseViewModel
    {
        public async Task CheckSlotAvailabilityAsync(TimeSlot timeSlot)
        {
            ShowLoader(true);
            AvailabilityCheckRequest value = new AvailabilityCheckRequest()
            {
                From = timeSlot.StartTime.Value.WithTime(timeSlot.StartTime.Value),
                To = timeSlot.EndTime.Value.WithTime(timeSlot.EndTime.Value),
                NumberOfPeople = timeSlot.NumberOfPeople,
                InventoryId = timeSlot.InventoryId,
                SlotId = timeSlot.Id,
                InventoryConfigurationTypeId = timeSlot.InventoryConfigurationTypeId ?? dzq.RoomConfigurationId,
                ProductTypeId = timeSlot.ProductTypeId ?? dzq.MeetingRoomTypeId
            };
            ResponseData<TimeSlot> response =  await dys.GetAvailability(TemporaryReservation.Id, value);

            HideLoader();
            if (response.IsSuccessful)
            {
                response.Data.IsExpanded = true;
                // Swaps the returned slot, already expanded, into the original's position, so
                // timeSlot must still be in Slots.
                Slots[Slots.IndexOf(timeSlot)] = response.Data;
                A(timeSlot);
            }
            else if (response.Status == ResponseStatus.Unavailable)
            {
                timeSlot.IsUnavailable = true;
                timeSlot.IsOutOfHours = false;
                // An unavailable slot keeps its object in the list and only gets a fresh random
                // Id.
                Slots[Slots.IndexOf(timeSlot)].Id = Guid.NewGuid().ToString();
                A(timeSlot);
            }
            // r runs on the main thread after every outcome, including failures other than
            // Unavailable.
            await DeviceExtensions.InvokeOnMainThreadAsync(r);
        }

        public async Task<string> GetBookingTermsLinkAsync()
        {
            Policy policy = await dyu.GetBookingTermsLink();

            Policy policy2 = policy;
            // Returns null when no policy comes back.
            return policy2?.href;
        }

        public async Task ReloadAsync()
        {
            await c();
        }

        public async Task RefreshAsync()
        {
            // Does exactly the same work as ReloadAsync.
            await c();
        }
    }
#nullable restore
}
