/*
 * Drives the review-booking step after the user changes duration, start time or services: each
 * change calls the temporary-reservation update API, often re-reads availability, and then
 * refreshes the slots, prices, footer, alerts and booking button. These methods share state on the
 * partial class, mainly TemporaryReservation, Slots, SelectedTimeSlotForNavigate, IsLoading and
 * IsBookingButtonActive, so the order in which they overwrite Slots matters. Pricing goes through
 * BookingPriceCalculator, which reads the service models held on each slot. The remaining helpers
 * build a price-breakdown modal, pick a duration for a time range, check the account's contact and
 * fiscal details, and turn the slots into reservation requests.
 */
using System.Collections.Generic;
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.CommunityToolkit.Extensions;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using System.Runtime.CompilerServices;
using GalroNex.Pantheon.Api.Business.Booking.Features.GetAvailableTime;
using GalroNex.Pantheon.Api.Business.Booking.Services.GetSlotsForTemporaryReservation;
using GalroNex.Pantheon.Api.Business.Booking.TemporaryReservations.DeleteTemporaryReservation;
using GalroNex.Pantheon.Api.Business.Booking.TemporaryReservations.GetAdditionalPricesOfTemporaryReservation;
using GalroNex.Pantheon.Api.Business.Booking.TemporaryReservations.UpdateTimeSlotsForTemporaryReservation;
using GalroNex.Pantheon.Api.Business.Common.Features.CountryDetails;
using GalroNex.Pantheon.Models.Models.Accounts;
using GalroNex.Pantheon.Models.Models.Booking;
using GalroNex.Pantheon.Models.Models.Common;
using GalroNex.Pantheon.Models.Models.Common.View;
using GalroNex.Pantheon.Models.Models.Countries;
using GalroNex.Pantheon.Models.Models.Enums;
using GalroNex.Pantheon.Models.Models.Financial;
using GalroNex.Pantheon.Models.Models.Services;
using GalroNex.Pantheon.Models.Models.TemporaryReservation;
using GalroNex.Pantheon.Models.Models.Workspace;
using GalroNex.Pantheon.Configuration.Core.Configurations;
using GalroNex.Pantheon.Core.Abstractions.Api;
using GalroNex.Pantheon.Core.Abstractions.Application;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Constants;
using GalroNex.Pantheon.Core.Common.Datasets;
using GalroNex.Pantheon.Core.Common.Extensions;
using GalroNex.Pantheon.Core.Common.ViewModels;
using GalroNex.Pantheon.Core.Extensions.Extensions;
using GalroNex.Pantheon.Core.Interfaces;
using GalroNex.Pantheon.Core.Interfaces.Analytics;
using GalroNex.Pantheon.Core.Interfaces.Localization;
using GalroNex.Pantheon.Core.Interfaces.Navigation;
using GalroNex.Pantheon.Core.Interfaces.Updateables;
using GalroNex.Pantheon.Core.Managers;
using GalroNex.Pantheon.Core.Navigation.Parameters;
using GalroNex.Pantheon.Core.ViewModels.Search.Booking.Helpers;
using GalroNex.Pantheon.Core.ViewModels.Search.Booking.Resources.Services;
using GalroNex.Pantheon.Diagnostics;
using Xamarin.Essentials;
using GalroNex.Pantheon.Core.ViewModels.AccountCreationWithBooking;
using GalroNex.Pantheon.Models.Models.Centres;
using GalroNex.Pantheon.Core.Configuration;
using GalroNex.Pantheon.Core.Common.Features.ReviewBooking;
using GalroNex.Pantheon.Core.Services.Analytics;
using GalroNex.Pantheon.Core.Managers.VoucherValidationManager;
using Xamarin.Forms.GoogleMaps;
using GalroNex.Pantheon.Models.Models.Offices;
using GalroNex.Pantheon.Core.Interfaces.Promotions;
using GalroNex.Pantheon.Api.Business.Promotions.Features.GetAppliedPromotion;
using GalroNex.Pantheon.Api.Business.Promotions.Features.RemoveAppliedPromotion;
using GalroNex.Pantheon.Models.Models.Invoice;

