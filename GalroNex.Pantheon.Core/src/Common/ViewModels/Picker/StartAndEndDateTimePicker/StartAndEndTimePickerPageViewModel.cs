/*
 * A view model for a page where the user picks a start and an end time on fixed dates, either by
 * hand or by tapping a discount time slot, and returns the choice through a callback.
 * InitializeAwareAsync stores the incoming parameters and times, and OnNavigatedToAsync then loads
 * the slots and availabilities from them. The select commands open the time dialog, keep the end
 * after the start and re-mark the slot whose bounds match. Completion checks availability, passes
 * the result to DataSelectionConfirmed and navigates back. HasDateChanged is shared state: it
 * alone decides whether completion is enabled.
 */
#nullable enable
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Extensions;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Models.Models.Centres;
using GalroNex.Pantheon.Models.Models.Enums;
using GalroNex.Pantheon.Models.Models.Workspace;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Forms;
using static GalroNex.Pantheon.Core.Common.NavigationConstants.NavigationKeys;

namespace GalroNex.Pantheon.Core.Common.ViewModels.Picker.StartAndEndDateTimePicker
{
    public sealed class StartAndEndTimePickerPageViewModel : BaseViewModel
    {
        // Translation key of a text in a translation group; the group is not part of the key.
        private static string _(string key, string group) => key;

        private readonly IDateTimePickerDialog dateTimePickerDialog;
        private ObservableCollection<TimeSlotDiscount> discountTimeSlots;
        private bool isMultiDate;

        /// <summary>
        /// These defaults, 30 minutes apart, stay in place only when no picker parameter arrives.
        /// </summary>
        private DateTime startDateTime = DateTime.Now;
        private DateTime endDateTime = DateTime.Now.AddMinutes(30);

        private bool hasDateChanged;
        private DateTime minDateTime = DateTime.Now;

        /// <summary>
        /// Set in InitializeAwareAsync and read on navigation and completion; when null, no slots
        /// load and completion invokes no callback but still navigates back.
        /// </summary>
        private StarAndEndTimePickerParameters? navParameters;
        private IEnumerable<AvailabilityInfo> availabilities;

        private bool isTimeAvailable = true;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly IAsyncCommand completeSelectionCommand;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly IAsyncCommand selectStartTimeCommand;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly IAsyncCommand selectEndTimeCommand;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly ICommand selectDiscountCommand;

        public StartAndEndTimePickerPageViewModel(
            IBaseService baseService,
            IDateTimePickerDialog dateTimePickerDialog
          )
        : base(baseService)
        {
            this.dateTimePickerDialog = dateTimePickerDialog;
            // Only completion has a can-execute check; the other commands can always run.
            this.completeSelectionCommand = new CustomAsyncCommand(this.ExecuteCompleteSelectionCommand, this.CanCompleteSelectionCommand);
            this.selectStartTimeCommand = new CustomAsyncCommand(ExecuteSelectStartTimeCommand);
            this.selectEndTimeCommand = new CustomAsyncCommand(ExecuteSelectEndTimeCommand);
            this.selectDiscountCommand = new Command<TimeSlotDiscount>(this.ExecuteSelectDiscountCommand);
        }

        public IAsyncCommand CompleteSelectionCommand => completeSelectionCommand;
        public IAsyncCommand SelectStartTimeCommand => selectStartTimeCommand;
        public IAsyncCommand SelectEndTimeCommand => selectEndTimeCommand;
        public ICommand SelectDiscountCommand => selectDiscountCommand;

        public DateTime StartDateTime
        {
            get => startDateTime;
            set
            {
                // A changed value makes the bound completion button re-query
                // CanCompleteSelectionCommand.
                if (this.SetProperty(ref this.startDateTime, value))
                {
                    this.CompleteSelectionCommand.RaiseCanExecuteChanged();
                }
            }
        }

        public DateTime EndDateTime
        {
            get => endDateTime;
            set
            {
                if (this.SetProperty(ref this.endDateTime, value))
                {
                    this.CompleteSelectionCommand.RaiseCanExecuteChanged();
                }
            }
        }

        public DateTime MinDateTime
        {
            get => minDateTime;
            set => this.SetProperty(ref this.minDateTime, value);
        }

        public bool HasDateChanged
        {
            get => hasDateChanged;
            set
            {
                if (this.SetProperty(ref this.hasDateChanged, value))
                {
                    this.CompleteSelectionCommand.RaiseCanExecuteChanged();
                }
            }
        }

        public ObservableCollection<TimeSlotDiscount> DiscountTimeSlots
        {
            get => discountTimeSlots;
            set => this.SetProperty(ref this.discountTimeSlots, value);
        }

        public bool IsMultiDate
        {
            get => isMultiDate;
            set => this.SetProperty(ref this.isMultiDate, value);
        }

        public bool IsTimeAvailable
        {
            get => isTimeAvailable;
            set => this.SetProperty(ref this.isTimeAvailable, value);
        }

