/*
 * Partial view-model code that opens the editors for one time slot of the reservation under
 * review: its start and end times, its meeting room, its services, its time slot and its rooms.
 * Most handlers first store the slot in SelectedTimeSlotForNavigate and then either open a picker
 * or call c. A picker's confirmation command writes the chosen values back onto the slot and then
 * calls d with it. The meeting-room and rooms handlers first await a server call between
 * ShowLoader and HideLoader, and OpenServices clears cached services before it opens the
 * add-service page.
 */
#region using

using GalroNex.Pantheon.Api.Models;
using GalroNex.Pantheon.Core.Common.Data;
using GalroNex.Pantheon.Core.Common.Extensions;
using GalroNex.Pantheon.Core.Common.Pickers;
using GalroNex.Pantheon.Core.Common.Services;
using GalroNex.Pantheon.Core.Common.Services.Device;
using GalroNex.Pantheon.Core.Common.Services.Theme.Colors;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Common.ViewModels;
using GalroNex.Pantheon.Core.Common.ViewModels.Picker;
using GalroNex.Pantheon.Core.Common.Views.Templates;
using GalroNex.Pantheon.Core.DataStore.TemporaryReservation;
using GalroNex.Pantheon.Core.Domain.Api.Mappers;
using GalroNex.Pantheon.Core.Domain.Enums;
using GalroNex.Pantheon.Core.Domain.Extensions;
using GalroNex.Pantheon.Core.Domain.Models.Booking;
using GalroNex.Pantheon.Core.Domain.Models.Centres;
using GalroNex.Pantheon.Core.Domain.Services.Analytics;
using GalroNex.Pantheon.Core.Domain.Services.Authentication;
using GalroNex.Pantheon.Core.Domain.Services.Booking;
using GalroNex.Pantheon.Core.Domain.Services.Center;
using GalroNex.Pantheon.Core.Domain.Services.Networking;
using GalroNex.Pantheon.Core.Domain.Services.TemporaryReservation;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.Popups;
using GalroNex.Pantheon.Core.Resources.Languages;
using GalroNex.Pantheon.Core.ViewModels;
using GalroNex.Pantheon.Core.ViewModels.Search;
using GalroNex.Pantheon.Core.ViewModels.Search.Booking.Helpers;
using GalroNex.Pantheon.Core.ViewModels.Tours;
using GalroNex.Pantheon.Core.Views;
using GalroNex.Pantheon.Diagnostics;
using GalroNex.Pantheon.Models.Models.Account;
using GalroNex.Pantheon.Models.Models.Booking;
using GalroNex.Pantheon.Models.Models.TemporaryReservation;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Essentials;
using Xamarin.Forms;
using GalroNex.Pantheon.Core.Extensions;
using GalroNex.Pantheon.Core.ViewModels.Services;
using GalroNex.Pantheon.Core.ViewModels.General;
using GalroNex.Pantheon.Core.Services.Dialog;
using GalroNex.Pantheon.Models.Models.Centres;

#endregion

namespace GalroNex.Pantheon.Core.Search
{
    public partial class ReviewBookingPageViewModel : BaseViewModel
    {
        /// <summary>
        /// Requires end.StartTime and end.EndTime to have values, because reading Nullable.Value on
        /// a null throws before any navigation happens.
        /// </summary>
        private async Task SelectStartAndEndDateTime(TimeSlot end)
        {
            // The confirmation callback writes the new times through this field when it runs,
            // while d always receives end. Reassigning the field before the user confirms would
            // split the two.
            SelectedTimeSlotForNavigate = end;

            // Builds a single-date picker preloaded with the slot's current window. Its earliest
            // allowed moment is the local time when these parameters are built.
            var selectDateTimeParam = new StarAndEndDateTimePickerParameters()
            {
                DataSelectionConfirmed = new CustomAsyncCommand<StarAndEndDateTimePickerResult>(async ae =>
                {
                    SelectedTimeSlotForNavigate.EndTime = ae.EndDateTime;
                    SelectedTimeSlotForNavigate.StartTime = ae.StarDateTime;

                    // The change notice is queued on the main thread and not awaited, so d may
                    // start before bindings refresh HasLocation.
                    DeviceExtensions.InvokeOnMainThreadAndForget(() => OnPropertyChanged(nameof(HasLocation)));

                    await d(end);
                }),
                IsMultiDate = false,
                StarDateTime = SelectedTimeSlotForNavigate.StartTime.Value,
                EndDateTime = SelectedTimeSlotForNavigate.EndTime.Value,
                MinDateTime = DateTime.Now
            };

            // The picker reads its title and its configuration back out of these keys.
            var selectDateTimeNavigationParams = new NavigationParameters()
            {
                [PickersConstants.ParameterTitle] = Translator[StringConstants.WhenButton].ToUpper(),
                [PickersConstants.SingleSelectionParam] = selectDateTimeParam
            };

            await NavigationService.NavigateAsync<StartAndEndDateTimePickerViewModel>(selectDateTimeNavigationParams);
        }