namespace GalroNex.Pantheon.Core.ViewModels.Search
{
    public sealed partial class ReviewBookingPageViewModel : BaseViewModel
    {
        private void InitInBackgroundTask(CancellationToken token = default)
        {
            // A default host and invoice contact are created from the signed-in user only when
            // none is set yet and company setup is complete. An existing selection is never
            // replaced.
            if (SelectedHost == null && UserContext.IsCompanySetupCompleted)
            {
                CreateSelectedHost(UserContext.ContactId, UserContext.PersonalName.FirstName, UserContext.PersonalName.LastName);
            }

            if (SelectedInvoiceContact == null && UserContext.IsCompanySetupCompleted)
            {
                CreateSelectedInvoiceContact(UserContext.ContactId, UserContext.PersonalName.FirstName, UserContext.PersonalName.LastName);
            }

            // Start is passed as the Init callback, so the temporary-information process starts
            // only once Init has run it.
            TemporaryInformationProcess.Init(() => { TemporaryInformationProcess.Start(); });
        }

        private void SetBannerMessages()
        {
            // The page's own message always comes first. Inserting the first banner at index 1 in
            // a one-item list is the same as appending it, so banners keep their server order:
            // page message plus banners [a, b] gives [page, a, b]. A null or empty banner list
            // leaves only the page message.
            List<BookingInfoMessages> infoMessages = new List<BookingInfoMessages> { BookingPageInfoMessages };

            if (TemporaryReservation.BannerMessages?.Count > 0)
            {
                infoMessages.Insert(1, new BookingInfoMessages(TemporaryReservation.BannerMessages[0]));
                foreach (var message in TemporaryReservation.BannerMessages.Skip(1))
                {
                    infoMessages.Add(new BookingInfoMessages(message));
                }
            }
            
            InfoMessages = infoMessages;
        }

        private async Task DurationChangeCommand(TimeSlot selectedSlot)
        {
            IsLoading = true;
            TemporaryReservationService.New();
            // Country details are refetched for the reservation's centre. On failure the previous
            // Country is kept.
            var countryResponse = await MakeApiCallAsync(CountryDetailsApi.GetCountryDetails(CredentialManager, TemporaryReservation.CentreDalvivanId, false));

            if (countryResponse != null && countryResponse.Success)
            {
                Country = countryResponse.Response;
            }
            // The selected-slot info is updated before the request is built, so the request is
            // built after the new duration has been applied to the view model.
            UpdateSelectedTimeSlotInfo(selectedSlot);
            var response = await MakeApiCallAsync(UpdateTimeSlotsForTemporaryReservationApi.UpdateTimeSlots(TemporaryReservation.Id, CredentialManager, TemporaryReservation.CentreDalvivanId,
                BuildUpdateTimeSlotsRequest(selectedSlot)));

            if (response != null && response.Success)
            {
                UpdateFooterSummary();
                BookingAnalyticService.TrackBookingResultsEvent(BookingResultsAction.UpdateTimeSlots, AnalyticsHelper.GetBookingResultsEventMessage<UpdatedTimeSlot>(SelectedTimeSlotForNavigate, Duration?.DurationName ?? string.Empty), TemporaryReservation.DateToSearch, TemporaryReservation.SelectedCapacity, TemporaryReservation.Summary.Centre.Address.CountryName);
            }

            // On an update error, a red alert appears only for the already-booked case. Other
            // errors show nothing. The method returns with IsBookingButtonActive unchanged.
            if (!string.IsNullOrEmpty(response?.ErrorMessage))
            {
                if (response.ErrorMessage == ExceptionMessagesConstants.LocationAlreadyBookedException)
                {
                    SetAlertStatus(true, Models.Models.Common.View.ToastType.RedAlert, Title);
                }
                IsLoading = false;
                return;
            }

            // Reached only when there is no error message. A null response or body turns the
            // booking button off.
            await InvokeOnUIThreadAsync(() => IsBookingButtonActive = response?.Response?.CanBookReservation ?? false);

            // Warnings show for 500 ms and are then hidden, with another 500 ms pause. IsLoading
            // stays true for that whole second.
            if (response?.Response?.Warnings?.Length > 0)
            {
                SetAlertStatus(true, Models.Models.Common.View.ToastType.OrangeWarning, Title, response.Response.Warnings);

                await Task.Delay(500);

                SetAlertStatus(false);

                await Task.Delay(500);
            }
            IsLoading = false;
        }