        public IEnumerable<AvailabilityInfo>? Availabilities
        {
            get => availabilities;
            set => this.SetProperty(ref this.availabilities, value);
        }

        /// <summary>
        /// Copies the caller's times, mode and minimum before base initialization, so they are set
        /// before OnNavigatedToAsync reads navParameters.
        /// </summary>
        public async override Task InitializeAwareAsync(INavigationParameters navigationParameters)
        {
            if (navigationParameters.TryGetValue(StarAndEndTimePickerParameter, out StarAndEndTimePickerParameters results))
            {
                this.navParameters = results;
                this.StartDateTime = results.StarDateTime;
                this.EndDateTime = results.EndDateTime;
                this.IsMultiDate = results.IsMultiDate;
                this.MinDateTime = results.MinDateTime;
            }

            if (navigationParameters.TryGetValue(TitleParameter, out string title))
            {
                this.Title = title;
            }

            await base.InitializeAwareAsync(navigationParameters);
        }

        public override Task OnNavigatedToAsync(INavigationParameters navigationParameters, CancellationToken cancellationToken)
        {
            // Availabilities load only together with discount slots, so without slots
            // CheckTimeAvailability receives null and always passes.
            if (this.navParameters?.DiscountTimeSlots != null)
            {
                Availabilities = navParameters.Availabilities;
                this.DiscountTimeSlots = new ObservableCollection<TimeSlotDiscount>(this.navParameters.DiscountTimeSlots);
                // Pre-selects the slot whose bounds equal the incoming times, without setting
                // HasDateChanged.
                UpdateDiscountSlotSelection();
            }

            return base.OnNavigatedToAsync(navigationParameters, cancellationToken);
        }

        /// <summary>
        /// Opens the time dialog for the start on the current start date and then resets the end to
        /// one hour later.
        /// </summary>
        public async Task ExecuteSelectStartTimeCommand()
        {
            // Clears any unavailable flag left by an earlier failed completion.
            this.IsTimeAvailable = true;
            var startDate = StartDateTime;
            var minDateTime = this.MinDateTime.RoundToHalfHour();

            // On iOS, when the start is on a later day than the minimum, the lower bound takes the
            // time of DateTime.MinValue, midnight, so early hours of that later day stay
            // selectable.
            if (Device.RuntimePlatform == Device.iOS && startDate.Date > this.MinDateTime.Date)
            {
                minDateTime = minDateTime.WithTime(DateTime.MinValue);
            }

            // The dialog opens at the current start time when it lies after the minimum, else at
            // the rounded minimum; with MinDateTime 14:00 and StartDateTime 16:30 it opens at
            // 16:30.
            var availableUntilTime = startDate >= this.MinDateTime
                ? (this.StartDateTime > this.MinDateTime ? startDate.WithTime(this.StartDateTime) : startDate.WithTime(minDateTime.RoundToHalfHour()))
                : startDate.WithTime(minDateTime.RoundToHalfHour());

            // The upper bound is 22:30 on the start's date, so the latest start gives an end of
            // 23:30 on the same day.
            var startTime = await dateTimePickerDialog.PickTime(
                  Translator[_("Time", "CommonTranslations")],
                  Translator[_("Select", "CommonTranslations")],
                  null,
                  availableUntilTime,
                  minDateTime,
                  availableUntilTime.Date.AddHours(22.5),
                  30);

            if (startTime != null)
            {
                // Only the picked time of day is used; the date stays the start's date.
                var newStartDate = startDate.Date.Add(startTime.Value.TimeOfDay);
                this.HasDateChanged = true;
                // The earlier end is discarded: picking 10:30 sets the end to 11:30.
                this.EndDateTime = newStartDate.AddMinutes(60);
                this.StartDateTime = newStartDate;

                UpdateDiscountSlotSelection();
            }
        }

        /// <summary>
        /// Opens the dialog for the end, no earlier than one hour after the start, and keeps the
        /// start at least one hour before the result.
        /// </summary>
        public async Task ExecuteSelectEndTimeCommand()
        {
            IsTimeAvailable = true;
            var startDate = StartDateTime;
            var minDateTime = startDate.AddMinutes(60);

            if (Device.RuntimePlatform == Device.iOS && startDate.Date > this.StartDateTime.Date)
            {
                minDateTime = minDateTime.WithTime(startDate);
            }

            var endTime = await dateTimePickerDialog.PickTime(
                  Translator[_("Time", "CommonTranslations")],
                  Translator[_("Select", "CommonTranslations")],
                  null,
                  this.EndDateTime,
                  minDateTime,
                  DateTime.MaxValue,
                  30);

            if (endTime.HasValue)
            {
                // A picked time at or before the start moves the start back: with start 10:00 and
                // a pick of 09:30, the start becomes 08:30 and the end 09:30.
                if (startDate.Date.Add(endTime.Value.TimeOfDay) <= this.StartDateTime)
                {
                    StartDateTime = startDate.Date.Add(endTime.Value.TimeOfDay).AddMinutes(-60);
                }

                HasDateChanged = true;
                this.EndDateTime = startDate.Date.Add(endTime.Value.TimeOfDay);

                UpdateDiscountSlotSelection();
            }
        }

