/*
 * Supplies the callbacks that the booking page's pickers use for room types, training room
 * layouts, meeting rooms, times and head count. Loaders wrap lists the view model already holds as
 * responses with status 200. Display callbacks turn items into translated text, and selection
 * predicates compare each item with the current choice. Selection handlers store the choice and
 * refresh dependent state: available inventories when a centre is loaded and the room picker is
 * visible, then the price, discounts and the availability command. Time predicates test
 * availability slots against StartTime and EndTime.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.ViewModels;
using GalroNex.Pantheon.Core.Common.ViewModels.Picker.StartAndEndDateTimePicker;
using GalroNex.Pantheon.Core.Extensions;
using GalroNex.Pantheon.Core.Extensions.Extensions;
using GalroNex.Pantheon.Core.Managers.ProductCatalog;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.Services;
using GalroNex.Pantheon.Models.Models.Benefits;
using GalroNex.Pantheon.Models.Models.Booking;
using GalroNex.Pantheon.Models.Models.Centres;
using GalroNex.Pantheon.Models.Models.Common;
using GalroNex.Pantheon.Models.Models.Enums;
using GalroNex.Pantheon.Models.Models.FreeVisits;
using GalroNex.Pantheon.Models.Models.Home;
using GalroNex.Pantheon.Models.Models.Offices;
using GalroNex.Pantheon.Models.Models.ProductCatalog;
using GalroNex.Pantheon.Models.Models.Search;
using GalroNex.Pantheon.Models.Models.Workspace;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Core.ViewModels.Search
{
    public sealed partial class MakeBookingPageViewModel : BaseViewModel, IDeepLinkAware, IResumable
    {
        #region Methods

        /// <summary>
        /// Matches an availability entry to the one held in exi by inventory id alone.
        /// </summary>
        private bool IsInventoryIdEqual(InventoryAvailability x)
        {
            return x.InventoryId == exi.InventoryId;
        }


        /// <summary>
        /// Makes the same comparison as IsInventoryIdEqual, also against exi.
        /// </summary>
        private bool PredicateSelectedInventoryWithBookingCandidate(InventoryAvailability x)
        {
            return x.InventoryId == exi.InventoryId;
        }

        /// <summary>
        /// Returns exv directly, with no remote call, so the picker treats it as an already
        /// successful response.
        /// </summary>
        private Task<ResponseData<IEnumerable>> LoadRooms()
        {
            return Task.FromResult(new ResponseData<IEnumerable>(exv, 200));
        }

        /// <summary>
        /// Each room item is a dictionary keyed by RoomType, and the first key's numeric enum value
        /// is the translation key: a key whose value is 3 looks up the text stored under "3".
        /// </summary>
        private string OnDisplayRoom(object x)
        {
            var target = (Dictionary<RoomType, string>)x;
            // An empty dictionary yields the enum's default, so the lookup key becomes "0".
            var textId = (int)target.Keys.FirstOrDefault();

            var result = Translator[$"{textId}"];

            return result;
        }

        private string OnDisplayDefaultRoom(object x)
        {
            var target = (Dictionary<RoomType, string>)x;
            // Falls back to the meeting-room selection string when there are no values or the
            // first value is null. Either text is then used as a translation key, not shown as is.
            var defaultText = target.Values.FirstOrDefault() ?? Strings.PickerMeetingRoomSelection;

            var result = Translator[defaultText];

            return result;
        }

        private bool IsRoomSelected(object x)
        {
            // Any object that is not such a dictionary counts as not selected.
            return x is Dictionary<RoomType, string> collection && collection.Keys.FirstOrDefault() == exc;
        }

        private async Task OnRoomSelected(Dictionary<RoomType, string> x)
        {
            // An empty dictionary stores the default RoomType.
            exc = x.Keys.FirstOrDefault();

            //set predefined table value for training room by default
            if (exc == RoomType.TrainingRoom)
            {
                exd = TrainingRoomConfigurationType.TablesOnly;
                OnPropertyChanged(nameof(IsShowTrainingOptions));
            }

            // Units, training configuration and header position are rebuilt for the new room type
            // before inventories, the command state and the price are refreshed.
            LoadUnits();
            LoadTrainingConfig();
            CalculateHeaderPosition();

            // Without a loaded centre or a visible room picker, ext keeps its previous list.
            if (_centre != null && IsRoomPickerVisible)
            {
                ext = await GetAvailableInventories(CancellationToken.None);
            }

            CheckAvailabilityCommand.RaiseCanExecuteChanged();

            await GetRoomPrice();

            OnPropertyChanged(nameof(IsRoomOrInventoriesAvailable));
            ShowProductsAndServicesHintIfNeeded();
        }

        private Task<ResponseData<IEnumerable>> LoadTrainingRoomConfigurations()
        {
            return Task.FromResult(new ResponseData<IEnumerable>(exw, 200));
        }

        private string OnDisplayRoomConfiguration(object x)
        {
            // Item must hold a TrainingRoomConfigurationType, or this cast throws.
            // IsRoomConfigurationSelected instead returns false for other items.
            var textId = (int)(TrainingRoomConfigurationType)((PickerImageItem)x).Item;

            var result = Translator[$"{textId}"];

            return result;
        }

        private bool IsRoomConfigurationSelected(object x)
        {
            if (((PickerImageItem)x).Item is TrainingRoomConfigurationType collection)
            {
                return collection == exd;
            }

            return false;
        }

        private void OnRoomConfigurationItemSelected(PickerImageItem x)
        {
            exd = (TrainingRoomConfigurationType)x.Item;
            OnPropertyChanged(nameof(IsShowTrainingOptions));
        }

        private Task<ResponseData<IEnumerable>> LoadMeetingRooms()
        {
            return Task.FromResult(new ResponseData<IEnumerable>(ext, 200));
        }

        private string OnDisplayMeetingRoom(object x)
        {
            var inv = (InventoryAvailability)x;
            // Id -1 marks an entry that is not a real room, and it shows only its name. Real rooms
            // add the translated capacity text, with the capacity filled in under
            // Constants.CAPACITY.
            var result = inv.InventoryId != -1
                ? string.Format(Strings.PickerDisplayStringTitleForMeetingRoom, inv.Name, Translator[Strings.DisplayRoomCapcity].Interpolate(new Dictionary<string, string> { { Constants.CAPACITY, inv.Capacity.ToString() } }))
                : inv.Name;

            return result;
        }

        private bool IsMeetingRoomSelected(object x)
        {
            // When no room is selected, only the -1 entry appears selected.
            return SelectedRoom == null ? ((InventoryAvailability)x).InventoryId == -1 : SelectedRoom.InventoryId.Equals(((InventoryAvailability)x).InventoryId);
        }

        private void OnMeetingRoomSelected(InventoryAvailability x)
        {
            // A real room caps the head count at its capacity: a room for 8 with 12 people set
            // lowers NumberOfPeople to 8, and the upper bound becomes 8.
            if (x.InventoryId != -1)
            {
                var interval = x.Capacity;
                if (interval < exe)
                {
                    NumberOfPeople = interval;
                }

                exf = interval;
            }
            else
            {
                // The -1 entry sets exf to a fixed 50 rather than to a room capacity.
                exf = 50;
            }

            SelectedRoom = x;
            IsDateTimeAvailable = true;
        }

        private async Task OnStartAndEndTimeSelectedCompleted(StarAndEndDateTimePickerResult x)
        {
            StartTime = x.StarDateTime;
            EndTime = x.EndDateTime;
            // The price is requested only after StartTime and EndTime are set, so it reflects the
            // new range.
            await GetRoomPrice();
            FilterTimes(StartTime.TimeOfDay, EndTime.TimeOfDay);
            UpdateSelectedDateTimeText();
            IsDateTimeAvailable = true;

            //if room picker is visible then calculate the available rooms and update
            if (IsRoomPickerVisible && _centre != null)
            {
                // The loader stays up while inventories are queried for the new times.
                ShowLoader(true);
                ext = await GetAvailableInventories(CancellationToken.None);
                HideLoader(false);
            }

            // Assigns a new list with the same items, so the property receives a different
            // instance after the times change.
            TimeSlotDiscounts = new List<TimeSlotDiscount>(TimeSlotDiscounts);
        }

        private async Task SetNumberOfPeople(int x)
        {
            NumberOfPeople = x;

            IsDateTimeAvailable = true;

            if (_centre != null && IsRoomPickerVisible)
            {
                ext = await GetAvailableInventories(CancellationToken.None);
            }

            // Discounts use exp when it has a value and the centre's number otherwise. Only when
            // neither exists does it fall back to free visits alone.
            if (exp.HasValue || _centre != null)
            {
                await LoadDiscountsAndFreeVisits(exp ?? _centre.CentreNumber);
            }
            else
            {
                await TryToLoadFreeVisits();
            }
        }

        private bool IsNotSelectedRoom(InventoryAvailability x)
        {
            // Reads SelectedRoom, so a room must already be selected.
            return x.InventoryId != SelectedRoom.InventoryId;
        }

        private Task<ResponseData<Centre>> LoadCentre()
        {
            // Requires exp to have a value.
            return ewu.GetCentreByCentreNumber(exp.Value, CancellationToken.None);
        }

        private bool IsInventoryAvailableForSelectedTime(InventoryAvailability x)
        {
            // An entry with null Availabilities is unavailable. An entry with no slots inside the
            // range counts as available, because All is true on an empty sequence.
            return x.Availabilities != null && x.Availabilities.Where(IsWithinSelectedTime).All(a => a.IsAvailable);
        }

        private bool IsWithinSelectedTime(AvailabilityInfo x)
        {
            // A slot counts only if it lies wholly inside the selection. A 9:00–10:00 slot against
            // 9:30–11:00 is ignored, since 9:00 is before 9:30.
            return x.From >= StartTime && x.To <= EndTime;
        }

        private bool StartsAfterSelectedStart(AvailabilityInfo x)
        {
            // One-sided test that checks only the slot start.
            return x.From >= StartTime;
        }

        private bool EndsBeforeSelectedEnd(AvailabilityInfo x)
        {
            // One-sided test that checks only the slot end.
            return x.To <= EndTime;
        }

        #endregion Methods
    }
}