        private void RefreshSlotsFromTemporaryReservation()
        {
            // Each slot is re-synced with the reservation. Nothing happens while either one is
            // unset.
            if (TemporaryReservation != null && Slots != null)
            {
                Slots.ForEach(ApplyTemporaryReservationToSlot);
            }
        }

        private async Task TimeChangeCommand(TimeSlot selectedSlot)
        {
            IsLoading = true;
            TemporaryReservationService.New();

            // The request is built from selectedSlot before Slots is overwritten on the next
            // lines.
            var updateRequest = BuildUpdateTimeSlotsRequest(selectedSlot);

            var updateResponse = await MakeApiCallAsync(UpdateTimeSlotsForTemporaryReservationApi.UpdateTimeSlots(TemporaryReservation.Id, CredentialManager, TemporaryReservation.CentreDalvivanId, updateRequest));

            if (updateResponse != null && updateResponse.Success)
            {
                // Slots first takes the update response's slots. A successful availability call
                // below replaces them again.
                Slots = updateResponse.Response.TimeSlots;

                var response = await MakeApiCallAsync(GetAvailableTimeApi.GetAvailableTime(CredentialManager,
                    TemporaryReservation.CentreDalvivanId, BuildGetAvailableTimeRequest(selectedSlot)));

                if (response != null && response.Success)
                {
                    TemporaryReservation.TimeSlots ??= new List<TimeSlot>();
                    // The start time follows the first available slot. If the availability
                    // response has no slots, the old start time is kept.
                    TemporaryReservation.StartTime = response.Response.TimeSlots.FirstOrDefault()?.StartTime ?? TemporaryReservation.StartTime;
                    TemporaryReservation.TimeSlots.Clear();
                    TemporaryReservation.TimeSlots = response.Response.TimeSlots;
                    Slots = TemporaryReservation.TimeSlots;

                    // Smart-guide text, selected-slot info, date/time text and footer are
                    // refreshed only after Slots and the reservation's slots point at the new
                    // availability list.
                    SmartGuideCapacityService.SetSmartGuideString();
                    UpdateSelectedTimeSlotInfo(selectedSlot);
                    AdjustDataTimeInformation();
                    UpdateFooterSummary();
                    BookingAnalyticService.TrackBookingResultsEvent(BookingResultsAction.StartTimeAndDurationSelected, AnalyticsHelper.GetBookingResultsEventMessage<UpdatedTimeSlot>(SelectedTimeSlotForNavigate, Duration?.DurationName ?? string.Empty), TemporaryReservation.DateToSearch,TemporaryReservation.SelectedCapacity, TemporaryReservation.Summary.Centre.Address.CountryName);

                    if (response.Response.Warnings?.Length > 0)
                    {
                        SetAlertStatus(true, Models.Models.Common.View.ToastType.OrangeWarning, Title, response.Response.Warnings);

                        await Task.Delay(500);

                        SetAlertStatus(false);

                        await Task.Delay(500);
                    }
                }
                else
                {
                    // A failed availability call with a response hides any current alert, waits,
                    // and then shows a red alert. A null response shows nothing.
                    if (response != null)
                    {
                        await Task.Delay(500);
                        SetAlertStatus(false);
                        await Task.Delay(500);
                        SetAlertStatus(true, Models.Models.Common.View.ToastType.RedAlert, Title);
                    }
                }

                // The button is enabled only when a response exists, it has no error message and
                // it has a body. Its CanBookReservation then decides the state. Every other case
                // disables the button.
                if (response != null && string.IsNullOrEmpty(response.ErrorMessage) && response.Response != null)
                {
                    await InvokeOnUIThreadAsync(() => IsBookingButtonActive = response.Response.CanBookReservation);
                }
                else
                {
                    await InvokeOnUIThreadAsync(() => IsBookingButtonActive = false);
                }
            }

            // An update error shows a red alert for the already-booked case and an orange warning
            // with the update-time-or-services text for any other error. Either way the booking
            // button turns off.
            if (!string.IsNullOrEmpty(updateResponse?.ErrorMessage))
            {
                if (updateResponse.ErrorMessage == ExceptionMessagesConstants.LocationAlreadyBookedException)
                {
                    SetAlertStatus(true, Models.Models.Common.View.ToastType.RedAlert, Title);
                }
                else
                {
                    SetAlertStatus(true, Models.Models.Common.View.ToastType.OrangeWarning, Title, theUpdateTimeOrServices);
                }
                await InvokeOnUIThreadAsync(() => IsBookingButtonActive = false);
            }
            // Always cleared here, including when the update call returned null and no alert was
            // shown.
            IsLoading = false;
        }

