/*
 * Drives the booking review screen: it holds the reservation, slot, price and payment state,
 * derives the flags that gate payment changes and booking completion, and moves that state between
 * pages. On arrival, OnNavigatedToAsync fills the state through InitParameters and then, unless
 * eai, ShouldCheckAvailability or HasUnexpectedError is set, runs the config, terms, URL and
 * workspace calls one after another. Setters whose values feed derived flags raise change
 * notifications for those flags, so bound views re-read them. The same state is packed back into
 * navigation parameters when going back or forward to confirmation.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Constants;
using GalroNex.Pantheon.Core.Common.Extensions;
using GalroNex.Pantheon.Core.Common.View;
using GalroNex.Pantheon.Core.Domain.Models.Booking;
using GalroNex.Pantheon.Core.Domain.Models.Common;
using GalroNex.Pantheon.Core.Domain.Models.Financial;
using GalroNex.Pantheon.Core.Domain.Models.Membership;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.ViewModels;
using GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.Components;
using GalroNex.Pantheon.Api.Domain.Resilience.Constants;
using GalroNex.Pantheon.Models.Models.Booking;
using GalroNex.Pantheon.Models.Models.Centres;
using GalroNex.Pantheon.Models.Models.Common;
using GalroNex.Pantheon.Models.Models.Common.View;
using GalroNex.Pantheon.Models.Models.Tariff;
using GalroNex.Pantheon.Models.Models.TemporaryReservation;
using GalroNex.Pantheon.Models.Validation.Models.Booking;
using Xamarin.Forms.Internals;
using PersonalName = GalroNex.Pantheon.Models.Models.Common.PersonalName;

namespace GalroNex.Pantheon.Core.Search
{
    public partial class ReviewBookingPageViewModel : BaseViewModel
    {
        /// <summary>
        /// Setting a different method reprices every slot through CalculateTotalPrice and then
        /// notifies each flag that reads the payment method; an equal value makes SetProperty
        /// return false, so nothing is recalculated.
        /// </summary>
        public PaymentItemViewModel PaymentMethod
        {
            get => eae;

            set
            {
                if (SetProperty(ref eae, value))
                {
                    CalculateTotalPrice();
                    OnPropertyChanged(nameof(CanChangePaymentMethod));
                    OnPropertyChanged(nameof(IsPaymentMethodExpire));
                    OnPropertyChanged(nameof(CanExecuteCompleteBookingCommand));
                    OnPropertyChanged(nameof(AddPaymentMethodAvailable));
                    OnPropertyChanged(nameof(PaymentMethodTitle));
                }
            }
        }

        /// <summary>
        /// True only when at least one slot's flag equals true and the method can still be changed,
        /// so an expired card is ignored once eai is set or the total is not positive.
        /// </summary>
        public bool IsPaymentMethodExpire => Slots.Any(x => x.IsPaymentMethodExpire == true) && CanChangePaymentMethod; 

        /// <summary>
        /// A null BookingPrice or TotalPrice makes the lifted comparison false, so a missing price
        /// blocks changing the method just as a zero total does.
        /// </summary>
        public bool CanChangePaymentMethod => !eai && BookingPrice?.TotalPrice > 0;

        /// <summary>
        /// Two independent routes: the first needs eai false, a card centre number, a positive
        /// total and hidden company details; the second needs only a current method of type None
        /// and overrides all other conditions.
        /// </summary>
        public bool AddPaymentMethodAvailable =>
            (!eai
            && TemporaryReservation?.CardCentreNumber != null
            && BookingPrice?.TotalPrice > 0
            && !AddCompanyDetailsVisible)
            || PaymentMethod?.PaymentType == PaymentTypes.None;

        /// <summary>
        /// Raises AddPaymentMethodAvailable on change because that flag reads this value.
        /// </summary>
        public bool AddCompanyDetailsVisible
        {
            get => eam;
            set
            {
                if (SetProperty(ref eam, value))
                {
                    OnPropertyChanged(nameof(AddPaymentMethodAvailable));
                }
            }
        }
        
        /// <summary>
        /// A card shows the translated PayWith text, a space, then the card number; any other type
        /// shows its own Title, and no method shows an empty string.
        /// </summary>
        public string PaymentMethodTitle
        {
            get
            {
                if (PaymentMethod == null)
                {
                    return string.Empty;
                }

                return PaymentMethod.PaymentType == PaymentTypes.Card ?
                    Translator[TranslationConstants.PayWith] + StringConstants.EmptySpace + PaymentMethod.CardNumber :
                    PaymentMethod.Title;
            }
        }

        public bool CanEditRoom
        {
            get => eaa;
            set => SetProperty(ref eaa, value);
        }

        /// <summary>
        /// Formats the host's name with the LastName format in the translator's current culture;
        /// null when no host is selected.
        /// </summary>
        public string HostContact => SelectedHost == null
            ? null
            : SelectedHost.PersonalName.ToString(PersonalName.PersonalNameFormat.LastName,
                Translator.CurrentCultureInfo);

        public string BillingContact => SelectedInvoiceContact == null
            ? null
            : SelectedInvoiceContact.PersonalName.ToString(PersonalName.PersonalNameFormat.LastName,
                Translator.CurrentCultureInfo);

        /// <summary>
        /// Every clause must hold. The payment clause passes with a real method (not None) or with
        /// a total of exactly zero: TotalPrice 0 with PaymentMethod null passes, TotalPrice 25 with
        /// a None method fails, and a null TotalPrice compares unequal to 0, so a method is then
        /// required.
        /// </summary>
        public bool CanExecuteCompleteBookingCommand =>
            CanAmendBooking
            && TemporaryReservation != null
            && !dzy
            && !ShouldCheckAvailability
            && ((PaymentMethod != null && PaymentMethod.PaymentType != PaymentTypes.None)
                || BookingPrice?.TotalPrice == 0)
            && !IsPaymentMethodExpire;

        public bool CanExecuteSlotButton => true;

        /// <summary>
        /// Notifies CanExecuteCompleteBookingCommand on every set, whether or not SetProperty saw a
        /// change.
        /// </summary>
        public bool ShouldCheckAvailability
        {
            get => ebi;
            set
            {
                SetProperty(ref ebi, value);
                OnPropertyChanged(nameof(CanExecuteCompleteBookingCommand));
            }
        }

        public bool ShowRecurringSlots
        {
            get => dzx;
            set => SetProperty(ref dzx, value);
        }

        /// <summary>
        /// Like ShouldCheckAvailability, notifies the completion flag on every assignment.
        /// </summary>
        public bool CanAmendBooking
        {
            get => eac;
            set
            {
                SetProperty(ref eac, value);
                OnPropertyChanged(nameof(CanExecuteCompleteBookingCommand));
            }
        }

        /// <summary>
        /// Reads only the first slot; false when Slots is null, empty or that slot's flag is not
        /// true.
        /// </summary>
        public bool HasAvailableServices => Slots?.FirstOrDefault()?.HasAvailableServices == true;

        /// <summary>
        /// Exactly one person picks the singular key; any other count, or a null Reservation, picks
        /// the plural key.
        /// </summary>
        public string PeopleText => Reservation?.NumberOfPeople == 1
            ? Translator["SinglePerson"]
            : Translator["MultiplePeople"];

        public List<BookingInfoMessages> InfoMessages
        {
            get => dzo;
            set => SetProperty(ref dzo, value);
        }

        /// <summary>
        /// The base call runs first, then InitParameters, which may itself call
        /// PrepareReservationAsync. The follow-up loads are awaited in sequence, so an exception in
        /// one stops the ones after it.
        /// </summary>
        public override async Task OnNavigatedToAsync(INavigationParameters navigationParameters, CancellationToken cancellationToken)
        {
            await base.OnNavigatedToAsync(navigationParameters, cancellationToken);
            await InitParameters(navigationParameters, cancellationToken);
            if (eai || ShouldCheckAvailability || HasUnexpectedError)
            {
                return;
            }
            
            await GetConfigAsync(cancellationToken);
            await GetCermaAsync(cancellationToken);
            await GetTermsAndConditionsAsync(cancellationToken);
            await GetDirectDebitUrlAsync(cancellationToken);
            await GetLocationGuidanceUrlAsync(cancellationToken);
            await PostWorkspaceDetailsAsync(cancellationToken);
        }

        /// <summary>
        /// Leaving the page disposes the timer and details through DisposeTimerAndDetailsAsync.
        /// </summary>
        public override Task OnNavigatedFromAsync(INavigationParameters navigationParameters)
        {
            return DisposeTimerAndDetailsAsync();
        }

        /// <summary>
        /// Back navigation is allowed only while BackNavigationAvailable is true and
        /// BackRequestLocked is false.
        /// </summary>
        public override Task<bool> CanNavigateFromAsync(INavigationParameters navigationParameters)
        {
            return Task.FromResult(BackNavigationAvailable && !BackRequestLocked);
        }

        /// <summary>
        /// PaymentMethod is assigned after TemporaryReservation and Slots, so the
        /// CalculateTotalPrice call in its setter sees the new values instead of returning early on
        /// nulls.
        /// </summary>
        private async Task InitParameters(INavigationParameters navigationParameters, CancellationToken cancellationToken = default)
        {
            eai = navigationParameters.GetValue<bool>(NavigationParameters.IsExternalPaymentConfirmed);
            dzy = navigationParameters.GetValue<bool>(NavigationParameters.IsCompanySetupCompleted);
            CanAmendBooking = navigationParameters.GetValue<bool>(NavigationParameters.CanAmendBooking);
            _canChangePattern = navigationParameters.GetValue<bool>(NavigationParameters.CanChangePattern);
            _showExternalPayments = navigationParameters.GetValue<bool>(NavigationParameters.ShouldShowExternalPayments);
            ShouldCheckAvailability = navigationParameters.GetValue<bool>(NavigationParameters.ShouldCheckAvailability);
            Reservation = navigationParameters.GetValue<ReservationModel>(NavigationParameters.Reservation);
            TemporaryReservation = navigationParameters.GetValue<TemporaryReservation>(NavigationParameters.TemporaryReservation);
            SelectedHost = navigationParameters.GetValue<ContactSimple>(NavigationParameters.SelectedHost);
            SelectedInvoiceContact = navigationParameters.GetValue<ContactSimple>(NavigationParameters.SelectedInvoiceContact);
            Slots = navigationParameters.GetValue<ObservableCollection<TimeSlot>>(NavigationParameters.Slots);
            BookingPrice = navigationParameters.GetValue<Price>(NavigationParameters.BookingPrice);
            PaymentMethod = navigationParameters.GetValue<PaymentItemViewModel>(NavigationParameters.PaymentMethod);
            TotalPrice = navigationParameters.GetValue<decimal>(NavigationParameters.TotalPrice);
            RoomName = navigationParameters.GetValue<string>(NavigationParameters.RoomName);

            // Skips PrepareReservationAsync when dzy is set or an unexpected error is already
            // flagged.
            if (dzy || HasUnexpectedError)
            {
                return;
            }
            await PrepareReservationAsync(cancellationToken);
        }

        /// <summary>
        /// Differs from InitParameters: CanAmendBooking is the negation of
        /// IsEarlierVersionExtending, eaa is read from CanRoomChange, and PrepareReservationAsync
        /// is not called.
        /// </summary>
        private async Task InitExtendParameters(INavigationParameters navigationParameters, CancellationToken cancellationToken = default)
        {
            eai = navigationParameters.GetValue<bool>(NavigationParameters.IsExternalPaymentConfirmed);
            dzy = navigationParameters.GetValue<bool>(NavigationParameters.IsCompanySetupCompleted);
            _showExternalPayments = navigationParameters.GetValue<bool>(NavigationParameters.ShouldShowExternalPayments);
            ShouldCheckAvailability = navigationParameters.GetValue<bool>(NavigationParameters.ShouldCheckAvailability);
            Reservation = navigationParameters.GetValue<ReservationModel>(NavigationParameters.Reservation);
            CanAmendBooking = !navigationParameters.GetValue<bool>(NavigationParameters.IsEarlierVersionExtending);

            // Written to the field, so no CanEditRoom change notification is raised here.
            eaa = navigationParameters.GetValue<bool>(NavigationParameters.CanRoomChange);
            _canChangePattern = navigationParameters.GetValue<bool>(NavigationParameters.CanChangePattern);
            TemporaryReservation = navigationParameters.GetValue<TemporaryReservation>(NavigationParameters.TemporaryReservation);
            SelectedHost = navigationParameters.GetValue<ContactSimple>(NavigationParameters.SelectedHost);
            SelectedInvoiceContact = navigationParameters.GetValue<ContactSimple>(NavigationParameters.SelectedInvoiceContact);
            Slots = navigationParameters.GetValue<ObservableCollection<TimeSlot>>(NavigationParameters.Slots);
            BookingPrice = navigationParameters.GetValue<Price>(NavigationParameters.BookingPrice);
            PaymentMethod = navigationParameters.GetValue<PaymentItemViewModel>(NavigationParameters.PaymentMethod);
            TotalPrice = navigationParameters.GetValue<decimal>(NavigationParameters.TotalPrice);
            RoomName = navigationParameters.GetValue<string>(NavigationParameters.RoomName);
        }

        public async Task CancelReservation(CancellationToken cancellationToken = default)
        {
            await CancelReservationAsync();
        }

        /// <summary>
        /// Returns the current state to the previous page so it can rebuild the booking;
        /// IsAddCardFromReview, IsAddCardCancelled and ShouldNotSetSlot are always sent as true.
        /// </summary>
        private async Task NavigateBackAsync(CancellationToken cancellationToken = default)
        {
            var popupParameters = new NavigationParameters
            {
                { NavigationParameters.ShouldShowExternalPayments, _showExternalPayments },
                { NavigationParameters.IsExternalPaymentConfirmed, IsExternalPaymentConfirmed },
                { NavigationParameters.ShouldCheckAvailability, ShouldCheckAvailability },
                { NavigationParameters.Reservation, Reservation },
                { NavigationParameters.SelectedHost, SelectedHost },
                { NavigationParameters.SelectedInvoiceContact, SelectedInvoiceContact },
                { NavigationParameters.TemporaryReservation, TemporaryReservation },
                { NavigationParameters.Slots, Slots },
                { NavigationParameters.BookingPrice, BookingPrice },
                { NavigationParameters.PaymentMethod, PaymentMethod },
                { NavigationParameters.CurrenciesCollection, PaymentCurrenciesCollection },
                { NavigationParameters.IsAddCardFromReview, true },
                { NavigationParameters.CanChangePattern, _canChangePattern },
                { NavigationParameters.CanRoomChange, CanEditRoom },
                { NavigationParameters.IsAddCardCancelled, true },
                { NavigationParameters.TotalPrice, TotalPrice },
                { NavigationParameters.CanAmendBooking, CanAmendBooking },
#pragma warning disable CS0612 // Type or member is obsolete
                { NavigationParameters.ShouldNotSetSlot, true },
#pragma warning restore CS0612 // Type or member is obsolete
                { NavigationParameters.RoomName, RoomName },
            };

            await NavigationService.GoBackAsync(popupParameters);
        }

        private async Task ExecuteCompleteBookingAsync(CancellationToken cancellationToken = default)
        {
            await CompleteBookingAsync();
        }

        /// <summary>
        /// Host and invoice contact default to the current user only when none is chosen and
        /// company setup is completed. The timer callback discards the OnTimerElapsedAsync task, so
        /// the timer does not wait for it to finish.
        /// </summary>
        private void InitContactsAndTimer(CancellationToken cancellationToken = default)
        {
            if (SelectedHost == null && UserContext.IsCompanySetupCompleted)
            {
                SetSelectedHost(UserContext.ContactId, UserContext.PersonalName.FirstName, UserContext.PersonalName.LastName);
            }

            if (SelectedInvoiceContact == null && UserContext.IsCompanySetupCompleted)
            {
                SetSelectedInvoiceContact(UserContext.ContactId, UserContext.PersonalName.FirstName, UserContext.PersonalName.LastName);
            }
            
            dyt.Init(() => _ = OnTimerElapsedAsync(cancellationToken));
        }

        /// <summary>
        /// Builds the list as dze, dzf; the first banner goes at index 1 between them and the rest
        /// are appended after dzf. With banners A, B, C the result is dze, A, dzf, B, C; with none
        /// it is dze, dzf. TemporaryReservation must not be null here.
        /// </summary>
        private void SetInfoMessages()
        {
            var messages = new List<BookingInfoMessages>() { dze, dzf };

            if (TemporaryReservation.BannerMessages?.Count > 0)
            {
                messages.Insert(1, new BookingInfoMessages(TemporaryReservation.BannerMessages[0], toastType: ToastType.Default));
                foreach (var bannerMessage in TemporaryReservation.BannerMessages.Skip(1))
                {
                    messages.Add(new BookingInfoMessages(bannerMessage, toastType: ToastType.Default));
                }
            }

            InfoMessages = messages;
        }

        /// <summary>
        /// The slot applies its start-time change against this view model first, so the rebuilt
        /// messages reflect the new selection.
        /// </summary>
        private async Task OnStartTimeSelectedAsync(TimeSlot timeSlot)
        {
            timeSlot.ReviewBookingStartTimeSelected(this);
            SetInfoMessages();
        }

        /// <summary>
        /// Closes the slot popup before touching the reservation, then returns early if there is no
        /// temporary reservation.
        /// </summary>
        private async Task ApplySlotChangesAsync(CancellationToken cancellationToken = default)
        {
            await CloseShowMoreSlotPopupAsync();

            if (TemporaryReservation == null)
            {
                return;
            }

            // Only the second tuple item, the date range used for the availability check, is
            // needed.
            var (_, dateFromCheckAvailability) = UpdateReservation();

            // If the temporary reservation's Start and End equal the range's From and To dates, it
            // is kept and a new check is needed only when the slots changed; loading is cleared
            // only when no check follows.
            if (dateFromCheckAvailability != null
                && TemporaryReservation.Start == dateFromCheckAvailability.From?.Date
                && TemporaryReservation.End == dateFromCheckAvailability.To?.Date)
            {
                ShouldCheckAvailability = Reservation.SlotsChanged();
                CreateInfoMessagesIfNeed(Reservation, TemporaryReservation);
                if(!ShouldCheckAvailability)
                    IsLoading = false;

                return;
            }

            // Any other range drops the temporary reservation and forces a check; with it null,
            // the completion flag is false and CalculateTotalPrice returns without work.
            ShouldCheckAvailability = true;
            TemporaryReservation = null;
        }

        private void SetExpandableState(TimeSlot timeSlot)
        {
            Slots.SetExpandableStateForTimeSlot(timeSlot);
        }

        /// <summary>
        /// Prices are recalculated first; invoice goes straight to confirmation, card and direct
        /// debit recalculate slots, and any other type or a null method does nothing more.
        /// </summary>
        private async Task UpdatePaymentAsync()
        {
            CalculateTotalPrice();

            switch (PaymentMethod?.PaymentType)
            {
                case PaymentTypes.Invoice:
                    await NavigateToConfirmationAsync();
                    break;

                case PaymentTypes.DirectDebit:
                case PaymentTypes.Card:
                    await RecalculateSlotsAsync();
                    break;
            }
        }

        /// <summary>
        /// Needs both a temporary reservation and slots; UpdateSlotPrice is applied to each slot in
        /// order.
        /// </summary>
        private void CalculateTotalPrice()
        {
            if (TemporaryReservation == null || Slots == null)
            {
                return;
            }

            Slots.ForEach(UpdateSlotPrice);
        }

        /// <summary>
        /// Copies the first slot's room name into every slot whose name is null or empty. If the
        /// first slot's own name is empty, the others receive that same empty value.
        /// </summary>
        private void FillMissingRoomNames()
        {
            if (Slots == null || !Slots.Any())
            {
                return;
            }

            var roomName = Slots.FirstOrDefault().RoomName;

            Slots.ForEach(timeSlot =>
            {
                if (string.IsNullOrEmpty(timeSlot.RoomName))
                {
                    timeSlot.RoomName = roomName;
                }
            });
        }

        /// <summary>
        /// Fills only slots without models, converting their AvailableServices; existing lists are
        /// kept and a slot with null AvailableServices stays null.
        /// </summary>
        private void InitAvailableServiceModels()
        {
            foreach (var timeSlot in Slots)
            {
                if (timeSlot.AllAvailableServiceModels == null)
                {
                    timeSlot.AllAvailableServiceModels =
                        timeSlot.AvailableServices?.Select(x => x.ToModel())?.ToList();
                }
            }
        }

        /// <summary>
        /// A non-null API result replaces every slot's list, each with its own converted copy of
        /// the same sorted services, and HasAvailableServices is re-announced; a null result leaves
        /// slots and notifications untouched.
        /// </summary>
        private async Task RefreshAvailableServicesAsync()
        {
            var sortedServicesFromApi = await UpdateAvailableServicesAsync();
            if (sortedServicesFromApi != null)
            {
                foreach (var timeSlot in Slots)
                {
                    timeSlot.AllAvailableServiceModels =
                        sortedServicesFromApi
                            .Select(x => x.ToModel())
                            .ToList();
                }

                OnPropertyChanged(nameof(HasAvailableServices));
            }
        }

        /// <summary>
        /// Collects one centre id per checked-in slot that has no completed room selection, so two
        /// such slots at one centre give that id twice.
        /// </summary>
        private async Task CheckRoomSelectionAsync()
        {
            var centreIdsHasCheckedIn = Slots
                .Where(x => x.IsCheckedIn && !x.IsRoomSelectionCompleted)
                .Select(x => x.CentreId)
                .ToList();

            if (centreIdsHasCheckedIn.Any())
            {
                var workspaceRepository = new WorkspaceRepository(UserContext);

                var partnerCentres = new List<Centre>();
                foreach (var centreId in centreIdsHasCheckedIn)
                {
                    var centre = await workspaceRepository.GetCentre(centreId, CancellationToken.None);
                    // Centres whose room capacities do not sum to exactly 1 get room inventory
                    // checks: rooms of 4 and 6 (total 10) qualify, a single one-person room does
                    // not. Only the first slot at that centre is flagged.
                    if (centre.Rooms.Sum(x => x.MaxNumberOfPersons) != 1)
                    {
                        Slots.FirstOrDefault(timeSlot => timeSlot.CentreId == centreId).ShouldCheckRoomInventory =
                            true;
                        partnerCentres.Add(centre);
                    }
                }

                // Re-reads the slots so that only those flagged above open the room selection
                // popup.
                var timeSlotsMeetingRoomsNotExpanded = Slots
                    .Where(x => x.IsCheckedIn
                                && !x.IsRoomSelectionCompleted
                                && x.ShouldCheckRoomInventory)
                    .ToList();

                if (timeSlotsMeetingRoomsNotExpanded.Any())
                {
                    foreach (var timeSlot in timeSlotsMeetingRoomsNotExpanded)
                    {
                        // Popups open one at a time, each awaited before the next; OriginPartnerId
                        // is always taken from the first partner centre found.
                        var params1 = new NavigationParameters
                    {
                        { NavigationParameters.TimeSlot, timeSlot },
                        { NavigationParameters.IsReview, true },
                        { NavigationParameters.IsExtendBooking, Reservation.IsExtendBooking },
                        { NavigationParameters.CanChangePattern, _canChangePattern },
                        { NavigationParameters.Reservation, Reservation },
                        { NavigationParameters.OriginPartnerId, partnerCentres.FirstOrDefault().PartnerId },
                        { NavigationParameters.IsCompanySetupCompleted, dzy },
                    };
                        await NavigationService.NavigateToAsync<MeetingRoomSelectionPopupViewModel>(params1);
                    }
                }
            }
        }

        /// <summary>
        /// Expandable state of collapsed slots is updated before prices are recomputed.
        /// </summary>
        private async Task RecalculateSlotsAsync()
        {
            UpdateExpandableStateForCollapsedSlots();
            CalculateTotalPrice();
        }

        /// <summary>
        /// Incentive slots are those with an applied BookingBonus or UseNowSave incentive;
        /// value-add slots are those with any applied value add. Both lists go to confirmation with
        /// the cancellation flag and the booked tariff.
        /// </summary>
        private async Task NavigateToConfirmationAsync(CancellationToken cancellationToken = default)
        {
            var incentives = Slots.Where(x =>
                x.Incentives != null &&
                x.Incentives.Any(t =>
                    (t.Type == IncentiveTypes.BookingBonus || t.Type == IncentiveTypes.UseNowSave) &&
                    t.IsApplied)).ToList();

            var isValueAdds = Slots.Where(x => x.ValueAdds != null && x.ValueAdds.Any(t => t.IsApplied)).ToList();

            var parameters = new NavigationParameters
            {
                { NavigationParameters.ShouldShowExternalPayments, _showExternalPayments },
                { NavigationParameters.IsExternalPaymentConfirmed, IsExternalPaymentConfirmed },
                { NavigationParameters.ShouldCheckAvailability, ShouldCheckAvailability },
                { NavigationParameters.Reservation, Reservation },
                { NavigationParameters.TemporaryReservation, TemporaryReservation },
                { NavigationParameters.PaymentComplete, true },
                { NavigationParameters.IncentiveTimeSlots, incentives },
                { NavigationParameters.IsValueAddsSlots, isValueAdds },
                { NavigationParameters.WasCancellationActivated, IsCancellationIncluded() },
                { NavigationParameters.RoomName, RoomName },
                { NavigationParameters.BookedTariff, GetTariff() },
            };

            await NavigationService.NavigateToAsync<BookingConfirmationPageViewModel>(parameters);

            // Analytics and the marketing opt-in run only after the navigation call returns.
            Analytics.Reservation(TemporaryReservation, UserContext);
            MarketingOptInRepository.OptInAction();
        }
    }
}