        /// <summary>
        /// Reservation.MeetingRoomTypeId and the slot's start and end must all have values, or
        /// building the request throws.
        /// </summary>
        private async Task OpenMeetingRoomPicker(TimeSlot end)
        {
            var availabilityReq = new InventoryAvailabilityRequest()
            {
                InventoryTypeId = Reservation.MeetingRoomTypeId.Value,
                RoomConfigurationId = Reservation.RoomConfigurationId,
                NumberOfPeople = end.NumberOfPeople,
                From = end.StartTime.Value,
                To = end.EndTime.Value,
                SlotId = end.Id,
                TemporaryReservationId = TemporaryReservation.Id
            };

            // Stored before the request so the field already points at this slot while the picker
            // is open.
            SelectedTimeSlotForNavigate = end;

            ShowLoader();

            var meetingRoomsInfoResDta = await ProcessRequest(
                 async () => await _meetingRoomService.CheckInventoryAvailabilityBreakdown(Reservation.Centre.CentreNumber, availabilityReq),
                 silentRequest: true);

            HideLoader();

            // On a failed request no picker opens, and the method simply returns after hiding the
            // loader.
            if (meetingRoomsInfoResDta.IsSuccessful)
            {
                // Server entries with id 0 are dropped so that the only id 0 in the list is the
                // synthetic any-room entry. The title selector and the confirm handler both treat
                // that id as meaning no specific room.
                var meetingRoomsInfo = meetingRoomsInfoResDta.Data.Where(t => t.InventoryId != 0).ToList();

                var items = new List<AvailableInventoryInfo>() {
                    new AvailableInventoryInfo(){ InventoryName = Translator[StringConstants.AnyAvailableRoom], InventoryId = 0}
                };
                
                items.AddRange(meetingRoomsInfo);

                // When the slot holds an inventory id absent from the returned rooms, this finds
                // nothing. The list always contains the any-room entry, so the fallback below
                // selects that entry.
                var selectedItem = items.FirstOrDefault(t => t.InventoryId == end.InventoryId);

                if (selectedItem == null)            
                {
                    selectedItem = items.FirstOrDefault();
                }

                // For id 0 the title is the bare name. For any other room it is the name followed
                // by the translated people text in parentheses, with Capacity substituted for the
                // Number placeholder, so a capacity of 8 fills that placeholder with "8". The
                // selection check compares by reference against selectedItem.
                var meetingRoomPickerParam = new PickerParameters()
                {
                    ItemsSourceFactory = () => Task.FromResult(new ResponseData<IEnumerable>(items, 200)),
                    TitleSelector = ri => ((AvailableInventoryInfo)ri).InventoryId == 0
                        ? ((AvailableInventoryInfo)ri).InventoryName
                        : $"{((AvailableInventoryInfo)ri).InventoryName} ({ Translator[StringConstants.NumberParamPeople].Interpolate(new Dictionary<string, string>(){{StringConstants.Number, ((AvailableInventoryInfo)ri).Capacity.ToString() }})})",
                    CheckIsSelectedFunc = ri => ri is AvailableInventoryInfo item && item == selectedItem,
                    DataSelectionConfirmed = new CustomAsyncCommand<AvailableInventoryInfo>(async ri =>
                    {
                        // Only a concrete room overwrites the room type name, capacity and
                        // configuration type. Choosing any room resets the id and leaves those
                        // fields as they were.
                        if (ri.InventoryId != 0)
                        {
                            end.InventoryId = ri.InventoryId;
                            end.RoomTypeName = ReservationPlaceAndTypeHelper.GetRoomTypeName(ri.RoomTypeId, ri.ProductVariantId, Reservation.RoomConfigurationId, Reservation.Workspace.Capacity, Translator);
                            end.SelectedRoomCapacity = ri.Capacity;
                            end.InventoryConfigurationTypeId = ri.InventoryConfigurationTypeId;
                        }
                        else
                        {
                            end.InventoryId = 0;
                        }

                        // Runs in both branches, so choosing any room stores the translated
                        // any-room label as the room name.
                        end.RoomName = ri.InventoryName;

                        await d(end);

                    })
                };

                // Tablet mode is forced off, and a separate header title is supplied alongside the
                // page title.
                var meetingRoomPickerNavigationParams = new NavigationParameters()
                {
                    { PickersConstants.ParameterTitle, Translator[StringConstants.SelectRoomType].ToUpper() },
                    { PickersConstants.SingleSelectionParam, meetingRoomPickerParam },
                    { PickersConstants.IsTabletModeParam, false },
                    { PickersConstants.PickerHeaderTitle, Translator[StringConstants.Request].ToUpper() }
                };

                await NavigationService.NavigateAsync<SingleSelectionPickerViewModel>(meetingRoomPickerNavigationParams);
            }
        }