        /// <summary>
        /// Like TimeChangeCommand, but it works on SelectedTimeSlotForNavigate and uses
        /// ResourceService for the smart-guide text. It does not touch IsLoading or the booking
        /// button.
        /// </summary>
        private async Task ServicesChangeCommand()
        {
            TemporaryReservationService.New();
            var updateRequest = BuildUpdateTimeSlotsRequest(SelectedTimeSlotForNavigate);
            var updateResponse = await MakeApiCallAsync(UpdateTimeSlotsForTemporaryReservationApi.UpdateTimeSlots(TemporaryReservation.Id, CredentialManager, TemporaryReservation.CentreDalvivanId, updateRequest));
            if (updateResponse != null && updateResponse.Success)
            {
                Slots = updateResponse.Response.TimeSlots;
                
                var response = await MakeApiCallAsync(GetAvailableTimeApi.GetAvailableTime(CredentialManager,
                    TemporaryReservation.CentreDalvivanId, BuildGetAvailableTimeRequest(SelectedTimeSlotForNavigate)));

                if (response != null && response.Success)
                {
                    // Unlike TimeChangeCommand, there is no fallback here when the reservation's
                    // slot list is null.
                    TemporaryReservation.TimeSlots.Clear();
                    TemporaryReservation.TimeSlots = response.Response.TimeSlots;
                    Slots = TemporaryReservation.TimeSlots;

                    UpdateSelectedTimeSlotInfo(SelectedTimeSlotForNavigate);

                    UpdateFooterSummary();
                    ResourceService.SetSmartGuideString();
                    BookingAnalyticService.TrackBookingResultsEvent(BookingResultsAction.ServicesSelected, AnalyticsHelper.GetBookingResultsEventMessage<UpdatedTimeSlot>(SelectedTimeSlotForNavigate, Duration?.DurationName ?? string.Empty), TemporaryReservation.DateToSearch,TemporaryReservation.SelectedCapacity, TemporaryReservation.Summary.Centre.Address.CountryName);
                }

                // An availability error ends the method here, so the update-error handling further
                // down is skipped.
                if (!string.IsNullOrEmpty(response?.ErrorMessage))
                {
                    if (response.ErrorMessage == ExceptionMessagesConstants.LocationAlreadyBookedException)
                    {
                        SetAlertStatus(true, Models.Models.Common.View.ToastType.RedAlert, Title);
                    }
                    return;
                }

                // Reached only when the availability response carries no error message; a null
                // response or body shows no warnings.
                if (response?.Response?.Warnings?.Length > 0)
                {
                    SetAlertStatus(true, Models.Models.Common.View.ToastType.OrangeWarning, Title, response.Response.Warnings);

                    await Task.Delay(500);

                    SetAlertStatus(false);

                    await Task.Delay(500);
                }
            }

            // Other update errors here use the OrangeYield toast rather than OrangeWarning.
            if (!string.IsNullOrEmpty(updateResponse?.ErrorMessage))
            {
                if (updateResponse.ErrorMessage == ExceptionMessagesConstants.LocationAlreadyBookedException)
                {
                    SetAlertStatus(true, Models.Models.Common.View.ToastType.RedAlert, Title);
                }
                else
                {
                    SetAlertStatus(true, Models.Models.Common.View.ToastType.OrangeYield, Title, theUpdateTimeOrServices);
                }
            }
        }

