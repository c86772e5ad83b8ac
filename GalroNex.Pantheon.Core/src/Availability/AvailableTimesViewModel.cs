/*
 * Drives a screen that lists the time slots for one inventory item on a chosen date and returns
 * the slot the user picks to the caller. Navigation parameters supply the availability request, an
 * optional existing booking and a callback. OnNavigatedToAsync stores them, and
 * GetAvailabilityAsync then fetches the availability, turns each slot into a BookingTimeRange and
 * sets the bounds of the visible day. Picking another date rewrites the stored request and fetches
 * again. Confirm is enabled only while a slot is selected, and it hands the start and end to the
 * callback before navigating back.
 */
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Data;
using GalroNex.Pantheon.Core.Common.Extensions;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Common.ViewModels.Picker;
using GalroNex.Pantheon.Core.Domain.RemoteServices;
using GalroNex.Pantheon.Core.Extensions;
using GalroNex.Pantheon.Core.Home.Models;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.ViewModels;
using GalroNex.Pantheon.Models.Constants;
using GalroNex.Pantheon.Models.Models.Booking;
using GalroNex.Pantheon.Models.Models.Centres;
using GalroNex.Pantheon.Models.Models.Common.Schedule;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.CommunityToolkit.ObjectModel;
using static GalroNex.Pantheon.Core.Common.Utils.SharedConstants;

namespace GalroNex.Pantheon.Core.Availability
{
    public class AvailableTimesViewModel : BaseViewModel
    {

        readonly IDateTimePickerDialog dateTimePickerDialog;
        readonly ICentreRemoteService centreRemoteService;
        /// <summary>
        /// Kept for the whole life of the screen, because DateSelected rewrites its Date so that
        /// each refetch asks for the newly picked day.
        /// </summary>
        InventoryAvailabilityBreakdownRequest inventoryAvailabilityBreakdownRequest;
        BookingItemModel bookingItemModel;
        /// <summary>
        /// Filled from the IsRebooking parameter. When it is true, IsRebook returns false, so the
        /// existing booking is neither preselected nor used to mark slots.
        /// </summary>
        bool shouldGetAvailability;
        DateTime date;
        TimeSpan start, end;
        CultureInfo currentCulture;
        BookingTimeRange selectedTimeRange;
        /// <summary>
        /// Holds the callback that Confirm invokes. Without it, Confirm only navigates back.
        /// </summary>
        StarAndEndDateTimePickerParameters starEndDtParams;
        List<BookingTimeRange> bookingTimeRanges;

        public AvailableTimesViewModel(IBaseService baseService, ICentreRemoteService centreRemoteService, IDateTimePickerDialog dateTimePickerDialog) : base(baseService)
        {
            CurrentCulture = Translator.CurrentCultureInfo;
            this.centreRemoteService = centreRemoteService;
            this.dateTimePickerDialog = dateTimePickerDialog;
            BookingTimeRanges = new List<BookingTimeRange>();
            SelectDateCommand = new CustomAsyncCommand(DateSelected);
            ConfirmCommand = new CustomAsyncCommand(Confirm, CanConfirm);
        }

        public List<BookingTimeRange> BookingTimeRanges
        {
            get { return bookingTimeRanges; }
            set => SetProperty(ref bookingTimeRanges, value);
        }

        public DateTime Date
        {
            get { return date; }
            set => SetProperty(ref date, value);
        }

        public BookingTimeRange SelectedTimeRange
        {
            get { return selectedTimeRange; }
            set
            {
                // Raising CanExecuteChanged after every assignment keeps ConfirmCommand's enabled
                // state tied to whether a slot is selected.
                SetProperty(ref selectedTimeRange, value);
                ConfirmCommand.RaiseCanExecuteChanged();
            }
        }

        public TimeSpan StartOfTheDay
        {
            get { return start; }
            set => SetProperty(ref start, value);
        }

        public TimeSpan EndOfTheDay
        {
            get { return end; }
            set => SetProperty(ref end, value);
        }

        public CultureInfo CurrentCulture
        {
            get { return currentCulture; }
            set => SetProperty(ref currentCulture, value);
        }

        public IAsyncCommand SelectDateCommand { get; }
        public IAsyncCommand ConfirmCommand { get; }

