/*
 * Helpers for the booking page view model that choose time-slot discounts, set default or restored
 * start and end times, manage the room picker and build the availability request for a centre.
 * CheckAvailability is the main path: it fetches workspace availability, rebuilds the room list
 * ext with exa at its head, refreshes the discounts and their selection, then filters the rooms in
 * GetFilteredInventories. StartTime, EndTime, SelectedRoom, TimeSlotDiscounts and the fields exc,
 * exi, exf and ext are shared by these methods, so a change made in one of them, such as
 * SelectTimeSlotDiscount or SetSelectedDate, alters what later calls compute.
 */
using DryIoc.ImTools;
using GalroNex.Pantheon.Core.Common;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Extensions;
using GalroNex.Pantheon.Core.Common.ViewModels;
using GalroNex.Pantheon.Core.Extensions.Extensions;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Models.Models.Centres;
using GalroNex.Pantheon.Models.Models.Common;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace GalroNex.Pantheon.Core.ViewModels.Search
{
    public sealed partial class MakeBookingPageViewModel : BaseViewModel, IDeepLinkAware, IResumable
    {
        /// <summary>
        /// Overwrites the time window of the first entry in TimeSlotDiscounts;
        /// SelectTimeSlotDiscount passes the chosen discount's own range, so that first entry then
        /// carries the current selection's times.
        /// </summary>
        private void UpdateLtoDiscount(TimeSpan ltoStartTime, TimeSpan ltoEndTime)
        {
            TimeSlotDiscounts[0].DiscountAppliedFrom = ltoStartTime;
            TimeSlotDiscounts[0].DiscountAppliedTo = ltoEndTime;
        }

        private void SetDiscountSelection()
        {
            // Every flag is cleared first, so at most one discount ends up selected.
            if (!TimeSlotDiscounts.IsNullOrEmpty())
            {
                foreach (var discount in TimeSlotDiscounts)
                {
                    discount.IsSelected = false;
                }

                foreach (var discount in TimeSlotDiscounts)
                {
                    // Only the first discount whose window equals the time-of-day parts of
                    // StartTime and EndTime, and whose DiscountType is non-zero, is selected. For
                    // example, a 09:00 to 12:00 booking matches a 09:00 to 12:00 discount.
                    if (discount.DiscountAppliedFrom == StartTime.TimeOfDay && discount.DiscountAppliedTo == EndTime.TimeOfDay && discount.DiscountType != 0)
                    {
                        discount.IsSelected = true;

                        return;
                    }
                }

                // When nothing matches, the first entry is selected instead.
                TimeSlotDiscounts[0].IsSelected = true;
            }
        }

        /// <summary>
        /// Returns false when the booking starts before today, or starts today and the discount's
        /// start time has already passed in the centre's local time (UTC now shifted by
        /// centre.UtcOffset). The date test uses the device's DateTime.Today. A null centre skips
        /// both tests and returns true.
        /// </summary>
        private bool DiscountSelectionTimeValidator(Models.Models.Workspace.TimeSlotDiscount timeSlotDiscount, Centre centre)
        {
            if (centre != null)
            {
                var localTime = System.DateTime.UtcNow.ConvertToLocalDateTimeWithOffset(centre.UtcOffset);

                if (StartTime < System.DateTime.Today || (StartTime.Date == System.DateTime.Today.Date && timeSlotDiscount.DiscountAppliedFrom < localTime.TimeOfDay))
                {
                    return false;
                }
            }

            return true;
        }

        private void DetermineFreeVisitText()
        {
            // Looks for the eyf entry whose ProductTypeId equals exc's numeric value; when there
            // is none, the description is emptied.
            var freeVisit = eyf.Find(x => x.ProductTypeId == (int)exc);

            if (freeVisit is null)
            {
                FreeVisitsDescription = string.Empty;

                return;
            }

            string key;

            // A MaxNumberOfPeople value selects the hourly keys and its absence the daily keys;
            // Unlimited then picks between the unlimited and only-up-to variant.
            if (freeVisit.MaxNumberOfPeople.HasValue)
            {
                key = freeVisit.Unlimited ? "MakeBookingPage_Presets_FreeVisits_Title_Hourly_Unlimited" : "MakeBookingPage_Presets_FreeVisits_Title_Hourly_OnlyUpTo";
            }
            else
            {
                key = freeVisit.Unlimited ? "MakeBookingPage_Presets_FreeVisits_Title_Daily_Unlimited" : "MakeBookingPage_Presets_FreeVisits_Title_Daily_OnlyUpTo";
            }

            // Fills the count and maxAllowedPeople placeholders; a missing maximum is rendered as
            // 0 through GetValueOrDefault.
            FreeVisitsDescription = Translator[key].Interpolate(new Dictionary<string, string>
            {
                { "count", freeVisit.RemainingAmount.ToString() },
                { "maxAllowedPeople", freeVisit.MaxNumberOfPeople.GetValueOrDefault().ToString() }
            });
        }

        private async Task<List<InventoryAvailability>> CheckAvailability(CancellationToken cancellationToken = default)
        {
            IsBusy = true;

            var workspaceAvailabilities = await GetCentreAvailableWorkspaceData();

            var selectedAvailability = workspaceAvailabilities.Find(i => i.WorkspaceTypeId == (int)exc);

            // A room list is built only when the picker is visible and more than one inventory
            // came back. The list starts with exa, followed by the returned inventories.
            if (IsRoomPickerVisible && selectedAvailability?.InventoryAvailable?.Count > 1)
            {
                ext = new List<InventoryAvailability> { exa };

                ext.AddRange(selectedAvailability.InventoryAvailable);
                SelectedRoom = exa;
            }
            else
            {
                // Without a list, GetFilteredInventories returns null.
                ext = null;
                SelectedRoom = exa;
            }

            // Discounts are reloaded before SetDiscountSelection because the selection is matched
            // against the new list.
            await SetTimeSlotDiscounts();
            SetDiscountSelection();
            IsDateTimeAvailable = true;

            IsBusy = false;

            return GetFilteredInventories();
        }

        /// <summary>
        /// Gives the RoomConfigurationId for the request: the BoardRoom enum value for board rooms,
        /// exd for training rooms, and 0 for every other type.
        /// </summary>
        private int GetTrainingRoomConfigurationId()
        {
            if (exc == RoomType.BoardRoom)
            {
                return (int)RoomType.BoardRoom;
            }

            if (exc == RoomType.TrainingRoom)
            {
                return (int)exd;
            }

            return 0;
        }

        private void SetCentreAvailabilityDefaults(DateTime? predefinedTimeSlot)
        {
            // Three sources, in priority order: a predefined slot, using its date with the next
            // full hour from now; the existing exi; or the computed default.
            if (predefinedTimeSlot != null)
            {
                var now = DateTime.Now.AdvanceToNextFullHour();
                StartTime = predefinedTimeSlot.Value.WithTime(now);
                // EndTime comes from exm plus exk.Duration rather than from the new StartTime.
                EndTime = exm.Add(exk.Duration);
            }
            else if (exi is not null)
            {
                if (IsRebook)
                {
                    StartTime = ewz.NextWorkingDay.WithTime(exi.StartDate);
                    // A rebook keeps the time and length of exi on the next working day. For
                    // example, 10:00 to 12:00 becomes 10:00 to 12:00 on that day.
                    EndTime = StartTime.Add(exi.EndDate - exi.StartDate);
                }
                else
                {
                    StartTime = exi.StartDate.WithTime(exi.StartDate);
                    EndTime = exi.EndDate.WithTime(exi.EndDate);
                }
            }
            else
            {
                StartTime = GetDefaultStartTime();
                EndTime = exm.Add(exk.Duration);
            }
        }

        private void SelectTimeSlotDiscount(Models.Models.Workspace.TimeSlotDiscount timeSlotDiscount)
        {
            // Disabled discounts are ignored, so the current selection and times stay as they
            // were.
            if (timeSlotDiscount.IsEnabled)
            {
                TimeSlotDiscounts.ForEach(d => d.IsSelected = false);
                TimeSlotDiscounts.FindFirst(d => d == timeSlotDiscount).IsSelected = true;

                SelectedTimeSlotDiscount = timeSlotDiscount;
                UpdateLtoDiscount(SelectedTimeSlotDiscount.DiscountAppliedFrom, SelectedTimeSlotDiscount.DiscountAppliedTo);

                // StartTime and EndTime each keep their own date and take the discount's time of
                // day.
                StartTime = StartTime.Date + SelectedTimeSlotDiscount.DiscountAppliedFrom;
                EndTime = EndTime.Date + SelectedTimeSlotDiscount.DiscountAppliedTo;

                // Replaces TimeSlotDiscounts with a new list holding the same items, so the
                // property gets a new reference after its flags changed.
                TimeSlotDiscounts = new List<Models.Models.Workspace.TimeSlotDiscount>(TimeSlotDiscounts);
            }
        }

        private void UpdateRoomPickerVisibility()
        {
            // The picker is shown only when there is an existing exi or an LTO, and never for
            // Workspace or BusinessLounge.
            IsRoomPickerVisible = (exi != null || HasLto)
                && exc != RoomType.Workspace
                && exc != RoomType.BusinessLounge;
        }

        private void ResetRoomSelection()
        {
            ext = null;
            SelectedRoom = exa;
            IsDateTimeAvailable = true;
        }

        private void SetSelectedDate(DateTime? date)
        {
            // The new date keeps the current start time of day.
            StartTime = date.Value.Date + StartTime.TimeOfDay;

            if (SelectedTimeSlotDiscount != null)
            {
                // With a discount selected, the end follows the discount's end time. Otherwise it
                // is one hour after the start, so a 14:00 start gives 14:00 to 15:00 on the new
                // date.
                EndTime = date.Value.Date + SelectedTimeSlotDiscount.DiscountAppliedTo;
            }
            else
            {
                EndTime = StartTime.AddHours(1);
            }
        }

        private int MaxAllowedInRoom()
        {
            // The room's capacity counts only for a real room (InventoryId other than -1) while
            // the picker is visible. The result is never below exf: with exf 4, a capacity of 2
            // gives 4 and a capacity of 8 gives 8.
            var max = SelectedRoom == null || SelectedRoom.InventoryId == -1 || !IsRoomPickerVisible
                ? exf
                : SelectedRoom.Capacity;

            return Math.Max(exf, max);
        }

        private bool DateTimeSelectionChanged()
        {
            if (exi is not null)
            {
                // Compares full DateTime values, so a change of date alone also counts.
                return exi.StartDate != StartTime
                    || exi.EndDate != EndTime;
            }

            return false;
        }

        private bool RoomSelectionChanged()
        {
            if (exi is not null)
            {
                // Expects SelectedRoom to be set whenever exi exists.
                return exi.InventoryId != SelectedRoom.InventoryId;
            }

            return false;
        }

        private void SetRoomType()
        {
            // Only an Other room type with exk present is resolved, using exk.WorkspaceTypeId, and
            // a change to RoomType is then raised.
            if (exc == RoomType.Other
                && exk != null)
            {
                exc = RoomTypeExtensions.ToRoomTypeFromId(exc, exk.WorkspaceTypeId, 0);
                OnPropertyChanged(nameof(RoomType));
            }
        }

        private void SetNumberOfPeople()
        {
            if (exi != null)
            {
                // Caps exf at the seats of exi, then caps the people count at the occupants within
                // that limit. For example, exf 10, Seats 6 and 8 occupants give exf 6 and
                // NumberOfPeople 6.
                exf = Math.Min(exi.Seats, exf);
                NumberOfPeople = Math.Min(exi.NumberOfOccupants, exf);
            }
        }

        private void SetRoomPicker()
        {
            if (exi != null &&
                   exc != RoomType.Workspace
                && exc != RoomType.BusinessLounge)
            {
                // Only ever turns the picker on; unlike UpdateRoomPickerVisibility it never hides
                // it.
                IsRoomPickerVisible = true;
            }
        }

        private DateTime GetDefaultStartTime()
        {
            var now = ewz.Now;
            var nextHour = now.AdvanceToNextFullHour();

            // On a non-working day, or when the next full hour is at or after exk's end time, the
            // start moves to the next working day at exk's start time. For example, 17:30 with an
            // 18:00 close rounds to 18:00, which is not before the close, so the next working day
            // is used.
            if (!nextHour.IsWorkingDay()
                || nextHour.TimeOfDay >= exk.EndTime.TimeOfDay)
            {
                return ewz.NextWorkingDay.WithTime(exk.StartTime);
            }

            // Before opening hours, the start moves to the opening time on the same day; for
            // example, 07:20 with an 08:00 start gives 08:00.
            if (nextHour.TimeOfDay < exk.StartTime.TimeOfDay)
            {
                return nextHour.WithTime(exk.StartTime);
            }

            return nextHour;
        }

        private List<InventoryAvailability> GetFilteredInventories()
        {
            var inventories = ext;

            // A missing list, or exa selected (InventoryId -1), returns the list unfiltered.
            if (inventories != null && SelectedRoom.InventoryId != -1)
            {
                // When eyc is set or the room differs from exi's, only the selected room is kept.
                if (eyc || RoomSelectionChanged())
                {
                    inventories = inventories.Where(i => i.InventoryId == SelectedRoom.InventoryId).ToList();
                }
                else if (DateTimeSelectionChanged())
                {
                    DateTime availableFrom;
                    DateTime availableTo;

                    // Meeting rooms, VivaSuites and board rooms widen the window by 30 minutes on
                    // each side, so 10:00 to 11:00 becomes 09:30 to 11:30.
                    switch ((ProductType)exi.ProductTypeId)
                    {
                        case ProductType.MeetingRoom:
                        case ProductType.VivaSuite:
                        case ProductType.BoardRoom:
                            availableFrom = exi.StartDate.AddMinutes(-30);
                            availableTo = exi.EndDate.AddMinutes(30);
                            break;
                        default:
                            availableFrom = exi.StartDate;
                            availableTo = exi.EndDate;
                            break;
                    }

                    // Entries with null AvailableDates are dropped first, exa included. After
                    // that, exa stays, and each other room stays only if every one of its
                    // available dates lies inside the window.
                    inventories = inventories
                        .Where(i => i.AvailableDates != null)
                        .Where(i => i.InventoryId == exa.InventoryId
                            || i.AvailableDates.All(d => d >= availableFrom && d <= availableTo))
                        .ToList();
                }
            }

            return inventories;
        }

        private CentreAvailabilityRequest GetCentreAvailabilityRequest()
        {
            var centreAvailabilityRequest = new CentreAvailabilityRequest
            {
                From = StartTime,
                To = EndTime,
                NumberOfPeople = NumberOfPeople,
                ProductTypeId = (ProductType)exc.ToIdFromRoomType(),
                RoomConfigurationId = GetTrainingRoomConfigurationId()
            };

            // BookingId is set only when exi exists and eyc is false.
            if (exi != null && !eyc)
            {
                centreAvailabilityRequest.BookingId = Convert.ToInt32(exi.Id);
            }

            return centreAvailabilityRequest;
        }

        private void AddLocationTo(CentreAvailabilityRequest centreAvailabilityRequest)
        {
            // Location precedence: exh coordinates, then the typed search text, then exr
            // coordinates, then exq. If none is present, Location stays unset.
            if (exh is not null)
            {
                centreAvailabilityRequest.Location = new SearchLocation(exh.Latitude, exh.Longitude);
            }
            else if (!SearchWithSuggestionsContext.Text.IsNullOrEmpty())
            {
                centreAvailabilityRequest.Location = new SearchLocation(SearchWithSuggestionsContext.Text);
            }
            else if (exr is not null)
            {
                centreAvailabilityRequest.Location = new SearchLocation(exr.Latitude, exr.Longitude);
            }
            else if (exq != null)
            {
                centreAvailabilityRequest.Location = new SearchLocation(exq);
            }
        }

        private string GetTimeSlotDiscountAppliedFrom(Models.Models.Workspace.TimeSlotDiscount timeSlotDiscount)
        {
            // The translation key ends with the numeric DiscountType, and a colon is appended to
            // the result.
            return Translator[string.Format("MakeBookingPage_Presets_DiscountLabel_DiscountType_{0}", timeSlotDiscount.DiscountType)] + ":";
        }

        private string GetTimeSlotDiscountAppliedTo(Models.Models.Workspace.TimeSlotDiscount timeSlotDiscount)
        {
            // Builds the between label, the start time, the and label and the end time, formatted
            // as short times in the translator's current culture.
            string discountHoursRange = Translator.Translate("MakeBookingPage_Presets_DiscountLabel_DiscountAppliesBetween", null, Core.Abstractions.Base.LetterCase.UpperFirst) + " " + timeSlotDiscount.DiscountAppliedFromDate.ToShortTimeFormat(Translator.CurrentCultureInfo) + " " + Translator.Translate("MakeBookingPage_Presets_DiscountLabel_And", null, Core.Abstractions.Base.LetterCase.UpperFirst) + " " + timeSlotDiscount.DiscountAppliedToDate.ToShortTimeFormat(Translator.CurrentCultureInfo);

            if (ShouldShowDiscountsBanner)
            {
                // A full stop is added only while the discounts banner is shown.
                discountHoursRange += ".";
            }

            return discountHoursRange;
        }

        private string GetTimeSlotDiscountDescription(Models.Models.Workspace.TimeSlotDiscount timeSlotDiscount)
        {
            // Fills the DiscountPercentage placeholder with the raw percentage value.
            return Translator["MakeBookingPage_Presets_DiscountLabel_Discount"].Interpolate(new Dictionary<string, string>()
            {
                ["DiscountPercentage"] = timeSlotDiscount.DiscountPercentage.ToString()
            });
        }

        public override NavigationSegment SaveState()
        {
            // Stores SelectedRoom under the InventoryAvailability key and exc under the RoomType
            // name, together with the rebook flag, people count and search text.
            return new NavigationSegment
            {
                Model = typeof(MakeBookingPageViewModel),
                NavigationParameters = new NavigationParameters
                {
                    ["InventoryAvailability"] = SelectedRoom,
                    [nameof(RoomType)] = exc,
                    [nameof(IsRebook)] = IsRebook,
                    [nameof(NumberOfPeople)] = NumberOfPeople,
                    ["SearchText"] = SearchWithSuggestionsContext.Text
                }
            };
        }
    }
}
