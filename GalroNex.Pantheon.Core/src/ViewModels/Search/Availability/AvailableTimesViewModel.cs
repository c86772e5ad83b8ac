/*
 * Drives a page where the user picks a day and a start/end time for a booking item and sees which
 * slots are free, discounted and what the chosen span costs. OnNavigatedToAsync stores the
 * availability request, picker callback, booking item and serviced-office flag, then loads the
 * day's slots and the weekday's time-slot discounts; it must run before any command, since they
 * all use that stored state. Changing the date reloads both, and the start/end picker reports back
 * through TimeChosenAsync, which validates the span against availability and reprices it via
 * LoadPrice. ConfirmAsync hands the final span to the caller's callback and navigates back.
 */
using Xamarin.CommunityToolkit.ObjectModel;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Extensions;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Common.ViewModels;
using GalroNex.Pantheon.Core.Common.ViewModels.Picker.StartAndEndDateTimePicker;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Models.Models.Booking;
using GalroNex.Pantheon.Models.Models.Centres;
using GalroNex.Pantheon.Models.Models.Common.Schedule;
using GalroNex.Pantheon.Models.Models.Enums;
using GalroNex.Pantheon.Models.Models.Home;
using GalroNex.Pantheon.Models.Models.Workspace;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Abstractions.Application;
using InventoryAvailability = GalroNex.Pantheon.Models.Models.Centres.InventoryAvailability;
using DeviceExtensions = GalroNex.Pantheon.Core.Abstractions.Application.DeviceExtensions;

namespace GalroNex.Pantheon.Core.ViewModels.Search.Availability
{
    /// <summary>
    /// Represents the view model that manages the available times page
    /// </summary>
    public sealed class AvailableTimesViewModel : BaseViewModel
    {
        #region Constructors

