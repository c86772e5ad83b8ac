/*
 * Drives the review-booking page through its lifecycle. It reads optional navigation parameters
 * when the view is appearing and again once it has appeared, builds the price and starts the hold
 * timer from the temporary reservation on initialization, and loads billing, payment, invoice,
 * company and skill data when the page is loaded. Incoming values are written into state that
 * other members share, such as TemporaryReservation, Reservation, Booking and _paymentMethodList.
 * Change notifications for dependent properties are raised by hand after each write. OnLoaded
 * reads Reservation and its Workspace without a null check, so a reservation must already be set
 * before it runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Abstractions.Application;
using GalroNex.Pantheon.Core.Analytics;
using GalroNex.Pantheon.Core.Analytics.Models;
using GalroNex.Pantheon.Core.Analytics.Models.FeedbackWidget;
using GalroNex.Pantheon.Core.Common.Helpers;
using GalroNex.Pantheon.Core.Common.Logger;
using GalroNex.Pantheon.Core.Common.Models.Navigation;
using GalroNex.Pantheon.Core.Common.ViewModels;
using GalroNex.Pantheon.Core.Generics;
using GalroNex.Pantheon.Core.Models.Booking.Skills;
using GalroNex.Pantheon.Core.Models.Search.Booking.Availability;
using GalroNex.Pantheon.Core.Models.Skills;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.Services;
using GalroNex.Pantheon.Core.ViewModels.Accounts;
using GalroNex.Pantheon.Core.ViewModels.Accounts.AddressAndTaxInformation;
using GalroNex.Pantheon.Core.ViewModels.Accounts.AddressAndTaxInformation.Components;
using GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments;
using GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.Components;
using GalroNex.Pantheon.Core.ViewModels.Accounts.InvoiceContactConfirmation;
using GalroNex.Pantheon.Core.ViewModels.NewsAndUpdates.Skills;
using GalroNex.Pantheon.Core.ViewModels.Search.Booking;
using GalroNex.Pantheon.Core.ViewModels.Search.Booking.Components;
using GalroNex.Pantheon.Core.ViewModels.Search.Booking.Helpers;
using GalroNex.Pantheon.Core.ViewModels.Search.ReviewBookingPage.BookingLocationSkills.Components;
using GalroNex.Pantheon.Models.Models.Accounts.AddressAndTaxInformation;
using GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments;
using GalroNex.Pantheon.Models.Models.Booking;
using GalroNex.Pantheon.Models.Models.Booking.Recurrence;
using GalroNex.Pantheon.Models.Models.Common;
using GalroNex.Pantheon.Models.Models.Contacts;
using GalroNex.Pantheon.Models.Models.Home;
using GalroNex.Pantheon.Models.Models.Operator;
using GalroNex.Pantheon.Models.Models.Operator.Location;
using GalroNex.Pantheon.Models.Models.RateCards;
using GalroNex.Pantheon.Models.Models.RateCards.Catalogues;
using GalroNex.Pantheon.Models.Models.Skills;
using GalroNex.Pantheon.Models.Models.TemporaryReservation;
using Xamarin.CommunityToolkit.Helpers;
using Xamarin.Forms;
using CL = GalroNex.Pantheon.Core.Common.Models.CoreLabels;
using EL = GalroNex.Pantheon.Core.Common.Models.ExceptionLabels;
using GL = GalroNex.Pantheon.Core.Common.Models.GlobalLabels;
using NL = GalroNex.Pantheon.Core.Common.Models.NavigationLabels;
using PG = GalroNex.Pantheon.Core.Common.Models.Enums.PageTypes;

namespace GalroNex.Pantheon.Core.ViewModels.Search
{
    #region Partial - ViewModel

    /// <summary>
    /// A viewmodel for the review book workplace page.
    /// </summary>
    public sealed partial class ReviewBookingPageViewModel : BaseViewModel
    {
        #region Lifecycle

        /// <inheritdoc />
        public override async Task OnXamarinViewAppearingAsync(INavigationParameters parameters, CancellationToken cancellationToken)
        {
            // Each parameter key is optional and checked on its own; a missing key leaves the
            // matching state as it was.
            if (parameters.TryGetValue(NL.NavigationReoccuranceParameter, out string _reoccurrenceText))
            {
                SelectedReccurenceText = _reoccurrenceText;
            }

            // Writes the adder's id and names into the temporary reservation, then raises
            // SelectedAdder explicitly after the write.
            if (parameters.TryGetValue(NL.TeamMemberModelParameter, out TeamMemberModel adder))
            {
                SetAdderDetailsInTemporaryReservation(adder.Id, adder.PersonalName.FirstName, adder.PersonalName.LastName);
                OnPropertyChanged(nameof(SelectedAdder));
            }

            // This block runs before the TemporaryReservation parameter further down is applied,
            // so the card-centre check here sees the reservation that was already held, not one
            // arriving in the same parameters.
            if (parameters.TryGetValue(NL.ServiceCatalogueSelectedServicesParameter, out List<ServiceModel> selectedServices))
            {
                BuildBookedServices(selectedServices);

                // Temporary card details are fetched only when the reservation carries a card
                // centre number, and the two card-visibility properties are re-raised after that
                // await completes.
                if (TemporaryReservation?.CardCentreNumber != null)
                {
                    await SetTemporaryPaymentCardDetailsAsync(cancellationToken);

                    OnPropertyChanged(nameof(MainCardDetailsVisible));
                    OnPropertyChanged(nameof(IsSetupCardVisible));
                }
            }

            if (parameters.TryGetValue(NL.SearchArchivedTitleParameter, out string notificationDescription))
            {
                _notificationDescription = notificationDescription;
            }

            // IsSuite is re-raised right after the reservation is replaced.
            if (parameters.TryGetValue(NL.ReservationParameter, out ReservationModel reservation))
            {
                Reservation = reservation;
                OnPropertyChanged(nameof(IsSuite));
            }

            if (parameters.TryGetValue(NL.HostTeamMemberModelParameter, out TeamMemberModel host))
            {
                SetHostDetailsInTemporaryReservation(host.Id, host.PersonalName.FirstName, host.PersonalName.LastName);
            }

            // Replaces the temporary reservation wholesale after logging it; the adder and host
            // writes above went into the previous instance.
            if (parameters.TryGetValue(NL.TemporaryReservationParameter, out TemporaryReservation temporaryReservation))
            {
                this.Log().Debug(CL.TemporaryReservationModelParameter, nameof(TemporaryReservation));
                TemporaryReservation = temporaryReservation;
            }

            if (parameters.TryGetValue(NL.ContactLanguageParameter, out List<ContactLanguage> contactLanguages))
            {
                _contactLanguages = contactLanguages;
            }

            // A present but null booking is ignored, so an existing Booking is never cleared by
            // this parameter.
            if (parameters.TryGetValue(NL.KeyBookingItemParameter, out BookingItemModel keyBookingItem) && keyBookingItem != null)
            {
                Booking = keyBookingItem;
            }
        }

        /// <inheritdoc />
        public override async Task OnXamarinViewAppearedAsync(
            INavigationParameters parameters,
            CancellationToken cancellationToken)
        {
            // The recurrence text is rebuilt from the enum name via ToString, overwriting any text
            // set from the reoccurrence parameter while appearing; SetReoccurrenceAsync then
            // applies the selection.
            if (parameters.TryGetValue(NL.ReoccurenceItemParameter, out BookingRecurrenceTypeItem recurrenceItem))
            {
                SelectedReccurenceItem = recurrenceItem;
                SelectedReccurenceText = SelectedReccurenceItem.BookingRecurrenceType.ToString();

                await SetReoccurrenceAsync(cancellationToken);
            }

            // Same adder key as during appearing, but here no SelectedAdder notification is
            // raised.
            if (parameters.TryGetValue(NL.TeamMemberModelParameter, out TeamMemberModel member))
            {
                SetAdderDetailsInTemporaryReservation(member.Id, member.PersonalName.FirstName, member.PersonalName.LastName);
            }

            if (parameters.TryGetValue(NL.PaymentItemParameter, out PaymentItemViewModel paymentMethod))
            {
                PaymentMethod = paymentMethod;

                // The loader is hidden through the main-thread dispatcher because it changes UI
                // state.
                await DeviceExtensions.InvokeOnMainThreadAsync(HidePaymentMethodListLoader);
            }

            if (parameters.TryGetValue(NL.PaymentCardParameter, out PaymentCard confirmedCard))
            {
                // The list is copied with ToList, or started empty when null, and the field is
                // then replaced rather than mutated in place; with two known methods the field
                // ends up holding three.
                var paymentMethods = _paymentMethodList != null
                    ? _paymentMethodList.ToList()
                    : new List<GetPaymentMethodResponse>();

                // The confirmed card is recorded with type MasterCard, so the Card-type lookup in
                // OnLoaded does not match this entry.
                paymentMethods.Add(new GetPaymentMethodResponse
                {
                    PaymentCard = confirmedCard,
                    PaymentMethodType = PaymentMethodType.MasterCard
                });

                _paymentMethodList = paymentMethods;
                PaymentMethod = new PaymentItemViewModel(confirmedCard, Translator);
                _paymentMethodAdded = true;

                OnPropertyChanged(nameof(MainCardDetailsVisible));
                OnPropertyChanged(nameof(IsSetupCardVisible));

                // Telemetry reports _selectedPaymentMethod's type, or the enum's default value
                // when it is null, not the PaymentMethod assigned just above.
                AnalyticsService.BookingLocationSearchPaymentMethodReviewTelemetry(
                    Reservation,
                    _analyticsSearchSource,
                    _selectedPaymentMethod?.PaymentType ?? default);

                await DeviceExtensions.InvokeOnMainThreadAsync(HideIsSetupCard);
            }

            // Only an explicit true hides the company-details prompt; false or an absent key
            // leaves it unchanged.
            if (parameters.TryGetValue(NL.HideAddCompanyDetailsParameter, out bool shouldHideAddCompanyDetails)
                && shouldHideAddCompanyDetails)
            {
                AddCompanyDetailsVisible = false;
            }

            // The invoice contact is reloaded only when the confirmation flag is present and true.
            if (parameters.TryGetValue(NL.IsInvoiceContactConfirmed, out bool confirmation) && confirmation)
            {
                await SetInvoiceContactAsync(cancellationToken);
            }
        }

        /// <inheritdoc />
        public override async Task InitializeAsync(CancellationToken cancellationToken)
        {
            if (TemporaryReservation is not null)
            {
                TimeSlot timeSlot = TemporaryReservation.Slots.FirstOrDefault();

                // True only for exactly one slot that is provisional; two slots, or one
                // non-provisional slot, give false.
                IsProvisionalBookingSingleSlot = TemporaryReservation.Slots.Count == 1 && TemporaryReservation.Slots.First().IsProvisional;

                if (timeSlot is not null)
                {
                    // The price is copied from the first slot; a slot without a room type yields
                    // unit id 0 and a null unit name.
                    BookingPrice = new Price
                    {
                        Unit = new IdNamePair
                        {
                            Id = timeSlot.RoomType != null ? (timeSlot.RoomType.Id) : 0,
                            Name = timeSlot.RoomType?.Description
                        },
                        AmountExTax = timeSlot.Price.AmountExTax,
                        UnitPrice = timeSlot.Price.UnitPrice,
                        UnitDiscount = timeSlot.Price.UnitDiscount,
                        DiscountPercentage = timeSlot.DiscountPercentage,
                        Tax = timeSlot.Price.Tax,
                        TotalPrice = timeSlot.Price.TotalPrice,
                        TotalDiscount = timeSlot.Price.TotalDiscount,
                        Currency = timeSlot.Price.Currency
                    };

                    // TotalPrice mirrors the slot's total, and TaxName and the summary text are
                    // refreshed from the new price.
                    TotalPrice = timeSlot.Price.TotalPrice;
                    OnPropertyChanged(nameof(TaxName));
                    SetReviewPriceSummaryText();

                    // We assume that the slot with lowest expiry time is the first one
                    _hotLockTimer.StartTimer(timeSlot.Expiry - DateTime.UtcNow);
                }
            }
            else
            {
                // Without a reservation only the error message is stored; the page navigates back
                // only when company setup is complete and otherwise stays open.
                _message = Translator[GL.ErrorUnknown];

                if (UserContext.IsCompanySetupCompleted)
                {
                    await NavigationService.NavigateBackAsync();
                }
            }
        }


        /// <summary>
        /// Loads the page data.
        /// </summary>
        /// <param name="cancellationToken">A cancellation token.</param>
        public async Task OnLoaded(CancellationToken cancellationToken)
        {
            ShowLoader(false);

            // If any slot is provisional, only the total-price loader is set up and the method
            // returns early, so none of the data below loads and the final HideLoader call is
            // never reached.
            if (TemporaryReservation?.Slots?.Exists(t => t.IsProvisional) == true)
            {
                await SetTotalPriceLoaderAsync();
                return;
            }

            // Called without await and with a default token, so this method neither waits for it
            // nor cancels it.
            SetPartnerDetailsAsync(default);

            // With company setup complete, billing addresses, payment methods and invoice contacts
            // load concurrently; otherwise payment methods are skipped and the add-company-details
            // prompt is shown instead.
            if (UserContext.IsCompanySetupCompleted)
            {
                await Task.WhenAll(
                    SetBillingAddressesAsync(cancellationToken),
                    SetPaymentMethodsAsync(cancellationToken),
                    SetInvoiceContactsAsync(cancellationToken));
            }
            else
            {
                await Task.WhenAll(
                    SetBillingAddressesAsync(cancellationToken),
                    SetInvoiceContactsAsync(cancellationToken));

                AddCompanyDetailsVisible = true;
            }

            // Company details load only after the concurrent loads above have finished.
            await SetCompanyDetailsAsync();

            // For Adding new Temporary card details in the UX.
            if (TemporaryReservation?.CardCentreNumber != null && UserContext.IsCompanySetupCompleted)
            {
                // Unlike the appearing path, this refetch also requires company setup to be
                // complete.
                await SetTemporaryPaymentCardDetailsAsync(cancellationToken);
            }

            // An existing booking pre-fills the form: slot adding is hidden, and reference,
            // services, host and invoice contact are copied from it before the services are
            // rebuilt.
            if (Booking != null)
            {
                IsAddToSlotsVisible = false;
                PurchaseOrderReference = Booking.PurchaseOrderReference;
                _skillItems = Booking.BookedServices;
                SelectedHost = Booking.HostContact;
                SelectedInvoiceContact = Booking.InvoiceContact;
                SelectedTimeSlotForNavigate = TemporaryReservation.Slots.FirstOrDefault();
                BuildBookedServices(_skillItems);

                // Uses the first Card-type entry; _paymentMethodList is loaded above only when
                // company setup is complete, so it may be null here and then no payment method is
                // set.
                var paymentCard = _paymentMethodList?.FirstOrDefault(pm => pm.PaymentMethodType == PaymentMethodType.Card);

                if (paymentCard != null)
                {
                    // Builds the item from the card itself when one is attached, otherwise from
                    // the method type alone.
                    PaymentMethod = paymentCard.PaymentCard != null
                        ? new PaymentItemViewModel(paymentCard.PaymentCard, Translator)
                        : new PaymentItemViewModel(paymentCard.PaymentMethodType, Translator);
                }
            }

            if (TemporaryReservation?.Slots.Count > 0)
            {
                // The room name is taken from the first slot only when at least one slot exists.
                RoomName = ReservationPlaceAndTypeHelper.GetRoomName(Reservation, TemporaryReservation.Slots[0]);
            }

            // A null MeetingRoomTypeId is passed as 0 via GetValueOrDefault.
            RoomTypeName = ReservationPlaceAndTypeHelper.GetRoomTypeName(
                Reservation.MeetingRoomTypeId.GetValueOrDefault(),
                Reservation.Workspace.ProductVariantTypeId,
                Reservation.RoomConfigurationId,
                Reservation.Workspace.Capacity,
                Translator);

            if (UserContext.IsCompanySetupCompleted)
            {
                // Location terms and conditions are loaded only after company setup is complete.
                await SetLocationTermsAndConditionsAsync(cancellationToken);
            }

            await LoadBookingSkillsAsync();
            // The HideLoader task is discarded, so the method returns without waiting for the
            // loader to hide.
            _ = HideLoader(false);
        }
        #endregion
    }
    #endregion
}