        /// <summary>
        /// Does not set SelectedTimeSlotForNavigate, unlike the other handlers. The slot's own
        /// service models and a Booking built from its window go to the add-service page.
        /// </summary>
        private async Task OpenServices(TimeSlot end)
        {
            // The returned task is discarded, so the clearing may still be running when the page
            // opens.
            _ = ClearAvailableServicesIfChangedSearchParams();
            var booking = new Booking
            {
                Capacity = Reservation.Workspace.Capacity,
                NumberOfOccupants = Reservation.NumberOfPeople,
                StartDate = end.StartTime.Value,
                EndDate = end.EndTime.Value
            };

            // The booking counts as multi-date when the reservation holds more than one slot, e.g.
            // two slots give true and one slot gives false.
            var isMultiDateBooking = Slots.Count()>1;
            
            var addServicePageNavigationParams = new NavigationParameters
            {
                [NavigationParameterConstants.AvailableServices] = end.AllAvailableServiceModels,
                [NavigationParameterConstants.Booking] = booking,
                [NavigationParameterConstants.FromReview] = FromReview,
                [NavigationParameterConstants.IsMultiDateBooking] = isMultiDateBooking,
            };

            // The telemetry event is recorded before navigation starts.
            AnalyticsService.ServiceBookingJourneyTelemetry(AnalyticsManagerConstants.ServiceBookingStart);
            await NavigationService.NavigateAsync<AddServicePageViewModel>(addServicePageNavigationParams);
        }

        /// <summary>
        /// Only records the slot and hands it to c.
        /// </summary>
        private async Task OpenTimeSlot(TimeSlot end)
        {
            SelectedTimeSlotForNavigate = end;

            await c(end);
        }

        /// <summary>
        /// Sends the slot's window and the current temporary reservation to SetTimeSlot for this
        /// slot id, then calls c. The response is not inspected, so c runs whether or not the
        /// request succeeded.
        /// </summary>
        private async Task OpenRooms(TimeSlot end)
        {
            SelectedTimeSlotForNavigate = end;

            var availabilityReq = new AvailabilityCheckRequest()
            {
                WhenFrom = end.StartTime.Value,
                WhenTo = end.EndTime.Value,
                TemporaryReservation = TemporaryReservation
            };

            ShowLoader();

            var responseData = await ProcessRequest(async () => await _temporaryReservationService.SetTimeSlot(end.Id, availabilityReq));

            HideLoader();

            await c(end);
        }
    }
}