        private void SetAdditionalPricesForSlots()
        {
            // Service models are built only for slots that have none yet. Slots that already have
            // models keep them, along with the quantities the user chose. A slot with no
            // AvailableServices stays null.
            foreach (var timeSlot in Slots)
            {
                if (timeSlot.AllAvailableServiceModels == null)
                {
                    timeSlot.AllAvailableServiceModels = timeSlot.AvailableServices
                        ?.Select(service => new ServiceModel(service))
                        .ToList();
                }
            }
        }

        private async Task PriceBreakdownCommand()
        {
            IsLoading = true;
            
            // The request always describes one time slot. It is copied from Slots[0] and uses the
            // reservation's start and end, so Slots must contain at least one element.
            var request = new AdditionalPricesOfTemporaryReservationRequestModel()
            {
                CentreDalvivanId = TemporaryReservation.CentreDalvivanId,
                RoomTypes   = new List<RoomTypeInfo>(){
                    new RoomTypeInfo(){ Id = "", Quantity=1, GroupIds= new List<string>(){""}}
                },
                RoomGroupBookingTypeId = (int)TemporaryReservation.SpaceType,
                SelectedStartTime = TemporaryReservation.StartTime,
                TimeSlots = new List<TimeSlot>(){
                    new TimeSlot(){
                        AvailableServices = Slots[0].AvailableServices,
                        AllAvailableServiceModels = Slots[0].AllAvailableServiceModels?.Where(s =>  s.Quantity > 0).ToList(),
                        DurationDiscount = Slots[0].DurationDiscount,
                        StartTime = TemporaryReservation.StartTime,
                        EndTime = TemporaryReservation.EndTime,
                        RoomName = Slots[0].RoomName,
                        RoomTypeId = Slots[0].RoomTypeId,
                        DesignatedAvailableServices = Slots[0].DesignatedAvailableServices,
                        ShouldCheckAvailability = true
                    }
                }
            };     

            var response = await MakeApiCallAsync(GetAdditionalPricesOfTemporaryReservationApi.GetAdditionalPrices(CredentialManager, request));

            if(response != null && response.Success)
            {
                BookingPrice served  = response.Response.ServedBookingPriceWithoutDiscount;
                BookingPrice allowed = response.Response.AllowedBookingPriceWithoutDiscount;

                // Every cost item whose Id is CostsInTimeRange is removed from the served price in
                // place, which changes the response object itself. LINQ Except also removes
                // duplicate items from the remaining list.
                served.ArrayCostItems = served.ArrayCostItems
                .Except(served.ArrayCostItems.Where(costItem => costItem.Id == CostItemTypeConstants.CostsInTimeRange))
                .ToList();

                // The modal view model is resolved with both prices, the master adjustments and
                // the centre's city. Its slots, translator and reservation id are set afterwards
                // as properties.
                var breakdownPriceViewModel = ModalPagesProvider.Resolve<BreakdownPriceViewModel>(served, allowed, response.Response.MasterApplyAdjustments, TemporaryReservation.Summary.Centre.Address.City);
                breakdownPriceViewModel.TheServedSlots         = Slots;
                breakdownPriceViewModel.Translator             = Translator;
                breakdownPriceViewModel.TemporaryReservationId = TemporaryReservation.Id;
                
                IsLoading = false;
            }
            else
            {   
                // Any failure, including a null response, shows the generic error popup.
                await ErrorPopups.ShowErrorPopup(Translator[StringConstants.Error], Translator[StringConstants.Errors_SomethingWentWrong]);
            }

            // Cleared on both paths. The earlier reset on success is therefore redundant.
            IsLoading = false;
        }

