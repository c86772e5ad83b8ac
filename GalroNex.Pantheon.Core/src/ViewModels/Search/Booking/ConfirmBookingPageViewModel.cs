/*
 * Drives the page that confirms a booking held as a temporary reservation, showing its time slots,
 * prices, host, attendees and chosen services. InitializeAwareAsync reads the navigation
 * parameters and must set Reservation and BookingPrice before the temporary reservation and
 * additional prices are processed, because those steps read them. PopulateTimeSlotsInformation
 * then picks one of two modes: a single-slot view with a service list, or a recurring list of
 * collapsed slots. OnNavigatedToAsync merges results coming back from the add-service and
 * invite-attendees pages, and on forward navigation fetches the host's email. The commands open
 * child pages, the centre map and the booking terms link.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Constants;
using GalroNex.Pantheon.Core.Common.Extensions;
using GalroNex.Pantheon.Core.Common.Helpers;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Common.ViewModels;
using GalroNex.Pantheon.Core.Domain.Mappers;
using GalroNex.Pantheon.Core.Extensions;
using GalroNex.Pantheon.Core.Extensions.Extensions;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.ViewModels.Booking;
using GalroNex.Pantheon.Core.ViewModels.Search.Booking.Helpers;
using GalroNex.Pantheon.Core.ViewModels.Search.CentreDetails;
using GalroNex.Pantheon.Models.Models.Booking;
using GalroNex.Pantheon.Models.Models.Centres;
using GalroNex.Pantheon.Models.Models.Common;
using GalroNex.Pantheon.Models.Models.TemporaryReservation;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Essentials.Interfaces;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Core.ViewModels.Search.Booking
{
    public sealed class ConfirmBookingPageViewModel : BaseViewModel
    {
        /// <summary>
        /// Fields without their own property are page state shared between the init step, the
        /// child-page results and the commands; services is only filled in single-slot mode.
        /// </summary>
        Centre centre;
        List<ServiceModel> services;
        bool isRecurring;
        string cancellationTermsUrl;
        string recurrence;
        /// <summary>
        /// Holds the attendees last returned by the invite page, so they can be handed back as the
        /// already selected set when that page opens again.
        /// </summary>
        readonly List<ContactLanguage> contactLanguages;
        readonly IContactRemoteService contactRemoteService;
        readonly IBrowser browser;
        readonly IPoliciesRemoteService policiesRemoteService;
        TemporaryReservation temporaryReservation;
        TimeSlot singleTimeSlot;
        ReservationModel reservation;
        string selectedHost;
        string billingHost;
        string bookingId;
        string referenceNumber;
        string selectedHostEmail;
        string purchaseOrderReference;
        string attendees;
        AdditionalPriceModelList additionalPrices;
        BookingPrice bookingPrice;
        string selectedServiceText;
        /// <summary>
        /// Kept so UpdateAdditionalPriceList can add the deposit line again when the price list is
        /// rebuilt after services change.
        /// </summary>
        string deposit;
        /// <summary>
        /// The full host contact is kept because its Id is needed later to fetch the host's email;
        /// SelectedHost only holds the formatted name.
        /// </summary>
        ContactSimple selectedHostContact;

        public ConfirmBookingPageViewModel(
            IBaseService baseService,
            IPoliciesRemoteService policiesRemoteService,
            IContactRemoteService contactRemoteService,
            IBrowser browser)
            : base(baseService)
        {
            HasBottomNavigationBar = false;
            this.policiesRemoteService = policiesRemoteService;
            this.contactRemoteService = contactRemoteService;
            this.browser = browser;
            contactLanguages = new List<ContactLanguage>();
            // The back button returns to the navigation root rather than to the previous page,
            // leaving the booking flow entirely.
            NavigationBarViewModel.BackCommand = new CustomAsyncCommand(ExecuteOnBackButtonTapped);
            TermsAndConditionsCommand = new CustomAsyncCommand(OpenTermsAndConditionsLink);
            OpenCentreMapCommand = new CustomAsyncCommand(OpenCentreMapPage);
            SelectServicesCommand = new CustomAsyncCommand(OpenAddService);
            AddAttendeesCommand = new CustomAsyncCommand(OpenInviteAttendees);
            OnSlotExpandCommand = new Command<TimeSlot>(ExpandSlot);
        }

        public IAsyncCommand TermsAndConditionsCommand { get; }

        public ICommand OnSlotExpandCommand { get; }

        public IAsyncCommand OpenCentreMapCommand { get; set; }

        public IAsyncCommand SelectServicesCommand { get; }

        public IAsyncCommand AddAttendeesCommand { get; }

        public string Attendees
        {
            get => attendees;
            set => SetProperty(ref attendees, value);
        }

        public ReservationModel Reservation
        {
            get => reservation;
            set => SetProperty(ref reservation, value);
        }

        public string SelectedHost
        {
            get => selectedHost;
            set => SetProperty(ref selectedHost, value);
        }


        public string PurchaseOrderReference
        {
            get => purchaseOrderReference;
            set => SetProperty(ref purchaseOrderReference, value);
        }

        public string SelectedHostEmail
        {
            get => selectedHostEmail;
            set => SetProperty(ref selectedHostEmail, value);
        }

        public string BookingId
        {
            get => bookingId;
            set => SetProperty(ref bookingId, value);
        }

        public string ReferenceNumber
        {
            get => referenceNumber;
            set => SetProperty(ref referenceNumber, value);
        }

        public string BillingHost
        {
            get => billingHost;
            set => SetProperty(ref billingHost, value);
        }

        public AdditionalPriceModelList AdditionalPrices
        {
            get => additionalPrices;
            set => SetProperty(ref additionalPrices, value);
        }

        public BookingPrice BookingPrice
        {
            get => bookingPrice;
            set => SetProperty(ref bookingPrice, value);
        }

        public TemporaryReservation TemporaryReservation
        {
            get => temporaryReservation;
            set
            {
                // IsMultipleSlotsAdded and HasAvailableServices are computed from this value, so
                // they are only re-announced when SetProperty reports an actual change.
                if (SetProperty(ref temporaryReservation, value))
                {
                    OnPropertyChanged(nameof(IsMultipleSlotsAdded));
                    OnPropertyChanged(nameof(HasAvailableServices));
                }
            }
        }

        public Centre Centre
        {
            get => centre;
            set => SetProperty(ref centre, value);
        }

        public string SelectedServiceText
        {
            get => selectedServiceText;
            set => SetProperty(ref selectedServiceText, value);
        }

        /// <summary>
        /// Only the first slot is checked; a null reservation or an empty slot list gives false.
        /// </summary>
        public bool HasAvailableServices => TemporaryReservation?.Slots.FirstOrDefault()?.HasAvailableServices ?? false;

        /// <summary>
        /// Exactly one person gets the singular text; any other count, including a null slot (null
        /// == 1 is false), gets the interpolated plural text.
        /// </summary>
        public string PeopleText => SingleTimeSlot?.NumberOfPeople == 1
            ? Translator[Str.SinglePersonText]
            : Translator[Str.PeopleText].Interpolate(new Dictionary<string, string> { { Str.NumberOfPeople, SingleTimeSlot?.NumberOfPeople.ToString() } });

        /// <summary>
        /// A lifted comparison: with no reservation, null &gt; 1 is false, so the page shows
        /// single-slot mode.
        /// </summary>
        public bool IsMultipleSlotsAdded => TemporaryReservation?.Slots.Count > 1;
        public bool IsRecurring
        {
            get => isRecurring;
            set => SetProperty(ref isRecurring, value);
        }

        public TimeSlot SingleTimeSlot
        {
            get => singleTimeSlot;
            set => SetProperty(ref singleTimeSlot, value);
        }

        public string CancellationTermsUrl
        {
            get => cancellationTermsUrl;
            set => SetProperty(ref cancellationTermsUrl, value);
        }

        /// <summary>
        /// The loader shown here is hidden at the end of OnNavigatedToAsync on forward navigation.
        /// </summary>
        public override Task InitializeAwareAsync(INavigationParameters navigationParameters)
        {
            ShowLoader();
            if (navigationParameters.TryGetValue(NavigationParameterConstants.PurchaseOrderReference, out string poReference))
            {
                PurchaseOrderReference = poReference;
            }

            if (navigationParameters.TryGetValue(NavigationParameterConstants.Reservation, out ReservationModel reservation))
            {
                Reservation = reservation;
                Centre = reservation.Centre;
            }

            if (navigationParameters.TryGetValue(NavigationParameterConstants.SelectedHost, out ContactSimple selectedHost))
            {
                // The host is shown by formal name in the current culture, while the contact
                // itself is stored for the email lookup.
                SelectedHost = selectedHost.PersonalName.ToString(Models.Models.Common.PersonName.PersonalNameFormat.Formal, Translator.CurrentCultureInfo);
                selectedHostContact = selectedHost;
            }

            if (navigationParameters.TryGetValue(NavigationParameterConstants.BillingHost, out string billingHost))
            {
                BillingHost = billingHost;
            }

            // BookingPrice must be read before the additional prices, because
            // IsCostInformationMissing inspects it to decide whether a deposit line is added.
            if (navigationParameters.TryGetValue(NavigationParameterConstants.BookingPrice, out BookingPrice bookingPrice))
            {
                BookingPrice = bookingPrice;
            }

            if (navigationParameters.TryGetValue(NavigationParameterConstants.AdditionalPrices, out AdditionalPriceModelList additionalPrices))
            {
                // The deposit is added only when the price is not zero excluding tax; a missing
                // BookingPrice also counts as not missing, since null == 0 is false.
                if (!IsCostInformationMissing() && navigationParameters.TryGetValue("deposit", out string deposit))
                {
                    this.deposit = deposit;
                    // The indexer writes the deposit under the translated "Deposit" label,
                    // replacing any existing entry with that label.
                    additionalPrices[Translator["Deposit"]] = deposit;
                }
                AdditionalPrices = additionalPrices;
            }

            if (navigationParameters.TryGetValue(NavigationParameterConstants.TemporaryReservation, out TemporaryReservation temporaryReservation))
            {
                TemporaryReservation = temporaryReservation;
                // This runs after Reservation is set, because it reads and updates the
                // reservation's workspace name.
                ResetBottomNavigationTab(temporaryReservation);
            }

            // This requires TemporaryReservation to be set; it dereferences its slots without a
            // null check.
            PopulateTimeSlotsInformation();

            return base.InitializeAwareAsync(navigationParameters);
        }

        public override async Task OnNavigatedToAsync(INavigationParameters navigationParameters, CancellationToken cancellationToken)
        {
            // Services come back from the add-service page opened by SelectServicesCommand. The
            // total is then recalculated from all slots, and the extra price lines are rebuilt
            // from that new total.
            if (navigationParameters.TryGetValue(NavigationParameterConstants.Services, out List<ServiceModel> services))
            {
                OnServiceUpdated(services);
                // The recalculation reads the slots, so it must follow OnServiceUpdated, which
                // writes the updated services into the single slot.
                BookingPrice = BookingPriceCalculator.GetBookingPrice(TemporaryReservation.Slots);
                UpdateAdditionalPriceList();
                OnPropertyChanged(nameof(BookingPrice));
            }

            if (navigationParameters.TryGetValue(NavigationParameterConstants.Recurrence, out string recurrence))
            {
                this.recurrence = recurrence;
            }

            if (navigationParameters.TryGetValue(NavigationParameterConstants.AlreadySelectedContacts, out List<ContactLanguage> contacts))
            {
                if (contacts != null)
                {
                    // Each attendee is listed on its own line by formal name, falling back to the
                    // email address when the name formats to blank.
                    Attendees = string.Join(Environment.NewLine, contacts.Select(contact => !string.IsNullOrWhiteSpace(contact.Contact.PersonalName.ToString(Models.Models.Common.PersonName.PersonalNameFormat.Formal, Translator.CurrentCultureInfo)) ? contact.Contact.PersonalName.ToString(Models.Models.Common.PersonName.PersonalNameFormat.Formal, Translator.CurrentCultureInfo) : contact.Contact.EmailAddress));
                    // The stored list is replaced rather than appended to, because the invite page
                    // returns the complete selection.
                    contactLanguages.Clear();
                    contactLanguages.AddRange(contacts);
                }
            }

            // When coming back from a child page, the host email fetch, the loader hide and the
            // base call below are skipped; the email was already fetched on the first forward
            // visit.
            if (navigationParameters.NavigationMode == NavigationMode.Back)
            {
                return;
            }

            // The email is requested with the host contact's Id. A failed response leaves
            // SelectedHostEmail unchanged.
            var emailResponse = await ProcessRequest(() => contactRemoteService.GetContact(selectedHostContact.Id.ToString(), cancellationToken), showLoader: true);
            if (emailResponse.IsSuccessful)
            {
                SelectedHostEmail = emailResponse.Data.EmailAddress;
            }

            OnPropertyChanged(nameof(BookingPrice));
            HideLoader();
            await base.OnNavigatedToAsync(navigationParameters, cancellationToken);
        }

        public Task ExecuteOnBackButtonTapped() => NavigationService.NavigateBackToRootAsync();

        /// <summary>
        /// Caches the href in CancellationTermsUrl as a side effect. When no policies come back it
        /// returns null, but the previously cached URL is left in place.
        /// </summary>
        public async Task<string> GetTermsAndConditionLink()
        {
            var policies = await policiesRemoteService.GetBookingTermsLink();
            if (policies != null)
            {
                CancellationTermsUrl = policies.href;
                return policies.href;
            }
            return null;
        }

        /// <summary>
        /// Sets the expanded state across the reservation's slots for the tapped slot, used in
        /// recurring mode.
        /// </summary>
        private void ExpandSlot(TimeSlot timeSlot) => TemporaryReservation.Slots.SetExpandableStateForTimeSlot(timeSlot);

        /// <summary>
        /// Copies selection, price, quantity and time fields by matching Id onto the existing
        /// service models. Services absent from the update keep their old values, and updated
        /// services with no match are ignored. For example, if the existing list has Ids 1, 2 and 3
        /// and the update holds 2 and 4, only service 2 changes. This only applies in single-slot
        /// mode.
        /// </summary>
        private void OnServiceUpdated(List<ServiceModel> updatedServices)
        {
            if (SingleTimeSlot != null && services != null)
            {
                foreach (var service in services)
                {
                    var serviceToCompare = updatedServices.Find(compareService => compareService.Id == service.Id);
                    if (serviceToCompare != null)
                    {
                        service.IsSelected = serviceToCompare.IsSelected;
                        service.TotalPrice = serviceToCompare.TotalPrice;
                        service.Quantity = serviceToCompare.Quantity;
                        service.Servings = serviceToCompare.Servings;
                        service.TotalQuantity = serviceToCompare.TotalQuantity;
                        service.StartDateTime = serviceToCompare.StartDateTime;
                        service.EndDateTime = serviceToCompare.EndDateTime;
                    }
                }
                // The merged list is written back to the slot so that BookingPriceCalculator sees
                // the new selection when it recalculates the total.
                SingleTimeSlot.AllAvailableServiceModels = services;
                SelectedServiceText = BookingPriceCalculator.GetDisplayServiceText(services.Where(service => service.IsSelected));
            }
        }

        private async Task OpenCentreMapPage()
        {
            INavigationParameters parameters = new NavigationParameters { { NavigationParameterConstants.Centre, Centre } };
            await NavigationService.NavigateAsync<CentreDetailsMapPageViewModel>(parameters);
        }

        private async Task OpenTermsAndConditionsLink()
        {
            // The link is fetched fresh on each tap. If the fetch returns nothing, an earlier
            // cached URL may still be opened.
            await GetTermsAndConditionLink();
            if (!string.IsNullOrEmpty(CancellationTermsUrl))
            {
                await browser.OpenAsync(CancellationTermsUrl);
            }
        }

        private async Task OpenAddService()
        {
            // The add-service page receives a snapshot of the reservation, the current price and
            // the booking Id; its result comes back through the Services parameter in
            // OnNavigatedToAsync.
            var bookingModel = new BookingModel
            {
                Capacity = Reservation.Workspace.Capacity,
                NumberOfOccupants = Reservation.NumberOfPeople,
                StartDate = Reservation.StartDate,
                EndDate = Reservation.EndDate,
                WorkspaceName = Reservation.Workspace.Type.TypeName,
                ProductTypeId = (int)Reservation.Workspace.Type.Id,
                Price = BookingPrice,
                Centre = Centre,
                Id = BookingId,
                IsActive = true,
            };

            var parameters = new NavigationParameters
            {
                { NavigationParameterConstants.Services, services },
                { NavigationParameterConstants.Booking, bookingModel},
                { NavigationParameterConstants.Recurrence, recurrence }
            };

            await NavigationService.NavigateAsync<AddServicePageViewModel>(parameters);
        }

        private async Task OpenInviteAttendees()
        {
            // SingleTimeSlot must be set, so this command only works in single-slot mode. The
            // contacts are passed as a new list, so changes the invite page makes to it do not
            // alter contactLanguages.
            var parameters = new NavigationParameters
            {
                { NavigationParameterConstants.Centre, Centre },
                { NavigationParameterConstants.BookingId, BookingId },
                { NavigationParameterConstants.SelectedStartTime, SingleTimeSlot.StartTime },
                {NavigationParameterConstants.AlreadySelectedContacts, contactLanguages.ToList() }
            };
            await NavigationService.NavigateAsync<InviteAttendeesViewModel>(parameters);
        }

        private void UpdateAdditionalPriceList()
        {
            // The deposit is appended without the zero-price check used during init, and it is
            // null when no deposit was received at init.
            var additionalPrices = BookingPriceCalculator.GetAdditionalPrices(BookingPrice, TemporaryReservation.Slots, Translator);
            if (additionalPrices != null)
            {
                additionalPrices.Add(Translator["Deposit"], deposit);
            }
            AdditionalPrices = additionalPrices;
        }

        /// <summary>
        /// Exactly one slot gives the single view, taking the booking Id and reference number from
        /// the first confirmation booking and converting that slot's available services into
        /// service models. Any other count is treated as recurring.
        /// </summary>
        private void PopulateTimeSlotsInformation()
        {
            if (TemporaryReservation.Slots.Count == 1)
            {
                SingleTimeSlot = TemporaryReservation.Slots[0];
                OnPropertyChanged(nameof(PeopleText));
                BookingId = TemporaryReservation.Confirmation.Bookings[0].Id;
                ReferenceNumber = TemporaryReservation.Confirmation.Bookings[0].ReferenceNumber;
                services = SingleTimeSlot.AvailableServices?.Select(service => service.ToServiceModel()).ToList();
            }
            else
            {
                IsRecurring = true;
                // Marks the final slot so the list view can style the last row differently.
                TemporaryReservation.Slots.Last().IsLastItem = true;
                foreach (var timeSlot in TemporaryReservation.Slots)
                {
                    // All recurring slots start collapsed, and each slot gets its own people text
                    // using the same singular or plural rule as PeopleText.
                    timeSlot.IsExpanded = false;
                    timeSlot.PeopleText = timeSlot.NumberOfPeople == 1
                       ? Translator[Str.SinglePersonText]
                       : Translator[Str.PeopleText].Interpolate(new Dictionary<string, string> { { Str.NumberOfPeople, timeSlot.NumberOfPeople.ToString() } });
                }

                // An inner join matches each slot's Id to a confirmation booking's
                // ReservationReference. Slots with no matching booking keep their existing
                // reference number; for example, with slots A, B and C and bookings for A and C,
                // only A and C are updated.
                var joinedTimeSlotsToConfirmation = TemporaryReservation.Slots.Join(
                    TemporaryReservation.Confirmation.Bookings,
                    timeSlot => timeSlot.Id,
                    booking => booking.ReservationReference,
                    (timeSlot, booking) => new { timeSlot, booking }).ToList();

                joinedTimeSlotsToConfirmation.ForEach(joinedItem => joinedItem.timeSlot.BookingReferenceNumber = joinedItem.booking.ReferenceNumber);
            }
        }

        private void ResetBottomNavigationTab(TemporaryReservation temporaryReservation)
        {
            // A blank workspace name is filled from the first slot's inventory description.
            // Reservation is then re-announced because changing a nested property does not raise a
            // change for it.
            if (string.IsNullOrEmpty(Reservation.Workspace.Name) && temporaryReservation.Slots.FirstOrDefault() != null)
            {
                Reservation.Workspace.Name = temporaryReservation.Slots.FirstOrDefault()?.InventoryDescription;
                OnPropertyChanged(nameof(Reservation));
            }
            foreach (var timeSlot in TemporaryReservation.Slots)
            {
                // Each slot's room name is derived from the reservation together with that slot.
                timeSlot.RoomName = ReservationPlaceAndTypeHelper.GetRoomName(Reservation, timeSlot);
            }
        }

        /// <summary>
        /// True only for a price present with zero excluding tax; a null BookingPrice yields false.
        /// </summary>
        private bool IsCostInformationMissing() => BookingPrice?.AmountExTax == 0;
    }
}