        /// <summary>
        /// Instantiates <see cref="AvailableTimesViewModel" />
        /// </summary>
        /// <param name="baseService"><see cref="IBaseService" /></param>
        /// <param name="centreRemoteService"><see cref="ICentreRemoteService" /></param>
        /// <param name="dateTimePickerDialog"><see cref="IDateTimePickerDialog" /></param>
        /// <param name="workspacesDiscountsRemoteService"><see cref="IWorkspacesDiscountsRemoteService"/></param>
        public AvailableTimesViewModel(IBaseService baseService, ICentreRemoteService centreRemoteService, IDateTimePickerDialog dateTimePickerDialog, IWorkspacesDiscountsRemoteService workspacesDiscountsRemoteService)
            : base(baseService)
        {
            // Captured once from the translator at construction; nothing shown here refreshes it
            // if the language changes later.
            CurrentCulture = Translator.CurrentCultureInfo;
            _centreRemoteService = centreRemoteService;
            _dateTimePickerDialog = dateTimePickerDialog;
            _workspacesDiscountsRemoteService = workspacesDiscountsRemoteService;
            
            // Starts as an empty list so bindings have a collection before the first load replaces
            // it.
            BookingTimeRanges = new List<BookingTimeRange>();

            SelectDateCommand = new CustomAsyncCommand(SelectDate);
            // Confirm is gated by CanConfirm, which is re-evaluated whenever SelectedTimeRange is
            // assigned.
            ConfirmCommand = new CustomAsyncCommand(ConfirmAsync, CanConfirm);
            SelectStartAndEndTimeCommand = new CustomAsyncCommand(SelectStartAndEndTimeAsync);
            SelectedTimeRangeCommand = new CustomAsyncCommand(SelectedTimeRangeAsync);
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets the command that triggers the date selection event
        /// </summary>
        public IAsyncCommand SelectDateCommand { get; }

        /// <summary>
        /// Gets the command that confirms the user's time selection
        /// </summary>
        public IAsyncCommand ConfirmCommand { get; }

        /// <summary>
        /// Fetches the day's availability again and opens the start/end time picker, whose result
        /// comes back through TimeChosenAsync.
        /// </summary>
        public IAsyncCommand SelectStartAndEndTimeCommand { get; }

        /// <summary>
        /// Re-derives the discount window of the current SelectedTimeRange, matches it against the
        /// loaded discounts and reloads the price.
        /// </summary>
        public IAsyncCommand SelectedTimeRangeCommand { get; }
        
        /// <summary>
        /// Gets or sets the booking time ranges for the current day.
        /// This represents the different time slots available to select ginving an start and and time for the booking
        /// </summary>
        public List<BookingTimeRange> BookingTimeRanges
        {
            get { return _bookingTimeRanges; }
            set { SetProperty(ref _bookingTimeRanges, value); }
        }

        /// <summary>
        /// Gets or sets the current date selection for this booking
        /// </summary>
        public DateTime Date
        {
            get { return _date; }
            set { SetProperty(ref _date, value); }
        }

        /// <summary>
        /// Gets or sets the period of time selected by the user
        /// </summary>
        public BookingTimeRange SelectedTimeRange
        {
            get { return _selectedTimeRange; }
            set
            {
                SetProperty(ref _selectedTimeRange, value);
                // Raising can-execute on every assignment, including null, keeps the Confirm
                // button in step with the selection.
                ConfirmCommand.RaiseCanExecuteChanged();
            }
        }

        /// <summary>
        /// Gets or sets the start of the day
        /// <example>10am, 12pm, etc...</example>
        /// </summary>
        public TimeSpan StartOfTheDay
        {
            get { return _startOfTheDay; }
            set { SetProperty(ref _startOfTheDay, value); }
        }

        /// <summary>
        /// Gets or sets the end of the day
        /// <example>5pm, 7pm, etc...</example>
        /// </summary>
        public TimeSpan EndOfTheDay
        {
            get { return _endOfTheDay; }
            set { SetProperty(ref _endOfTheDay, value); }
        }
        
        /// <summary>
        /// Gets or sets the current culture
        /// </summary>
        public CultureInfo CurrentCulture
        {
            get { return _currentCulture; }
            set { SetProperty(ref _currentCulture, value); }
        }

        /// <summary>
        /// Gets or sets calculated price to confirm with the user
        /// </summary>
        public string TotalPrice
        {
            get { return _totalPrice; }
            set { SetProperty(ref _totalPrice, value); }
        }

        /// <summary>
        /// Gets the start time of the <see cref="BookingTimeRange"/>
        /// </summary>
        public DateTime TimeSlotStartTime
        {
            // Date is a day at midnight, so adding the selection's time of day gives the slot
            // start; with a selection beginning at 09:30 this is Date plus 09:30, otherwise Date
            // plus StartOfTheDay.
            get { return SelectedTimeRange != null ? Date + SelectedTimeRange.BeginningDateTime.TimeOfDay : Date + StartOfTheDay; }
        }

        /// <summary>
        /// Gets the end time of the <see cref="BookingTimeRange"/>
        /// </summary>
        public DateTime TimeSlotEndTime
        {
            // End is the selection's start time of day plus its length: begins 09:30 and Takes 1.5
            // hours gives Date plus 11:00. Without a selection it uses EndOfTheDay, which can
            // exceed 24 hours and so land on the next day.
            get { return SelectedTimeRange != null ? Date + SelectedTimeRange.BeginningDateTime.TimeOfDay + SelectedTimeRange.Takes : Date + EndOfTheDay; }
        }

        /// <summary>
        /// Discounts for the centre, product type and weekday of Date, set by SetTimeSlotDiscounts;
        /// null until a load succeeds.
        /// </summary>
        public TimeSlotDiscounts TimeSlotDiscounts
        {
            get { return _timeSlotDiscounts; }
            set { SetProperty(ref _timeSlotDiscounts, value); }
        }

        /// <summary>
        /// True while LoadPrice waits for the price check, then set back to false.
        /// </summary>
        public bool IsPriceCalculating
        {
            get { return _isPriceCalculating; }
            set { SetProperty(ref _isPriceCalculating, value); }
        }

        #endregion

        #region Overrides

        /// <see cref="BaseViewModel.OnNavigatedToAsync(INavigationParameters,System.Threading.CancellationToken)"/>
        public override async Task OnNavigatedToAsync(INavigationParameters navigationParameters, CancellationToken cancellationToken)
        {
            try
            {
                ShowLoader();

                await base.OnNavigatedToAsync(navigationParameters, cancellationToken);

                // Returning from the time picker lands here in Back mode; skipping the reload
                // keeps the selection that TimeChosenAsync has just set.
                if (navigationParameters.NavigationMode == NavigationMode.Back)
                {
                    HideLoader();
                    return;
                }

                // The stored request is reused for every breakdown call, and its Date is kept in
                // step with the Date property by SelectDate and TimeChosenAsync.
                if (navigationParameters.TryGetValue(Constants.NavigationParameters.AvailableTimesParameters.BookingTimeRangeRequest, out InventoryAvailabilityBreakdownRequest bookingTimeRequest))
                {
                    _inventoryBreakdownRequest = bookingTimeRequest;
                    await DeviceExtensions.InvokeOnMainThreadAsync(() =>
                    {
                        // Date raises a property change for the bound page, so it is set on the
                        // main thread.
                        Date = _inventoryBreakdownRequest.Date;
                    });
                }

                if (navigationParameters.TryGetValue(Constants.NavigationParameters.AvailableTimesParameters.StartAndEndDateTimePickerParameters,
                    out StarAndEndDateTimePickerParameters starAndEndDateTimePickerParameters))
                {
                    // Holds the caller's DataSelectionConfirmed callback that ConfirmAsync invokes
                    // with the chosen span.
                    _startAndEndDateTimePickerParameters = starAndEndDateTimePickerParameters;
                }

                if (navigationParameters.TryGetValue(Constants.NavigationParameters.BookingItemParameters.BookingItem, out BookingItemModel bookingItemModel))
                {
                    _bookingItemModel = bookingItemModel;
                }

                // Feeds IsFixBooking: when this flag is true the booking item is not treated as a
                // fix booking.
                if (navigationParameters.TryGetValue(Constants.NavigationParameters.BookingItemParameters.CanManageTimeOnServicedOffice, out bool canManageTimeOnServicedOffice))
                {
                    _canManageTimeOnServicedOffice = canManageTimeOnServicedOffice;
                }

                // Availabilities load first; discounts follow because they depend on Date and the
                // booking item stored above.
                await LoadAvailabilitiesAsync(cancellationToken);
                await SetTimeSlotDiscounts();
                HideLoader();
            }
            catch (Exception exception)
            {
                await HandleException(exception);
            }
        }

        #endregion

        #region Commands Methods

        /// <summary>
        /// Lets the user pick a date and reloads the available range of hours for that day
        /// </summary>
        private async Task SelectDate()
        {
            try
            {
                DateTime dateToday = DateTime.Today;

                DateTime? newDate = await _dateTimePickerDialog.PickDate(Translator[StringResources.Translations.ChooseDate], Translator[StringResources.Translations.SelectYourArrivalDate], null,
                    Date, dateToday);

                // A null result means the dialog was dismissed, so the current day and selection
                // stay as they are.
                if (newDate == null)
                    return;

                Date = newDate.Value;
                // The stored request must carry the new day, or the reload below would query the
                // old one.
                _inventoryBreakdownRequest.Date = Date;

                ShowLoader(true);
                // Any selection belongs to the previous day, so it is cleared, which also disables
                // Confirm.
                SelectedTimeRange = null;
                ConfirmCommand.RaiseCanExecuteChanged();

                await LoadAvailabilitiesAsync();
                // Discounts are fetched again because they depend on the weekday of the new Date.
                await SetTimeSlotDiscounts();

                HideLoader();
            }
            catch (Exception exception)
            {
                await HandleException(exception);
            }
        }

        /// <summary>
        /// Reached only when CanConfirm holds, so SelectedTimeRange is set. The end is the start
        /// plus Takes, so a slot beginning 14:00 with Takes of 2 hours reports 16:00; without
        /// picker parameters it only navigates back.
        /// </summary>
        private async Task ConfirmAsync()
        {
            _startAndEndDateTimePickerParameters?.DataSelectionConfirmed?.Execute(new StarAndEndDateTimePickerResult
            {
                StarDateTime = (Date.WithTime(SelectedTimeRange.BeginningDateTime)).ToUnspecifiedDatetimeKind(),
                EndDateTime = (Date.WithTime(SelectedTimeRange.BeginningDateTime.Add(SelectedTimeRange.Takes))).ToUnspecifiedDatetimeKind(),
            });

            await NavigationService.NavigateBackAsync();
        }

        private async Task SelectStartAndEndTimeAsync()
        {
            try
            {
                // The breakdown is fetched fresh for the picker; a failed or empty response leaves
                // the list empty rather than throwing.
                var result = await ProcessRequest(() => _centreRemoteService.GetInventoryAvailabilityBreakdown(_inventoryBreakdownRequest, CancellationToken.None));

                List<AvailabilityInfo> availabilities = new List<AvailabilityInfo>();
                if (result.IsSuccessful && result.Data?.Availabilities != null)
                {
                    availabilities = result.Data.Availabilities.ToList();
                }

                // TimeSlotDiscounts is loaded by SetTimeSlotDiscounts. If that call failed or was
                // skipped, it is null and the picker opens without discount slots.
                SetTimeSlotDiscountState(availabilities);

                // The callback closes over this same availabilities list, so TimeChosenAsync
                // validates the user's span against exactly what the picker showed.
                StarAndEndTimePickerParameters starAndEndTimePickerParameters = new StarAndEndTimePickerParameters
                {
                    DataSelectionConfirmed = new CustomAsyncCommand<StarAndEndTimePickerResult>(async x =>
                    {
                        await TimeChosenAsync(x, availabilities);
                    }),
                    IsMultiDate = false,
                    StarDateTime = TimeSlotStartTime,
                    EndDateTime = TimeSlotEndTime,
                    DiscountTimeSlots = TimeSlotDiscounts?.Discounts,
                    Availabilities = availabilities
                };

                var navigationParameters = new NavigationParameters {
                    [Constants.PageHeader] = Translator.Translate(StringResources.Translations.SelectTime),
                    [GalroNex.Pantheon.Core.Common.NavigationConstants.NavigationKeys.StarAndEndTimePickerParameter] = starAndEndTimePickerParameters
                };

                // When this page returns, OnNavigatedToAsync runs in Back mode and does not
                // reload.
                await NavigationService.NavigateAsync<StartAndEndTimePickerPageViewModel>(navigationParameters);
            }
            catch (Exception exception)
            {
                await HandleException(exception);
            }
        }

        private async Task SelectedTimeRangeAsync()
        {
            // Without a selection there is no window to price, so nothing happens.
            if (SelectedTimeRange == null) return;

            // SelectedTimeRange is set here, so this check is true only when no discount is
            // attached yet.
            if (SelectedTimeRange?.TimeSlotDiscount == null)
            {
                // An Unknown placeholder gives the window fields below an object to be written to.
                SelectedTimeRange.TimeSlotDiscount = new TimeSlotDiscount { DiscountType = PriceModifierType.Unknown };
            }

            // The window is the selection's own span by time of day: beginning 09:00 with Takes of
            // 2 hours gives 09:00 to 11:00; one crossing midnight, 23:00 plus 2 hours, gives a To
            // of 01:00.
            SelectedTimeRange.TimeSlotDiscount.DiscountAppliedFrom = SelectedTimeRange.BeginningDateTime.TimeOfDay;
            SelectedTimeRange.TimeSlotDiscount.DiscountAppliedTo = (SelectedTimeRange.BeginningDateTime + SelectedTimeRange.Takes).TimeOfDay;
            
            // Resets percentage and type, then copies them from a loaded discount whose window
            // matches this one exactly.
            SetSelectedTimeRangeDiscount();

            // Only members of the same object changed and the reference itself did not, so the
            // change is announced by hand.
            OnPropertyChanged(nameof(SelectedTimeRange));
            await LoadPrice();
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Loads the availabilities breakdown to define the range of start time and end time available to the user
        /// </summary>
        private async Task LoadAvailabilitiesAsync(CancellationToken cancellationToken = default)
        {
            try
            {
                // Uses the stored request, so OnNavigatedToAsync or SelectDate must have set its
                // Date first.
                var result = await ProcessRequest(() => _centreRemoteService.GetInventoryAvailabilityBreakdown(_inventoryBreakdownRequest, cancellationToken));

                // Every status other than NoContent, success included, is passed to
                // HandleRequestError with an empty message map.
                if (result.Status != ResponseStatus.NoContent)
                {
                    HandleRequestError(result, new Dictionary<ResponseStatus, string>());
                }
                
                List<BookingTimeRange> bookingTimeRanges = new List<BookingTimeRange>();

                // Without a booking item or data, the empty list is published and StartOfTheDay
                // and EndOfTheDay keep their previous values.
                if (result.IsSuccessful &&
                    result.Data?.Availabilities != null &&
                    _bookingItemModel != null)
                {
                    // For a fix booking shown on its own start day, the existing booking span is
                    // preselected so Confirm is enabled at once; a booking from 10:00 to 12:00
                    // gives Takes of 2 hours.
                    if (IsFixBooking() &&
                        Date == _bookingItemModel.StartDate.Date)
                    {
                        await DeviceExtensions.InvokeOnMainThreadAsync(() =>
                        {
                            SelectedTimeRange = new BookingTimeRange
                            {
                                BeginningDateTime = _bookingItemModel.StartDate,
                                EndingDateTime = _bookingItemModel.EndDate,
                                IsUserSelected = true,
                                NotEditable = false,
                                Takes = _bookingItemModel.EndDate - _bookingItemModel.StartDate
                            };
                        });
                    }

                    // Builds one range per slot, using the booking's times to mark the slots it
                    // occupies.
                    AddBookingTimeRanges(bookingTimeRanges, result.Data, _bookingItemModel.StartDate, _bookingItemModel.EndDate);

                    // The first and last entries, in the order returned, set the bounds of the
                    // day.
                    var firstAvailability = result.Data.Availabilities.FirstOrDefault();
                    var lastAvailability = result.Data.Availabilities.LastOrDefault();

                    if (firstAvailability != null)
                    {
                        StartOfTheDay = firstAvailability.From.Value.TimeOfDay;
                    }

                    if (lastAvailability != null && firstAvailability != null)
                    {
                        EndOfTheDay = lastAvailability.To.Value.TimeOfDay;

                        // A last slot ending on a later date extends the end past midnight: first
                        // From 08:00, last To 02:00 the next day gives 02:00 plus 1 day minus 30
                        // minutes, i.e. 1.01:30.
                        if (lastAvailability.To.Value.Date > firstAvailability.From.Value.Date)
                        {
                            //End Date Is On The Next Day!
                            EndOfTheDay = EndOfTheDay.Add(new TimeSpan((lastAvailability.To.Value.Date - firstAvailability.From.Value.Date).Days, 0, 0, 0)) - TimeSpan.FromMinutes(30);
                        }
                    }
                    
                }

                // A new list is assigned, even when empty, so bindings see the change.
                BookingTimeRanges = bookingTimeRanges;

                // Hides the loader here as well, since this also runs from SelectDate and
                // OnNavigatedToAsync.
                HideLoader();
            }
            catch (Exception exception)
            {
                await HandleException(exception);
            }
        }

        private async Task LoadPrice()
        {
            // Pricing needs a discount window, set either by SelectedTimeRangeAsync or from the
            // picker result in TimeChosenAsync.
            if (SelectedTimeRange?.TimeSlotDiscount == null) return;

            IsPriceCalculating = true;

            // The window times of day are added to Date's midnight to form the priced span;
            // BookingId comes from parsing the booking item's Id as an integer.
            var request = new InventoryAvailabilityRequest
            {
                InventoryTypeId = _bookingItemModel.ProductTypeId,
                BookingId = int.Parse(_bookingItemModel.Id),
                NumberOfPeople = _bookingItemModel.NumberOfOccupants,
                RoomConfigurationId = _bookingItemModel.RoomConfigurationId,
                From = Date.Date + SelectedTimeRange.TimeSlotDiscount.DiscountAppliedFrom,
                To = Date.Date + SelectedTimeRange.TimeSlotDiscount.DiscountAppliedTo
            };

            var result = await _centreRemoteService.CheckInventoryAvailability(_bookingItemModel.CentreNumber, request);

            if (result.IsSuccessful)
            {
                // Picks the entry whose InventoryId matches the stored request; if none matches,
                // TotalPrice keeps its previous text.
                var inventoryAvailability = result.Data.FirstOrDefault(InventoryIdMatchBookingItemId);

                if (inventoryAvailability != null)
                {
                    TotalPrice = inventoryAvailability.Price.AmountExTax.ToPriceFormat(inventoryAvailability.Price.Currency, Translator);
                }
            }

            IsPriceCalculating = false;
        }

        /// <summary>
        /// Defines if the time selection can be confirmed
        /// </summary>
        /// <returns>True if a time range is selected; otherwise false</returns>
        private bool CanConfirm()
        {
            // Reads the backing field; ConfirmCommand is re-evaluated from the SelectedTimeRange
            // setter.
            return _selectedTimeRange != null;
        }
        
        private void AddBookingTimeRanges(List<BookingTimeRange> bookingTimeRanges, AvailableInventoryInfo inventoryAvailability, DateTime startDate, DateTime endDate)
        {
            // Minimum values stand for no booking window; they are only read when isFixBooking is
            // true.
            bool isFixBooking = IsFixBooking();
            DateTime startDateFixBooking = DateTime.MinValue;
            DateTime endDateFixBooking = DateTime.MinValue;

            if (isFixBooking)
            {
                //Some products StartDate and EndDate never can be changed even in fix bookings
                bool isAutoModifiableDateTimeBooking = _bookingItemModel.InventoryId == inventoryAvailability.InventoryId &&
                                       _bookingItemModel.ProductTypeId is 3000 or 8000 or 14000;
                
                // For product types 3000, 8000 and 14000 on the same inventory, the window widens
                // by 30 minutes on each side, so a booking from 10:00 to 12:00 is tested as 09:30
                // to 12:30 and takes in the neighbouring half-hour slots.
                if (isAutoModifiableDateTimeBooking)
                {
                    startDateFixBooking = startDate.AddMinutes(-30);
                    endDateFixBooking = endDate.AddMinutes(30);
                }
                else
                {
                    startDateFixBooking = startDate;
                    endDateFixBooking = endDate;
                }
            }

            foreach (var availability in inventoryAvailability.Availabilities)
            {
                // Slots starting at 23:30 are left out of the list.
                if (availability.From.Value.TimeOfDay == TimeSpan.FromHours(23.5)) continue;
                
                // Half-open overlap test: with a window of 09:30 to 12:30, a slot of 12:30 to
                // 13:00 gives 12:30 < 12:30, which is false, so touching slots do not count.
                if (isFixBooking && startDateFixBooking < availability.To.Value && availability.From.Value < endDateFixBooking)
                {
                    // Inside the window, only slots that are unavailable and overlap the booking's
                    // own, unwidened times are marked as the user's; NotEditable keeps its default
                    // here.
                    bookingTimeRanges.Add(new BookingTimeRange
                    {
                        BeginningDateTime = availability.From.Value,
                        Takes = availability.To.Value - availability.From.Value,
                        IsUserSelected = IsUserSelectedBookedTime(availability)
                    });
                }
                else
                {
                    // Outside the window, or for non-fix bookings, unavailable slots are marked
                    // not editable.
                    bookingTimeRanges.Add(new BookingTimeRange
                    {
                        BeginningDateTime = availability.From.Value,
                        Takes = availability.To.Value - availability.From.Value,
                        NotEditable = !availability.IsAvailable
                    });
                }
            }
        }

        /// <summary>
        /// The picker's times of day are placed on Date, while Takes uses the full difference
        /// between the picker's end and start.
        /// </summary>
        private async Task TimeChosenAsync(StarAndEndTimePickerResult result, IEnumerable<AvailabilityInfo> availabilities)
        {
            // Keeps the stored request on the current day for later breakdown calls.
            _inventoryBreakdownRequest.Date = Date;
            bool canManageDates = false;

            List<BookingTimeRange> bookingTimeRanges = new List<BookingTimeRange>();

            BookingTimeRange timeRange = new BookingTimeRange
            {
                BeginningDateTime = (Date + result.StartDateTime.TimeOfDay),
                EndingDateTime = (Date + result.EndDateTime.TimeOfDay),
                IsUserSelected = true,
                NotEditable = false,
                Takes = result.EndDateTime - result.StartDateTime,
                TimeSlotDiscount = result.DiscountTimeSlot
            };
            
            // Each slot is recorded again, marked as selected when it overlaps the chosen span and
            // is free.
            foreach (var availability in availabilities)
            {
                if (availability.From.Value.TimeOfDay == TimeSpan.FromHours(23.5)) continue;
                
                //Is In User Selected Time?
                if (result.StartDateTime < availability.To.Value && 
                    availability.From.Value < result.EndDateTime && availability.IsAvailable)
                {
                    // One free overlapping slot is enough to accept the span; unavailable slots
                    // inside it are still listed as not editable.
                    bookingTimeRanges.Add(new BookingTimeRange
                    {
                        BeginningDateTime = availability.From.Value,
                        Takes = availability.To.Value - availability.From.Value,
                        IsUserSelected = true
                    });

                    canManageDates = true;
                }
                else
                {
                    bookingTimeRanges.Add(new BookingTimeRange
                    {
                        BeginningDateTime = availability.From.Value,
                        Takes = availability.To.Value - availability.From.Value,
                        NotEditable = !availability.IsAvailable
                    });
                }
            }

            // On the main thread: an accepted span becomes the selection; otherwise the selection
            // is cleared and an error toast shown.
            await DeviceExtensions.InvokeOnMainThreadAsync(() =>
            {
                if (canManageDates)
                {
                    SelectedTimeRange = timeRange;
                    return;
                }

                SelectedTimeRange = null;
                ToastService.Error(Translator[StringResources.Translations.TimeNotAvailable], Translator[StringResources.Translations.TimeNotAvailableExtraInfo]);
            });

            // The rebuilt list is published even when the span was rejected.
            BookingTimeRanges = bookingTimeRanges;

            // LoadPrice returns at once when the selection was cleared or carries no discount
            // window.
            await LoadPrice();
        }

        private void SetTimeSlotDiscountState(IEnumerable<AvailabilityInfo> availabilities)
        {
            // Without loaded discounts the picker receives no discount slots, so there is nothing
            // to flag.
            if (TimeSlotDiscounts?.Discounts == null) return;

            var discounts = TimeSlotDiscounts.Discounts.ToList();
            foreach (var discount in discounts)
            {
                // A discount is enabled only when no unavailable slot lies inside its window.
                discount.IsEnabled = CanShowAndSelectTimeSlotDiscount(discount.DiscountAppliedFrom, discount.DiscountAppliedTo, availabilities);
            }

            // The changed list is assigned back to the Discounts property on the same
            // TimeSlotDiscounts object.
            TimeSlotDiscounts.Discounts = discounts;
        }
        
        /// <summary>
        /// Defines if the <see cref="TimeSlotDiscount"/> can be shown and selected
        /// </summary>
        /// <param name="startDate">The start date time</param>
        /// <param name="endDate">The end date time</param>
        /// <param name="availabilities">List of <see cref="AvailabilityInfo"/></param>
        /// <returns>True if no time in the range is unavailable; otherwise false</returns>
        private bool CanShowAndSelectTimeSlotDiscount(TimeSpan startDate, TimeSpan endDate, IEnumerable<AvailabilityInfo> availabilities)
        {
            // Only slots lying wholly inside the window by time of day count: with a window of
            // 12:00 to 14:00, a slot of 11:30 to 12:30 is ignored. A null or empty list yields
            // true.
            IEnumerable<AvailabilityInfo> notAvailableTimes = availabilities?.Where(x => x.From.Value.TimeOfDay >= startDate && x.To.Value.TimeOfDay <= endDate);

            //Are we have a result?
            //Cant select any times that are not available.
            if (notAvailableTimes != null && notAvailableTimes.Any(x => !x.IsAvailable))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Defines if the availability is taken by the current booking
        /// </summary>
        /// <param name="availability">The <see cref="AvailabilityInfo"/></param>
        /// <returns>True if the availability is not available and overlaps the booking time; otherwise false</returns>
        private bool IsUserSelectedBookedTime(AvailabilityInfo availability)
        {
            // True for an unavailable slot that overlaps the booking's own start and end, using
            // the same half-open test as AddBookingTimeRanges.
            return !availability.IsAvailable &&
                   _bookingItemModel.StartDate < availability.To.Value &&
                   availability.From.Value < _bookingItemModel.EndDate;
        }

        #endregion

        #region Helpers
        
        /// <summary>
        /// Gets locations time slots discounts
        /// Adds the price percentage reduction
        /// </summary>
        private async Task SetTimeSlotDiscounts()
        {
            // Discounts need the booking item's centre and product type; without it the current
            // value is left as is.
            if (_bookingItemModel == null) return;

            // The weekday is mapped to WeekDayType by member name, using the day of the week of
            // Date.
            var result = await _workspacesDiscountsRemoteService.GetLocationTimeSlotsDiscounts(_bookingItemModel.CentreNumber, _bookingItemModel.ProductTypeId, Enum.Parse<WeekDayType>(Date.DayOfWeek.ToString()));

            // On a failed call the previous value is kept, including one loaded for an earlier
            // date.
            if (result.IsSuccessful)
            {
                TimeSlotDiscounts = result.Data;
            }
        }

        /// <summary>
        /// Sets the discount percentage and type
        /// Sets IsSelected to false
        /// </summary>
        private void SetSelectedTimeRangeDiscount()
        {
            // Values are reset first so none from a previous window carry over; if several
            // discounts match, the last one wins.
            SelectedTimeRange.TimeSlotDiscount.DiscountPercentage = 0;
            SelectedTimeRange.TimeSlotDiscount.IsSelected = false;
            SelectedTimeRange.TimeSlotDiscount.DiscountType = PriceModifierType.Unknown;

            if (TimeSlotDiscounts?.Discounts == null) return;

            foreach (var discount in TimeSlotDiscounts.Discounts)
            {
                if (SelectedTimeRange.TimeSlotDiscount.DiscountAppliedFrom == discount.DiscountAppliedFrom &&
                    SelectedTimeRange.TimeSlotDiscount.DiscountAppliedTo == discount.DiscountAppliedTo)
                {
                    SelectedTimeRange.TimeSlotDiscount.DiscountPercentage = discount.DiscountPercentage;
                    SelectedTimeRange.TimeSlotDiscount.IsSelected = discount.IsSelected;
                    SelectedTimeRange.TimeSlotDiscount.DiscountType = discount.DiscountType;
                }
            }
        }

        /// <summary>
        /// Defines if the booking to create is a fix booking
        /// </summary>
        /// <returns>Returns true if it is a fix booking; otherwise false</returns>
        private bool IsFixBooking()
        {
            // A fix booking needs a booking item and the serviced-office time flag to be false.
            return _bookingItemModel != null && !_canManageTimeOnServicedOffice;
        }

        /// <summary>
        /// Defines if an inventory availability id match the booking item id
        /// </summary>
        /// <param name="inventoryAvailability">An instance of a <see cref="InventoryAvailability"/></param>
        /// <returns>True if id's match; otherwise false</returns>
        private bool InventoryIdMatchBookingItemId(InventoryAvailability inventoryAvailability)
        {
            // Matches against the stored breakdown request's InventoryId, not the booking item's.
            return inventoryAvailability.InventoryId == _inventoryBreakdownRequest.InventoryId;
        }

        #endregion

        #region Private Fields

        private readonly ICentreRemoteService _centreRemoteService;
        private readonly IDateTimePickerDialog _dateTimePickerDialog;
        private readonly IWorkspacesDiscountsRemoteService _workspacesDiscountsRemoteService;

        /// <summary>
        /// Set on navigation and changed in place when the day changes; every breakdown call sends
        /// it.
        /// </summary>
        private InventoryAvailabilityBreakdownRequest _inventoryBreakdownRequest;
        /// <summary>
        /// Source of the existing booking's times, ids, centre and product type; null when no
        /// booking item was passed.
        /// </summary>
        private BookingItemModel _bookingItemModel;
        private bool _canManageTimeOnServicedOffice;

        private DateTime _date;
        private TimeSpan _startOfTheDay;
        private TimeSpan _endOfTheDay;
        private CultureInfo _currentCulture;
        private BookingTimeRange _selectedTimeRange;
        /// <summary>
        /// May be null, in which case ConfirmAsync only navigates back.
        /// </summary>
        private StarAndEndDateTimePickerParameters _startAndEndDateTimePickerParameters;
        private List<BookingTimeRange> _bookingTimeRanges;
        private TimeSlotDiscounts _timeSlotDiscounts;
        private string _totalPrice;
        private bool _isPriceCalculating;

        #endregion
    }
}