        private void SetExpandableState(TimeSlot timeSlot)
        {
            Slots.SetExpandableStateForTimeSlot(timeSlot);
        }

        private void SelectDurationForTimeRange(DateTime startTime, DateTime endTime, TimeSlot timeSlot)
        {
            SelectedTimeSlotForNavigate = timeSlot;

            // Only the time of day is compared, and custom-range durations are skipped. The first
            // match wins, and PostDurationChangeCommand is queued on the main thread without being
            // awaited. Each non-matching pass resets the selection to the first duration, so with
            // no match the slot ends on Durations' first entry. With an empty Durations, the
            // slot's duration is left unchanged.
            foreach (var duration in Durations)
            {
                // Example: with durations Morning 08:00–12:00 and Afternoon 13:00–17:00, a
                // 13:00–17:00 range first sets Morning on pass one. It then matches Afternoon on
                // pass two and returns.
                if (duration.DiscountAppliedFrom == startTime.TimeOfDay && duration.DiscountAppliedTo == endTime.TimeOfDay && !duration.IsCustomTimeRange)
                {
                    SelectedTimeSlotForNavigate.SelectedDuration = duration;
                    DeviceExtensions.InvokeOnMainThreadAndForget(PostDurationChangeCommand);
                    return;
                }

                SelectedTimeSlotForNavigate.SelectedDuration = Durations.FirstOrDefault();
            }
        }

        private void UpdateSelectedServices(List<ServiceModel> serviceModels)
        {
            // The full list, including zero quantities, is stored on the slot. Only services with
            // a quantity above zero are cached as the selection.
            SelectedTimeSlotForNavigate.AllAvailableServiceModels = serviceModels;
            _selectedServices = serviceModels.Where(serviceModel => serviceModel.Quantity > 0).ToList();
            // The calculator must see the new services before the totals are recomputed below.
            BookingPriceCalculator.UpdateServices(SelectedTimeSlotForNavigate, Slots);
            OnPropertyChanged(nameof(SelectedServices));
            UpdateFinalPricesAndAdditionalCosts();
        }

        private DateTime? GetNextWorkingDayAfterLastSlot()
        {
            // Null when there are no slots or the last one is null. Otherwise the last slot's
            // start time, including its time of day, is carried forward.
            DateTime? nextDate = Slots.LastOrDefault()?.StartTime;

            if (nextDate.HasValue)
            {
                // At least one day is always added, and weekends are skipped. A Friday start gives
                // Saturday, then Sunday, then the following Monday. Holidays are not considered.
                do
                {
                    nextDate = nextDate.Value.AddDays(1);
                }
                while (nextDate.Value.DayOfWeek == DayOfWeek.Saturday || nextDate.Value.DayOfWeek == DayOfWeek.Sunday);
            }

            return nextDate;
        }

        private void SetShouldCheckAvailability(TimeSlot timeSlot, bool shouldCheckAvailability)
        {
            timeSlot.ShouldCheckAvailability = shouldCheckAvailability;
        }

        private void UpdateFinalPricesAndAdditionalCosts()
        {
            BookingPrice finalPrice = BookingPriceCalculator.GetBookingPrice(Slots);

            // When the calculator returns null, the previous BookingPrice and totals are kept. A
            // total of zero is shown as an empty string instead of a formatted price.
            if (finalPrice != null)
            {
                BookingPrice = finalPrice;
                TotalPrice = BookingPrice.TotalPrice;
                TotalPriceFormatted = BookingPrice.TotalPrice == 0 ? string.Empty : TotalPrice.ToPriceFormat(BookingPrice.Currency, Translator);
                OnPropertyChanged(nameof(TotalPriceFormatted));
            }

            // These calculator steps run even when finalPrice is null. GetAdditionalPrices then
            // receives null.
            BookingPriceCalculator.SetTotalPrice(Slots);
            AdditionalPrices = BookingPriceCalculator.GetAdditionalPrices(finalPrice, Slots, Translator);
            BookingPriceCalculator.SetAdditionalPrices(Slots, Translator);

            OnPropertyChanged(nameof(Slots));
            OnPropertyChanged(nameof(AdditionalPrices));
        }

