/*
 * Holds the review-booking view model's loaders for country and fiscal reference data, the
 * start/end time change popup, recurrence slot expansion and a guard run when the page is left.
 * Both loaders call the API, store a result in a field only on success, and return the raw
 * response so callers can check it. The time picker's result callback writes into the shared
 * SelectedTimeSlotForNavigate before saving it. Recurrence changes append the slots returned by
 * the reservation service after the existing Slots and move the reservation end to the latest slot
 * end.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Linq.Expressions;
using System.Threading;
using System.Threading.Tasks;
using Essential.LabelView;
using GalroNex.Pantheon.Api.Requests;
using GalroNex.Pantheon.Core.Abstractions.Application;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Core.Common.ExtensionMethods;
using GalroNex.Pantheon.Core.Common.Models;
using GalroNex.Pantheon.Core.Common.PropertyReferenceWrapper;
using GalroNex.Pantheon.Core.Common.ViewModels;
using GalroNex.Pantheon.Core.Common.ViewModels.Picker;
using GalroNex.Pantheon.Core.Common.ViewModels.Picker.StartAndEndDateTimePicker;
using GalroNex.Pantheon.Core.Common.ViewModels.Popups;
using GalroNex.Pantheon.Core.Converters;
using GalroNex.Pantheon.Core.Converters.Base;
using GalroNex.Pantheon.Core.Enums;
using GalroNex.Pantheon.Core.Extensions;
using GalroNex.Pantheon.Core.Extensions.Extensions;
using GalroNex.Pantheon.Core.Managers;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.Services;
using GalroNex.Pantheon.Core.Utils;
using GalroNex.Pantheon.Core.ViewModels.Common.Pages;
using GalroNex.Pantheon.Core.ViewModels.Common.Popups;
using GalroNex.Pantheon.Core.ViewModels.Search.Booking;
using GalroNex.Pantheon.Core.ViewModels.Search.Booking.Components;
using GalroNex.Pantheon.Diagnostics;
using GalroNex.Pantheon.Models.Models;
using GalroNex.Pantheon.Models.Models.Availabilities;
using GalroNex.Pantheon.Models.Models.BookingRules;
using GalroNex.Pantheon.Models.Models.Booking;
using GalroNex.Pantheon.Models.Models.Bundles;
using GalroNex.Pantheon.Models.Models.Calendar;
using GalroNex.Pantheon.Models.Models.Centres;
using GalroNex.Pantheon.Models.Models.Centres.Occupancy;
using GalroNex.Pantheon.Models.Models.Common;
using GalroNex.Pantheon.Models.Models.Coverages;
using GalroNex.Pantheon.Models.Models.Enums;
using GalroNex.Pantheon.Models.Models.Prices;
using GalroNex.Pantheon.Models.Models.Recurring;
using GalroNex.Pantheon.Models.Models.Recurring.Enums;
using GalroNex.Pantheon.Models.Models.Security.Enums;
using GalroNex.Pantheon.Models.Models.TemporaryReservation;
using GalroNex.Pantheon.Models.Models.Teams;
using GalroNex.Pantheon.Models.Models.Workspace;
using GalroNex.Pantheon.Models.Models.Workspace.Availabilities;
using Newtonsoft.Json;
using Xamarin.CommunityToolkit.Extensions;
using Xamarin.Forms;
using Xamarin.Forms.GoogleMaps;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;
using CommonResource = GalroNex.Pantheon.Core.Resources.Common;
using CommunityToolkit = Xamarin.CommunityToolkit.Effects.CommunityToolkit;
using GalroNex.Pantheon.Models.Models.CompanyRooms;
using GalroNex.Pantheon.Models.Models.DayPass;
using GalroNex.Pantheon.Models.Models.FiscalStatus;
using GalroNex.Pantheon.Core.Common.ViewModels.MakeBooking;
using GalroNex.Pantheon.Core.ViewModels.Search.Booking.Helpers;
using TimeSlot = GalroNex.Pantheon.Models.Models.TemporaryReservation.TimeSlot;

namespace GalroNex.Pantheon.Core.ViewModels.Search
{
    public sealed partial class ReviewBookingPageViewModel : BaseViewModel
    {
        #region Private Methods

        /// <summary>
        /// Picks the ISO code of the first country whose currency code equals the centre's currency
        /// code. If no country matches, _countryIso becomes null. The response is returned whether
        /// or not it succeeded.
        /// </summary>
        private async Task<ResponseData> GetCountries(CancellationToken cancellationToken)
        {
            ResponseData<IEnumerable<Country>> response = await _pantheonApiService.GetCountries(cancellationToken);

            if (response.IsSuccessful)
            {
                _countryIso = response.Data.FirstOrDefault(x => x.Currency.Code == CentreMetadataInformation.CurrencyCode)?.Iso;
            }

            return response;
        }

        /// <summary>
        /// The centre comes from the reservation first, then the temporary reservation. If both are
        /// missing, a null country code is sent. A failed or empty response leaves any earlier
        /// configuration in place.
        /// </summary>
        private async Task<ResponseData> GetFiscalStatusTypes()
        {
            Centre centre = _reservation?.Centre ?? _temporaryReservation?.Centre;

            ResponseData<FiscalStatusTypesConfiguration> fiscalTypesResponse = await _pantheonApiService.GetFiscalStatusTypesConfiguration(centre?.Address?.CountryIsoCode);

            if (fiscalTypesResponse.IsSuccessful && fiscalTypesResponse.Data is not null)
            {
                _fiscalStatusTypesConfiguration = fiscalTypesResponse.Data;
            }

            return fiscalTypesResponse;
        }

        /// <summary>
        /// The picker is bounded by the workspace's earliest and latest reservation times. Where
        /// these are missing, it falls back to the whole day of the reservation's start date. For
        /// example, a start on day D gives a range from D 00:00 to one tick before midnight, which
        /// is D 23:59:59.9999999.
        /// </summary>
        private async Task TimePickerCommand(TimeSlot timeSlot)
        {
            // Raises change notifications for both validity properties so that bindings
            // re-evaluate once the times change.
            void Callback() { OnPropertyChanged(nameof(IsStartTimeValid)); OnPropertyChanged(nameof(IsAnyTimeValid)); }

            await NavigationService.NavigateToPopupWithResult<StartAndEndDateTimePickerPopupViewModel, StarAndEndTimePickerResult>(new StartAndEndTimePickerParameters(Reservation.Workspace.EarliestAvailableReservation ?? Reservation.StartDate.Date, Reservation.Workspace.LatestReservation ?? Reservation.StartDate.Date.AddDays(1).AddTicks(-1))
            {
                Title = Translator[StringResources.ReviewBookingPage_PopupChangeTimeTitle],
                InitialStartDate = SelectedTimeSlotForNavigate.StartTime,
                InitialEndDate = SelectedTimeSlotForNavigate.EndTime,
                AreControlsVisible = true
            }, async result =>
            {
                // Writes the picked times into the shared slot in place, so the save below sends
                // the new range.
                SelectedTimeSlotForNavigate.EndTime = result.EndDateTime;
                SelectedTimeSlotForNavigate.StartTime = result.StartDateTime;
                
                // Passes the new range and the tapped slot to
                // SetIsRoomDifferentSelectedTimeSlotIsFirstIndex before anything is saved.
                SetIsRoomDifferentSelectedTimeSlotIsFirstIndex(result.StartDateTime, result.EndDateTime, timeSlot);

                // The notifications are queued on the main thread without being awaited, so the
                // save starts straight away.
                DeviceExtensions.InvokeOnMainThreadAndForget(Callback);
                await SaveTimeSlot(SelectedTimeSlotForNavigate);
            });
        }

        #endregion
        
        #region Recurrence Methods

        /// <summary>
        /// HideLoader runs on both the success and the failure path, but it is not reached if the
        /// awaited call throws.
        /// </summary>
        private async Task ChangedReccurenceValueCommand(CancellationToken cancellationToken)
        {
            ShowLoader();

            ResponseData<List<TimeSlot>> apiSlotsData = await _reservationService.AddReservationSlots(TemporaryReservation.Id, SelectedReccurenceItem, cancellationToken);

            if (apiSlotsData.IsSuccessful && apiSlotsData.Data?.Count > 0)
            {
                // Puts the existing slots before the returned ones, then rebuilds the collection
                // from the merged list. For example, one existing slot plus three returned slots
                // gives four slots, so ShowRecurringSlots becomes true.
                apiSlotsData.Data.InsertRange(0, Slots);
                Slots = new ObservableCollection<TimeSlot>(apiSlotsData.Data);
                ShowRecurringSlots = Slots.Count() > 1;
                DeviceExtensions.InvokeOnMainThreadAndForget(() => InvokeOnPropertyChanged(nameof(Slots)));
                // The merged list includes the original slots, so the latest end among all of them
                // becomes the reservation end time.
                DateTime? endDate = apiSlotsData.Data.OrderByDescending(x => x.EndTime).First().EndTime;
                ReservationEndTime(endDate);
            }
            else
            {
                // A failed or empty result clears the recurrence choice, so the selector shows
                // nothing selected.
                SelectedReccurenceItem = null;
                SelectedReccurenceText = null;
            }

            HideLoader();
        }

        #endregion

        /// <summary>
        /// Returns true when leaving the page may go ahead. Only a blank promo code combined with a
        /// running promo code operation leads to further checks; in every other case, leaving is
        /// allowed.
        /// </summary>
        private async Task<bool> IfChangesWereMadeAndUserDidNotSaveThem(INavigationParameters parameters)
        {
            if (string.IsNullOrWhiteSpace(_promoCode) && _promoCodeOperation.IsRunning)
            {
                //will be true if user select another value from popup and then press phone back button
                if (parameters.TryGetValue(NavigationParametersKeys.IsFromPopup, out bool isFromPopup) && isFromPopup)
                {
                    // A return from a popup is allowed without asking the user to confirm.
                    return true;
                }

                //for android phone back button navigation
                if (parameters.NavigationMode == NavigationMode.Back)
                {
                    // The confirmation popup shows the leave-confirmation text as its title.
                    NavigationParameters parametersToPass = new NavigationParameters
                    {
                        { BasePopupPageViewModel.PopupDisplayTitleParameterKey, Translator[StringResources.CloseBookingFlowPopup_LeaveConfirmationText] }
                    };

                    bool shouldLeave = await PopupService.ShowPopupWithResult<LeaveConfirmationPopupPageViewModel, bool>(parametersToPass);
                    
                    // The stack is trimmed back to MakeBookingPageViewModel only when a Booking
                    // exists and the user confirmed leaving. In both cases the user's answer is
                    // still returned.
                    if (Booking is not null)
                    {
                        if (shouldLeave)
                        {
                            NavigationService.RemoveFromStackTill<MakeBookingPageViewModel>();
                        }
                    }

                    return shouldLeave;
                }

                // Forward navigation that did not come from a popup is left to
                // CheckPendingChanges.
                return await CheckPendingChanges(parameters);
            }

            return true;
        }
    }
}