        /// <summary>
        /// All parameters must be read before GetAvailabilityAsync runs, because that method reads
        /// the request, the booking and the IsRebooking flag from these fields.
        /// </summary>
        public override async Task OnNavigatedToAsync(INavigationParameters navigationParameters, CancellationToken cancellationToken)
        {
            ShowLoader(false);
            await base.OnNavigatedToAsync(navigationParameters, cancellationToken);
            if (navigationParameters.TryGetValue(NavigationParameterKeys.InventoryAvailabilityBreakdownRequest, out inventoryAvailabilityBreakdownRequest))
            {
                // Date is a notifying property, so it is set on the main thread.
                await DeviceExtensions.InvokeOnMainThreadAsync(() => { Date = inventoryAvailabilityBreakdownRequest.Date; });
            }
            
            if (navigationParameters.TryGetValue(NavigationParameterKeys.StarAndEndDateTimePickerParameters, out StarAndEndDateTimePickerParameters starAndEndDateTimePickerParameters))
            {
                starEndDtParams = starAndEndDateTimePickerParameters;
            }
            
            navigationParameters.TryGetValue(NavigationParameterKeys.BookingItemModel, out bookingItemModel);
            // A missing IsRebooking entry leaves the flag false, so passing a booking alone turns
            // on rebook handling.
            navigationParameters.TryGetValue(NavigationParameterKeys.IsRebooking, out shouldGetAvailability);
            await GetAvailabilityAsync(cancellationToken);
        }

        async Task GetAvailabilityAsync(CancellationToken cancellationToken = default)
        {
            var availabilityResponse = await ProcessRequest(()
                   => centreRemoteService.GetInventoryAvailabilityBreakdown(inventoryAvailabilityBreakdownRequest, cancellationToken));

            // Every status except CouldNotConnectToServer goes to HandleRequestError with an empty
            // status map, so connection failures skip that handling here.
            if (availabilityResponse.Status != ResponseStatus.CouldNotConnectToServer)
            {
                HandleRequestError(availabilityResponse, new Dictionary<ResponseStatus, string>());
            }

            // The list is assigned even when the call fails or returns no availabilities, so a
            // failed load clears the previous slots.
            var calendarList = new List<BookingTimeRange>();

            if (availabilityResponse.IsSuccessful && availabilityResponse.Data?.Availabilities != null)
            {
                // In rebook mode, when the shown day is the booking's start day, the existing
                // booking is preselected as an editable user slot lasting its end minus its start.
                // Preselecting it also enables Confirm.
                if (IsRebook() && Date == bookingItemModel.StartDate.Date)
                {
                    await DeviceExtensions.InvokeOnMainThreadAsync(() => { 
                        SelectedTimeRange = new BookingTimeRange
                        {
                            BeginningDateTime = bookingItemModel.StartDate,
                            IsUserSelected = true,
                            NotEditable = false,
                            Takes = bookingItemModel.EndDate - bookingItemModel.StartDate
                        };
                    });
                }
                
                GetIntervalsFromAvailabilities(calendarList, availabilityResponse.Data);

                // StartOfTheDay comes from the first listed slot's From, and EndOfTheDay comes
                // from the last listed slot's To, in the order the service returns them.
                var firstAvailability = availabilityResponse.Data.Availabilities.FirstOrDefault();
                var lastAvailability = availabilityResponse.Data.Availabilities.LastOrDefault();

                if (firstAvailability != null)
                {
                    StartOfTheDay = firstAvailability.From.Value.TimeOfDay;
                }
                if (lastAvailability != null)
                {
                    EndOfTheDay = lastAvailability.To.Value.TimeOfDay;
                    // When the last slot ends on a later date, the whole-day difference is added
                    // and 30 minutes are subtracted. For example, a first From of 08:00 on day 1
                    // and a last To of 00:00 on day 2 give 00:00 plus one day minus 30 minutes, so
                    // EndOfTheDay is 23:30.
                    if (lastAvailability.To.Value.Date > firstAvailability.From.Value.Date)
                    {
                        EndOfTheDay = EndOfTheDay.Add(new TimeSpan((lastAvailability.To.Value.Date - firstAvailability.From.Value.Date).Days, 0, 0, 0)) - TimeSpan.FromMinutes(30);
                    }
                }
            }
            BookingTimeRanges = calendarList;
            HideLoader();
        }