        private bool IsValidContactDetails(Account account, Country country)
        {
            // Account and its BillingAddress are read without null checks, so callers must pass
            // both. A missing country always fails the check.
            if (country == null)
            {
                return false;
            }

            // State and postcode are required only when the country's options say so.
            if (country.Options.IsStateMandatory && string.IsNullOrEmpty(account.BillingAddress.CountyStateProvinceId))
            {
                return false;
            }

            if (country.Options.IsPostCodeMandatory && string.IsNullOrEmpty(account.BillingAddress.Postcode))
            {
                return false;
            }

            if (string.IsNullOrEmpty(account.Id) || string.IsNullOrEmpty(account.Name))
            {
                return false;
            }
            
            if (string.IsNullOrEmpty(account.BillingAddress.AddressLine1) || string.IsNullOrEmpty(account.BillingAddress.City) || string.IsNullOrEmpty(account.BillingAddress.CountryIsoCode))
            {
                return false;
            }

            return true;
        }

        private bool IsValidFiscalStatus(Account account)
        {
            // The selected office's centre is used first, with the selected or visited centre as a
            // fallback.
            Centre centre = SelectedOfficeSearchItem?.Centre ?? SelectedOrVisitedCentre?.Centre;
            // The fiscal check applies only when the centre is in the host country and the host
            // country and its fiscal settings are loaded. In every other case the account passes.
            if (centre?.Address == null || _hostCountry == null || _countryFiscalStatusSettings == null || centre.Address.CountryIsoCode != _hostCountry.CountryIsoCode)
            {
                return true;
            }

            // In that case a fiscal status with a non-zero type is required.
            if (account.FiscalStatus == null || account.FiscalStatus.FiscalStatusTypeId == 0)
            {
                return false;
            }

            // A billing address in the host country must not use a code from the outside-country
            // list. A billing address elsewhere must not use a code from the inside-country list.
            // For example, a host-country billing address with a type listed in
            // FiscalCodesOutsideCountry fails.
            if (account.BillingAddress.CountryIsoCode == _hostCountry.CountryIsoCode)
            {
                if (_countryFiscalStatusSettings.FiscalCodesOutsideCountry.Contains(account.FiscalStatus.FiscalStatusTypeId))
                {
                    return false;
                }
            }
            else
            {
                if (_countryFiscalStatusSettings.FiscalCodesInsideCountry.Contains(account.FiscalStatus.FiscalStatusTypeId))
                {
                    return false;
                }
            }

            return true;
        }

        private async Task<string> UpdateReservation()
        {
            // The string returned by BookingService is passed through unchanged.
            return await BookingService.UpdateTemporaryReservation(TemporaryReservation);
        }
        
        private IEnumerable<SlotReservation> GetSelectedSlotReservations()
        {
            var selectedSlotReservations = new List<SlotReservation>();
            
            // One entry is added per slot, in slot order, even when the slot has no chosen
            // services.
            foreach (var timeSlot in Slots)
            {
                // RequestedServices is null for a slot without service models and an empty list
                // when no quantity is above zero.
                var selectedServices = timeSlot.AllAvailableServiceModels?.Where(serviceModel => serviceModel.Quantity > 0);

                // Only the quantity and service id are sent. Service is left null.
                var serviceReservations = selectedServices?.Select(serviceModel => new ServiceReservation
                {
                    Quantity  = serviceModel.Quantity,
                    ServiceId = serviceModel.ServiceId,
                    Service   = null
                }).ToList();

                selectedSlotReservations.Add(new SlotReservation
                {
                    TemporaryReservationSlotId = timeSlot.Id,
                    RequestedServices = serviceReservations
                });
            }

            return selectedSlotReservations;
        }
    }
}