        public async Task ExecuteCompleteSelectionCommand()
        {
            // Only times of day are compared, so the dates of start, end and availability entries
            // play no part.
            this.IsTimeAvailable = CheckTimeAvailability(this.StartDateTime.TimeOfDay, this.EndDateTime.TimeOfDay, this.Availabilities);

            if (this.IsTimeAvailable)
            {
                // Re-syncs the slot flags with the final times before the selected slot is read.
                UpdateDiscountSlotSelection();

                // If no slot matches, the result carries a slot of type Unknown spanning exactly
                // the chosen times.
                this.navParameters?.DataSelectionConfirmed?.Execute(
                new StarAndEndTimePickerResult
                {
                    StartDateTime = this.StartDateTime.ToUnspecifiedDatetimeKind(),
                    EndDateTime = this.EndDateTime.ToUnspecifiedDatetimeKind(),
                    DiscountTimeSlot = this.DiscountTimeSlots?.FirstOrDefault(d => d.IsSelected) ??
                        new TimeSlotDiscount { DiscountType = PriceModifierType.Unknown, DiscountAppliedFrom = this.StartDateTime.TimeOfDay, DiscountAppliedTo = this.EndDateTime.TimeOfDay },
                });

                // Reached only when the check passes; otherwise the page stays with
                // IsTimeAvailable false.
                await this.NavigationService.NavigateBackAsync();
            }
        }

        /// <summary>
        /// Tapping the selected slot deselects it and leaves the times alone. Tapping another slot
        /// clears all slots, selects it and moves the start and end to its bounds, each on its own
        /// date.
        /// </summary>
        public void ExecuteSelectDiscountCommand(TimeSlotDiscount selectedDiscountTimeSlot)
        {
            this.HasDateChanged = true;

            if (selectedDiscountTimeSlot.IsSelected)
            {
                selectedDiscountTimeSlot.IsSelected = false;
            }
            else
            {
                ResetSlotSelection();
                selectedDiscountTimeSlot.IsSelected = true;
                this.StartDateTime = this.StartDateTime.Date.Add(selectedDiscountTimeSlot.DiscountAppliedFrom);
                this.EndDateTime = this.EndDateTime.Date.Add(selectedDiscountTimeSlot.DiscountAppliedTo);
            }

            // Replacing the collection with a copy hands the setter a different instance, so
            // bindings are notified although only item flags changed.
            this.DiscountTimeSlots = new ObservableCollection<TimeSlotDiscount>(this.DiscountTimeSlots);
        }

        /// <summary>
        /// Selects the one slot whose start and end match the current times exactly and clears
        /// every other slot. A null or empty list is left alone.
        /// </summary>
        private void UpdateDiscountSlotSelection()
        {
            if (this.DiscountTimeSlots != null && this.DiscountTimeSlots.Any())
            {
                foreach (var o in DiscountTimeSlots)
                {
                    if (o.DiscountAppliedFrom == this.StartDateTime.TimeOfDay && o.DiscountAppliedTo == this.EndDateTime.TimeOfDay)
                    {
                        // A matching slot that is already selected, or disabled, ends the search
                        // with no change to any flag.
                        if (!o.IsSelected && o.IsEnabled)
                        {
                            ResetSlotSelection();
                            o.IsSelected = true;
                            this.DiscountTimeSlots = new ObservableCollection<TimeSlotDiscount>(this.DiscountTimeSlots);
                        }

                        return;
                    }
                }

                // No slot matches the current times, so none may remain selected.
                ResetSlotSelection();
                this.DiscountTimeSlots = new ObservableCollection<TimeSlotDiscount>(this.DiscountTimeSlots);
            }
        }

        private bool CheckTimeAvailability(TimeSpan selectedStartTime, TimeSpan selectedEndTime, IEnumerable<AvailabilityInfo>? availabilityInfos)
        {
            // Every entry that overlaps the chosen range is checked, compared by time of day alone.
            // For a 10:00 to 12:00 choice, an entry from 11:00 to 13:00 is counted, one from 12:00
            // to 13:00 is not. A null or empty list yields true.
            var avail = availabilityInfos?.Where(p => p.From.Value.TimeOfDay < selectedEndTime && p.To.Value.TimeOfDay > selectedStartTime);

            // One overlapping entry marked unavailable is enough to fail, even when other
            // overlapping entries are available.
            if (avail != null && avail.Any(p => !p.IsAvailable))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Clears flags in place without notifying; callers that need the view to update replace
        /// the collection afterwards.
        /// </summary>
        private void ResetSlotSelection()
        {
            foreach (var o in this.DiscountTimeSlots)
            {
                o.IsSelected = false;
            }
        }

        /// <summary>
        /// Times set from navigation parameters alone never enable completion; the user must pick a
        /// time or tap a slot.
        /// </summary>
        private bool CanCompleteSelectionCommand() => this.HasDateChanged;
    }
}