        void GetIntervalsFromAvailabilities(List<BookingTimeRange> calendarList, AvailableInventoryInfo availableInventoryInfo)
        {
            // Outside rebook mode both window bounds stay at DateTime.MinValue, but they are only
            // compared when isRebook is true.
            var isRebook = IsRebook();
            var bookingDateTime = DateTime.MinValue;
            var bookingEndDateTime = DateTime.MinValue;

            if (isRebook)
            {
                // The booking window is widened by 30 minutes on each side only when the booking
                // is on this same inventory and its ProductTypeId is 14000, 8000 or 3000. A
                // 10:00–11:00 booking then covers 09:30–11:30.
                var shouldAddBuffer = bookingItemModel.InventoryId == availableInventoryInfo.InventoryId &&
                                        (bookingItemModel.ProductTypeId == 14000 ||
                                        bookingItemModel.ProductTypeId == 8000 ||
                                        bookingItemModel.ProductTypeId == 3000) ? true : false;

                if (shouldAddBuffer)
                {
                    bookingDateTime = bookingItemModel.StartDate.AddMinutes(-30);
                    bookingEndDateTime = bookingItemModel.EndDate.AddMinutes(30);
                }                
                else
                {
                    bookingDateTime = bookingItemModel.StartDate;
                    bookingEndDateTime = bookingItemModel.EndDate;
                }
            }

            foreach (var availability in availableInventoryInfo.Availabilities)
            {
                // Slots starting at 23:30 are never added to the list.
                if (availability.From.Value.TimeOfDay == TimeSpan.FromHours(23.5))
                {
                    continue;
                }
                else if (isRebook && bookingDateTime < availability.To.Value && availability.From.Value < bookingEndDateTime)
                {
                    // A slot overlaps the window when it starts before the window's end and ends
                    // after the window's start. Such slots are left editable, and only those that
                    // are unavailable and overlap the booking itself are flagged as the user's.
                    calendarList.Add(new BookingTimeRange
                    {
                        BeginningDateTime = availability.From.Value,
                        Takes = availability.To.Value - availability.From.Value,
                        IsUserSelected = DetermineSelectedByUserTime(availability)
                    });
                }
                else
                {
                    // Every other slot is read-only exactly when the service reports it
                    // unavailable.
                    calendarList.Add(new BookingTimeRange
                    {
                        BeginningDateTime = availability.From.Value,
                        Takes = availability.To.Value - availability.From.Value,
                        NotEditable = !availability.IsAvailable
                    });
                }
            }
        }

        private bool IsRebook()
        {
            // Rebook handling needs a booking item and a false IsRebooking parameter.
            return bookingItemModel != null && !shouldGetAvailability;
        }

        bool DetermineSelectedByUserTime(AvailabilityInfo availability)
        {
            // Uses the booking's unbuffered times. For a 10:00–11:00 booking, an unavailable
            // 10:30–11:00 slot is flagged, but 09:30–10:00 is not, since 10:00 < 10:00 fails.
            return !availability.IsAvailable && bookingItemModel.StartDate < availability.To.Value && availability.From.Value < bookingItemModel.EndDate;
        }

        async Task DateSelected()
        {
            var today = DateTime.Today;
            var dateSelected = await dateTimePickerDialog.PickDate(Translator[WidgetIdentifiers.EndDate], Translator[WidgetIdentifiers.EndDate], null, Date, today);
            // A null result means the picker closed without a date, and nothing changes.
            if (dateSelected != null)
            {
                Date = (DateTime)dateSelected;
                // The stored request is updated before refetching so that the new day is
                // requested.
                inventoryAvailabilityBreakdownRequest.Date = Date;
                ShowLoader();
                // Clearing the selection disables Confirm until a slot on the new day is chosen,
                // although GetAvailabilityAsync may preselect the rebooked slot again.
                SelectedTimeRange = null;
                DeviceExtensions.InvokeOnMainThreadAndForget(() => ConfirmCommand.RaiseCanExecuteChanged());
                await GetAvailabilityAsync();
                HideLoader();
            }
        }

        async Task Confirm()
        {
            // The result joins Date through WithTime with the slot's start and with its start plus
            // Takes, and both values get an unspecified DateTimeKind. If no callback was passed,
            // nothing is sent.
            starEndDtParams
                ?.DataSelectionConfirmed
                ?.Execute(new StarAndEndDateTimePickerResult
                {
                    StarDateTime = Date.WithTime(SelectedTimeRange.BeginningDateTime).ToUnspecifiedDatetimeKind(),
                    EndDateTime = Date.WithTime(SelectedTimeRange.BeginningDateTime.Add(SelectedTimeRange.Takes)).ToUnspecifiedDatetimeKind()
                });

            // Navigation back happens whether or not a callback ran.
            await NavigationService.NavigateBackAsync();
        }

        /// <summary>
        /// ConfirmCommand checks this, and the SelectedTimeRange setter and DateSelected raise
        /// CanExecuteChanged to refresh it.
        /// </summary>
        bool CanConfirm()
            => SelectedTimeRange != null;
    }
}
