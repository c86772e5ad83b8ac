/*
 * Supports the booking review screen by opening a time picker to edit a slot's duration, building
 * the list of selectable price durations, saving a temporary reservation before moving on to
 * payments, and fetching free visits, the microsite terms link and an inventory group id.
 * GotoEditDuration stores the chosen slot in SelectedTimeSlotForNavigate, and LoadPriceDurations
 * then reads it in place of the reservation's own product type and headcount. LoadPriceDurations
 * also reads _freeVisits, which GetFreeVisits replaces only on a successful response. Most service
 * calls go through ProcessRequest and are checked through IsSuccessful before their data is used.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Abstractions.Network;
using GalroNex.Pantheon.Core.Abstractions.Base;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Core.Abstractions.DataStructures;
using GalroNex.Pantheon.Core.Abstractions.Events;
using GalroNex.Pantheon.Core.Abstractions.Managers;
using GalroNex.Pantheon.Core.Base.Callers.Interfaces;
using GalroNex.Pantheon.Core.Base.Formatters.Interfaces;
using GalroNex.Pantheon.Core.Base.Messenger;
using GalroNex.Pantheon.Core.Common.Helpers;
using GalroNex.Pantheon.Core.Common.Models;
using GalroNex.Pantheon.Core.Common.ViewModels;
using GalroNex.Pantheon.Core.Common.ViewModels.Picker.StartAndEndDateTimePicker;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Extensions;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Models.Models.Benefits;
using GalroNex.Pantheon.Models.Models.Booking;
using GalroNex.Pantheon.Models.Models.Centres;
using GalroNex.Pantheon.Models.Models.Contacts;
using GalroNex.Pantheon.Models.Models.Enums;
using GalroNex.Pantheon.Models.Models.Home;
using GalroNex.Pantheon.Models.Models.Invoicing;
using GalroNex.Pantheon.Models.Models.Policies;
using GalroNex.Pantheon.Models.Models.TemporaryReservation;
using GalroNex.Pantheon.Models.Models.Users;
using GalroNex.Pantheon.Models.Models.Workspace;

namespace GalroNex.Pantheon.Core.ViewModels.Search
{
    public sealed partial class ReviewBookingPageViewModel : BaseViewModel
    {
        /// <summary>
        /// Keeps the slot in SelectedTimeSlotForNavigate and opens the picker in single-date mode,
        /// seeded with the slot's start and end; confirming the picker runs EditDurationConfirmed
        /// with the selection.
        /// </summary>
        public async Task GotoEditDuration(TimeSlot timeSlot)
        {
            SelectedTimeSlotForNavigate = timeSlot;
            var parameters = new StarAndEndTimePickerParameters
            {
                DataSelectionConfirmed = new CustomAsyncCommand<StarAndEndTimePickerResult>((selection) => EditDurationConfirmed(selection)),
                IsMultiDate = false,
                StarDateTime = SelectedTimeSlotForNavigate.StartTime.Value,
                EndDateTime = SelectedTimeSlotForNavigate.EndTime.Value
            };

            var navigationParameters = new NavigationParameters
            {
                {NavigationConstants.TitleToDisplay, Translator.Translate(ResourceKeys.EditDuration)},
                {NavigationConstants.StartAndEndTimePickerParameters, parameters}
            };

            await NavigationService.NavigateAsync<StartAndEndTimePickerPageViewModel>(navigationParameters);
        }

        private async Task OpenMicrositeTerms()
        {
            var termsUrl = await GetMicrositeTermsUrl();

            // When the lookup yields a null or empty link, no browser is opened.
            if (!string.IsNullOrEmpty(termsUrl))
            {
                await _browser.OpenAsync(termsUrl);
            }
        }

        /// <summary>
        /// Starts Durations with one selected custom entry spanning the reservation's start and end
        /// times of day, then appends server discounts unless the view is RentLook or a matching
        /// free visit covers the headcount.
        /// </summary>
        private async Task LoadPriceDurations()
        {
            Durations = new List<TimeSlotDiscount>
            {
                new TimeSlotDiscount
                {
                    DiscountAppliedFrom = Reservation.StartDate.TimeOfDay,
                    DiscountAppliedTo = Reservation.EndDate.TimeOfDay,
                    DiscountType = PriceModifierType.None,
                    DiscountTypeLabel = Translator[ResourceKeys.Custom],
                    IsCustomTimeRange = true,
                    IsSelected = true
                }
            };

            var productTypeId = Reservation.MeetingRoomTypeId.GetValueOrDefault();
            var numberOfPeople = Reservation.NumberOfPeople;

            // A slot picked through GotoEditDuration replaces the reservation's product type and
            // headcount for the free-visit check.
            if (SelectedTimeSlotForNavigate is not null)
            {
                productTypeId = SelectedTimeSlotForNavigate.ProductTypeId.GetValueOrDefault();
                numberOfPeople = SelectedTimeSlotForNavigate.NumberOfPeople;
            }

            // Find returns null when no free visit matches this centre and product type, and that
            // counts as no free visit. Because GetFreeVisits keeps only office entries, only an
            // office product type can match.
            var freeVisit = _freeVisits.Find(fv => fv.CentreId == Reservation.SiteId && fv.ProductTypeId == productTypeId);

            // Example: with a free visit of MaxNumberOfPeople 4, a booking for 3 skips the
            // discount request and leaves only the custom entry, while a booking for 5 fetches
            // discounts.
            if (ViewCenterReviewType != CenterReviewType.RentLook &&
                (freeVisit is null || numberOfPeople > freeVisit.MaxNumberOfPeople))
            {
                var timeSlotDiscounts = await ProcessRequest(() => _priceService.GetLocationTimeSlotDiscounts2((GetLocationTimeSlotDiscountsRequestModel)Reservation));

                if (timeSlotDiscounts.IsSuccessful && timeSlotDiscounts.Data != null)
                {
                    foreach (var discount in timeSlotDiscounts.Data.Discounts)
                    {
                        Durations.Add(new TimeSlotDiscount { DiscountAppliedFrom = discount.DiscountAppliedFrom, DiscountAppliedTo = discount.DiscountAppliedTo, DiscountPercentage = discount.DiscountPercentage, DiscountType = discount.DiscountType, DiscountTypeLabel = GetDiscountTypeName(discount) });
                    }
                }
            }

            // Replaces Durations with a new list holding the same entries, so the property ends
            // with a different reference from the list filled in place above.
            Durations = new List<TimeSlotDiscount>(Durations);
        }

        /// <summary>
        /// Moves on to payments even when the save fails; only the card centre number copy depends
        /// on success.
        /// </summary>
        private async Task AddNewBooking(CancellationToken cancellationToken)
        {
            ShowLoader(true, null, false);
            // Whether ProcessRequest produces a response is tied to whether the company setup is
            // complete.
            var response = await ProcessRequest(() =>
                    _reservationService.SaveTempReservationAsync(TemporaryReservation, cancellationToken), isProduceResponse: UserContext.IsCompanySetupCompleted);

            if (response.IsSuccessful)
            {
                TemporaryReservation.CardCentreNumber = response.Data.CardCentreNumber;
            }

            // A host with a blank Id counts as missing, so the current user becomes the default
            // host; the invoice contact below follows the same rule.
            if (SelectedHost is null || string.IsNullOrWhiteSpace(SelectedHost.Id))
            {
                SetDefaultHost(UserContext.ContactId, UserContext.PersonalName.FirstName, UserContext.PersonalName.LastName);
            }

            if (SelectedInvoiceContact is null || string.IsNullOrWhiteSpace(SelectedInvoiceContact.Id))
            {
                SetDefaultInvoiceContact(UserContext.ContactId, UserContext.PersonalName.FirstName, UserContext.PersonalName.LastName);
            }

            await RedirectToPayments(cancellationToken);
            AddCompanyDetailsVisible = false;

            HideLoader(false);
        }

        private async Task<string> GetMicrositeTermsUrl()
        {
            // Passing CancellationToken.None means callers cannot cancel this lookup.
            var policyResponse = await _policiesService.GetBookingTermsLink(CancellationToken.None);

            // The null-conditional access returns null when no policy response comes back.
            return policyResponse?.href;
        }

        private async Task GetFreeVisits(CancellationToken cancellationToken)
        {
            var response = await ProcessRequest(() => _benefitsService.GetFreeVisits2((GetFreeVisitRequestModel)Reservation, cancellationToken));

            // On failure the earlier _freeVisits list is kept unchanged.
            if (!response.IsSuccessful)
            {
                return;
            }

            _freeVisits = response.Data.Where(x => x.ProductTypeId == (int)ReservationProductType.Office).ToList();
        }

        /// <summary>
        /// Returns the passed id unchanged unless the breakdown call succeeds with data; for
        /// example, passing 7 returns 7 on failure, and otherwise returns the response's
        /// InventoryConfigurationTypeId.
        /// </summary>
        private async Task<int?> GetInventoryGroupId(int? inventoryGroupId, InventoryAvailabilityBreakdownRequest request, CancellationToken cancellationToken)
        {
            var breakdownResponse = await ProcessRequest(() => _centreService.GetInventoryGroupIdAndName(request, cancellationToken));
            if (breakdownResponse.IsSuccessful && null != breakdownResponse.Data)
            {
                inventoryGroupId = breakdownResponse.Data.InventoryConfigurationTypeId;
            }

            return inventoryGroupId;
        }
    }
}
