// ReviewBookingPageViewModel: the command handlers and derived properties that the main file wires and no buildable piece holds.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Core.Common.Extensions;
using GalroNex.Pantheon.Core.Common.ViewModels.Picker;
using GalroNex.Pantheon.Core.Common.ViewModels.Picker.StartAndEndDateTimePicker;
using GalroNex.Pantheon.Core.Consts;
using GalroNex.Pantheon.Core.Domain.Mappers;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.Components;
using GalroNex.Pantheon.Core.ViewModels.Search.Booking;
using GalroNex.Pantheon.Core.ViewModels.Search.Booking.Helpers;
using GalroNex.Pantheon.Core.ViewModels.Search.Booking.Recurrence.ViewModels;
using GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments;
using GalroNex.Pantheon.Models.Models.Booking;
using GalroNex.Pantheon.Models.Models.Booking.Recurrence;
using GalroNex.Pantheon.Models.Models.Contacts;
using GalroNex.Pantheon.Models.Models.Centres;
using GalroNex.Pantheon.Models.Models.Home;
using GalroNex.Pantheon.Models.Models.TemporaryReservation;
using GalroNex.Pantheon.Models.Models.Workspace;
using GalroNex.Pantheon.Models.Models.Common;
using GalroNex.Pantheon.Models.Models.Enums;
using GalroNex.Pantheon.Core.ViewModels.Search.Availability;
using Xamarin.Forms;
using PickerKeys = GalroNex.Pantheon.Core.Common.ViewModels.Picker.StartAndEndDateTimePicker.NavigationParametersKeys;
using QuantityKeys = GalroNex.Pantheon.Core.Common.ViewModels.Picker.Constants.NavigationConstants;

namespace GalroNex.Pantheon.Core.ViewModels.Search
{
    public sealed partial class ReviewBookingPageViewModel
    {
        /// <summary>
        /// The special requirements typed on the services page, sent with the confirmation.
        /// </summary>
        private string _bookingNotes;

        /// <summary>
        /// Takes what MakeBookingCoordinator.NavigateToReviewPage passes. A guest arrives with the
        /// hold made before sign-in (none if that failed); a signed-in user's hold is made here.
        /// </summary>
        public override async Task InitializeAwareAsync(INavigationParameters navigationParameters)
        {
            await base.InitializeAwareAsync(navigationParameters);

            if (navigationParameters == null
                || !navigationParameters.TryGetValue(NavigationParameterConstants.Reservation, out ReservationModel reservation))
            {
                return;
            }

            navigationParameters.TryGetValue(NavigationParameter.Contacts, out _languages);
            navigationParameters.TryGetValue(NavigationParameter.BookingItem, out BookingItemModel booking);
            navigationParameters.TryGetValue(NavigationParameterConstants.TemporaryReservation, out TemporaryReservation temporaryReservation);
            navigationParameters.TryGetValue(NavigationParametersKeys.IsPlaceHoldReservation, out bool isPlaceHoldReservation);

            reservation.Workspace ??= new WorkspaceAvailability();
            if (reservation.InventoryId.HasValue)
            {
                // The workspace the coordinator found by type need not be the named room: the hold's slot names it.
                reservation.Workspace.Name = null;
            }
            Reservation = reservation;
            Booking = booking;
            IsAddToSlotsVisible = booking == null; // an amended booking gets no repeats or added workspaces
            PurchaseOrderReference = booking?.PurchaseOrderReference; // an amendment starts with the booking's PO number
            SelectedHost = booking?.HostContact; // and with its host and invoice contact, as piece OtherViewLifecycle takes them
            SelectedInvoiceContact = booking?.InvoiceContact;
            if (SelectedHost == null && UserContext.IsCompanySetupCompleted)
            {
                SelectedHost = new ContactSimple { Id = UserContext.ContactId, PersonalName = UserContext.PersonalName };
            }

            if (temporaryReservation == null && !isPlaceHoldReservation)
            {
                var response = await ProcessRequest(() => _temporaryReservationService.MakeReservation(CreateMakeTemporaryReservationRequest(reservation.RoomConfigurationId)));
                temporaryReservation = response.IsSuccessful ? response.Data : null;
            }

            if (temporaryReservation == null)
            {
                return;
            }

            CanAmendBooking = true;
            TemporaryReservation = temporaryReservation;
            OnPropertyChanged(nameof(HasAvailableServices));
            if (booking?.BookedServices != null)
            {
                // An amendment starts with the booking's services on its slot, as piece OtherViewLifecycle builds them.
                SelectedTimeSlotForNavigate = Slots.FirstOrDefault();
                SelectedTimeSlotForNavigate.AllAvailableServiceModels = booking.BookedServices;
                BookingPriceCalculator.UpdateServices(SelectedTimeSlotForNavigate, Slots);
                _selectedServiceList = booking.BookedServices.Where(s => s.IsSelected).ToList();
                OnPropertyChanged(nameof(SelectedServices));
            }

            RoomName = Slots.FirstOrDefault()?.RoomName;
            InfoMessages = InfoMessages.Where(message => message != _impossibleReservationBookingInfoMessages).ToList();
            CalculateBookingPrice();
            await LoadPriceDurations();
        }

        /// <summary>
        /// Takes what the host picker (a TeamMemberModel under its return key) and the recurrence
        /// picker hand back; a picked recurrence adds its slots to the hold.
        /// </summary>
        public override async Task OnNavigatedToAsync(INavigationParameters navigationParameters, CancellationToken cancellationToken)
        {
            await base.OnNavigatedToAsync(navigationParameters, cancellationToken);

            if (navigationParameters.TryGetValue(NavigationConstants.SelectedHost, out TeamMemberModel host))
            {
                SelectedHost = new ContactSimple { Id = host.Id, PersonalName = host.PersonalName };
            }

            if (navigationParameters.TryGetValue(NavigationConstants.BillingContact, out TeamMemberModel invoiceContact))
            {
                SelectedInvoiceContact = new ContactSimple { Id = invoiceContact.Id, PersonalName = invoiceContact.PersonalName };
            }

            if (navigationParameters.TryGetValue(NavigationConstants.Services, out List<ServiceModel> services))
            {
                SelectedTimeSlotForNavigate.AllAvailableServiceModels = services;
                BookingPriceCalculator.UpdateServices(SelectedTimeSlotForNavigate, Slots);
                _selectedServiceList = services.Where(s => s.IsSelected).ToList();
                navigationParameters.TryGetValue(NavigationConstants.Notes, out _bookingNotes);
                OnPropertyChanged(nameof(SelectedServices));
                CalculateBookingPrice();
            }

            if (navigationParameters.TryGetValue(aba.cpo.WA(), out BookingRecurrenceTypeItem recurrence))
            {
                SelectedReccurenceItem = recurrence;
                SelectedReccurenceText = recurrence.Title;

                if (recurrence.BookingRecurrenceType != BookingRecurrenceType.Never)
                {
                    await OnAddAnotherTimeSlotTapped();
                }
            }
        }

        /// <summary>
        /// A host is always needed; the invoice contact only when the invoice contact section is shown.
        /// </summary>
        public bool IsMandatoryFieldsSet =>
            SelectedHost != null && (!_canViewInvoiceContactSection || SelectedInvoiceContact != null);

        public bool IsCompleteButtonEnabled => IsMandatoryFieldsSet && CanExecuteCompleteBookingCommand;

        public bool ShowPrice => BookingPrice != null;

        public string DisplayBookingTotalPrice => BookingPrice == null
            ? string.Empty
            : BookingPrice.TotalPrice.ToPriceFormat(BookingPrice.Currency, Translator);

        private bool CanCompleteCommand() => CanExecuteCompleteBookingCommand;

        /// <summary>
        /// The booking price is the sum over the slots booked, as ConfirmBookingPage computes it;
        /// the additional prices (the services chosen and the price modifiers) are display rows.
        /// </summary>
        private void CalculateBookingPrice()
        {
            var bookingPrice = Slots?.Count > 0 ? BookingPriceCalculator.GetBookingPrice(Slots) : null;
            BookingPrice = bookingPrice;
            if (BookingPrice == null)
            {
                return;
            }

            TotalPrice = BookingPrice.TotalPrice;
            TotalPriceFormatted = DisplayBookingTotalPrice;
            AdditionalPrices = BookingPriceCalculator.GetAdditionalPrices(bookingPrice, Slots, Translator);
            BookingPriceCalculator.SetAdditionalPrices(Slots, Translator);
        }

        private Task OnSelectMeetingHostTapped() => NavigateToSelectHostAsync(SelectedHost, NavigationConstants.SelectedHost);

        private Task OnSelectInvoiceContactTapped() => NavigateToSelectHostAsync(SelectedInvoiceContact, NavigationConstants.BillingContact);

        private async Task NavigateToSelectHostAsync(object current, string returnKey)
        {
            await NavigationService.NavigateAsync<SelectHostPageViewModel>(new NavigationParameters
            {
                { NavigationParameter.Host, current },
                { NavigationParameter.ReturnKey, returnKey }
            });
        }

        /// <summary>
        /// The page's services row (one slot) offers the first slot's services.
        /// </summary>
        private Task OnSelectServicesTapped() => OnChooseServicesTapped(Slots[0]);

        /// <summary>
        /// Offers the slot's services for its times (books them for that slot, and for the others
        /// where the user applies them to all), as the other version's NavigateToAddServiceAsync does.
        /// </summary>
        private async Task OnChooseServicesTapped(TimeSlot timeSlot)
        {
            foreach (var slot in Slots)
            {
                slot.AllAvailableServiceModels ??= slot.AvailableServices?.Select(ServiceMapper.ToServiceModel).ToList();
            }

            SelectedTimeSlotForNavigate = timeSlot;
            await NavigationService.NavigateAsync<AddServicePageViewModel>(new NavigationParameters
            {
                { NavigationConstants.Services, timeSlot.AllAvailableServiceModels },
                { NavigationConstants.Booking, new BookingModel { Capacity = Reservation.Workspace.Capacity, StartDate = timeSlot.StartTime.Value, EndDate = timeSlot.EndTime.Value, NumberOfOccupants = Reservation.NumberOfPeople } },
                { NavigationConstants.Notes, _bookingNotes },
                { NavigationConstants.IsApplyToAllSlotsVisible, IsMultipleSlotsAdded }
            });
        }

        private async Task OnSelectReccurenceTapped()
        {
            var firstSlot = Slots?.FirstOrDefault();

            var parameters = new NavigationParameters
            {
                { aba.cpo.mF(), TemporaryReservation }
            };

            if (firstSlot?.StartTime != null)
            {
                parameters.Add(aba.cpo.vX(), firstSlot.StartTime.Value);
            }

            await NavigationService.NavigateAsync<PickRecurrenceBookingPageViewModel>(parameters);
        }

        /// <summary>
        /// With a recurrence picked, its slots are added to the hold; without one the recurrence
        /// picker opens first.
        /// </summary>
        private async Task OnAddAnotherTimeSlotTapped()
        {
            if (TemporaryReservation == null || SelectedReccurenceItem == null)
            {
                await OnSelectReccurenceTapped();
                return;
            }

            var response = await ProcessRequest(() => _temporaryReservationService.AddReservationSlots(TemporaryReservation.Id, SelectedReccurenceItem));

            if (response.IsSuccessful && response.Data != null)
            {
                TemporaryReservation.Slots.AddRange(response.Data);
                TemporaryReservation = TemporaryReservation;
                ShowRecurringSlots = Slots.Count > 1;
                CalculateBookingPrice();
            }
        }

        private async Task OnSelectPaymentMethodTapped()
        {
            var pickerParameters = new PickerParameters
            {
                ItemsSourceFactory = LoadPaymentMethodsAsync,
                TitleSelector = item => ToPaymentItem(item)?.Title,
                DataSelectionConfirmed = new Command<object>(item =>
                {
                    var selected = ToPaymentItem(item);

                    if (selected != null)
                    {
                        PaymentMethod = selected;
                    }
                })
            };

            await NavigationService.NavigateAsync<SingleSelectionPickerViewModel>(new NavigationParameters
            {
                { NavigationKeys.PickerParameters, pickerParameters }
            });
        }

        private async Task<ResponseData<IEnumerable>> LoadPaymentMethodsAsync()
        {
            var response = await _paymentService.GetPaymentMethods(new GetPaymentMethodsRequest
            {
                CentreNumbers = new[] { ReservationCentreNumber }
            });

            if (response.IsSuccessful)
            {
                _paymentMethods = response.Data;
            }

            return new ResponseData<IEnumerable>(_paymentMethods?.ToList() ?? new List<GetPaymentMethodResponse>(), response.IsSuccessful ? 200 : 500);
        }

        private PaymentItemViewModel ToPaymentItem(object item)
        {
            if (item is not GetPaymentMethodResponse method)
            {
                return null;
            }

            return method.PaymentCard != null
                ? new PaymentItemViewModel(method.PaymentCard, Translator)
                : new PaymentItemViewModel(method.PaymentMethodType, Translator);
        }

        private async Task OnAddCompanyDetailsTapped()
        {
            await _accountCoordinator.NavigateToCompanyDetails(new NavigationParameters(), Reservation?.Centre?.Address?.CountryIsoCode);
        }

        private async Task OnAddPaymentMethodTapped()
        {
            await _addCardCoordinator.NavigateToAddCardPage(new NavigationParameters());
        }

        private async Task OnNavigateToHelpWebsiteTapped()
        {
            var policy = await _policiesService.GetBookingTermsLink();

            if (!string.IsNullOrEmpty(policy?.href))
            {
                await _browser.OpenAsync(policy.href);
            }
        }

        /// <summary>
        /// Confirms the hold with the chosen host, invoice contact, payment method and services,
        /// then opens the confirmation page.
        /// </summary>
        private async Task OnCompleteBookingTapped()
        {
            if (TemporaryReservation == null)
            {
                return;
            }

            var request = new ConfirmTemporaryReservationRequest
            {
                Reservations = Slots.Select(s => new SlotReservation
                {
                    TemporaryReservationSlotId = s.Id,
                    RequestedServices = s.AllAvailableServiceModels?.Where(x => x.IsSelected).Select(x => x.ToServiceReservation(null, Reservation.NumberOfPeople)).ToList()
                }).ToList(),
                HostContactId = SelectedHost?.Id,
                BillingContactId = SelectedInvoiceContact?.Id,
                PaymentMethodTypeId = PaymentMethod?.PaymentType ?? PaymentMethodType.Unknown,
                Notes = _bookingNotes,
                PurchaseOrderReference = PurchaseOrderReference
            };

            var response = await ProcessRequest(() => _temporaryReservationService.ConfirmReservation(TemporaryReservation.Id, request));

            if (!response.IsSuccessful)
            {
                return;
            }

            TemporaryReservation.IsConfirmed = response.Data.IsConfirmed;
            TemporaryReservation.Confirmation = response.Data.Confirmation;
            TemporaryReservation.Slots = Slots.ToList(); // the slots as reviewed, with their chosen services, as piece OtherDraftConfirmation hands them

            await NavigationService.NavigateAsync<ConfirmBookingPageViewModel>(new NavigationParameters
            {
                { NavigationParameterConstants.Reservation, Reservation },
                { NavigationParameterConstants.TemporaryReservation, TemporaryReservation },
                { NavigationParameterConstants.SelectedHost, SelectedHost },
                { NavigationParameterConstants.BillingHost, BillingContact },
                { NavigationParameterConstants.AdditionalPrices, AdditionalPrices },
                { NavigationParameterConstants.Services, _selectedServiceList },
                { NavigationParameterConstants.Recurrence, SelectedReccurenceText },
                { NavigationParameterConstants.PurchaseOrderReference, PurchaseOrderReference }
            });
        }

        private async Task OnRemoveSlotTapped(TimeSlot timeSlot)
        {
            if (TemporaryReservation == null || timeSlot == null)
            {
                return;
            }

            var response = await ProcessRequest(() => _temporaryReservationService.ReleaseSlot(TemporaryReservation.Id, timeSlot.Id));

            if (response.IsSuccessful)
            {
                TemporaryReservation.Slots.Remove(timeSlot);
                TemporaryReservation = TemporaryReservation;
                ShowRecurringSlots = Slots.Count > 1;
                CalculateBookingPrice();
            }
        }

        private async Task OnCheckAvailabilityTapped(TimeSlot timeSlot)
        {
            if (TemporaryReservation == null || timeSlot?.StartTime == null || timeSlot.EndTime == null)
            {
                return;
            }

            var request = new AvailabilityCheckRequest
            {
                InventoryId = Reservation?.InventoryId ?? timeSlot.InventoryId, // no room named: the slot's own
                InventoryConfigurationTypeId = timeSlot.RoomConfigurationId,
                ProductTypeId = timeSlot.WorkspaceTypeId,
                SlotId = timeSlot.Id,
                NumberOfPeople = timeSlot.NumberOfPeople,
                From = timeSlot.StartTime.Value,
                To = timeSlot.EndTime.Value
            };

            var response = await ProcessRequest(() => _temporaryReservationService.GetAvailability(TemporaryReservation.Id, request));

            if (response.IsSuccessful && response.Data != null)
            {
                var index = TemporaryReservation.Slots.IndexOf(timeSlot);

                if (index >= 0)
                {
                    response.Data.IsExpanded = true; // the checked slot's options stay open, as the other version's CheckTimeSlotAvailabilityAsync keeps them
                    response.Data.SelectedDuration = timeSlot.SelectedDuration;
                    TemporaryReservation.Slots[index] = response.Data;
                    TemporaryReservation = TemporaryReservation;
                    CalculateBookingPrice();
                }
            }

            ShouldCheckAvailability = Slots.Any(s => s.ShouldCheckAvailability);
        }

        private async Task OnChooseNumberOfPeopleTapped(TimeSlot timeSlot)
        {
            if (timeSlot == null)
            {
                return;
            }

            var parameters = new QuantityPickerParameters
            {
                Value = timeSlot.NumberOfPeople,
                MinValue = 1,
                MaxValue = Math.Max(timeSlot.SelectedRoomCapacity, timeSlot.NumberOfPeople),
                DataSelectionConfirmed = new Command<int>(value =>
                {
                    timeSlot.NumberOfPeople = value;
                    MarkSlotForAvailabilityCheck(timeSlot);
                })
            };

            await NavigationService.NavigateAsync<QuantityPickerPageViewModel>(new NavigationParameters
            {
                { QuantityKeys.QuantityPickerParameters, parameters }
            });
        }

        private async Task OnSelectStartAndEndTimeTapped(TimeSlot timeSlot)
        {
            if (timeSlot?.StartTime == null || timeSlot.EndTime == null)
            {
                return;
            }

            var pickerParameters = new StarAndEndDateTimePickerParameters
            {
                StarDateTime = timeSlot.StartTime.Value,
                EndDateTime = timeSlot.EndTime.Value,
                MinDateTime = DateTime.Now,
                DataSelectionConfirmed = new Command<StarAndEndDateTimePickerResult>(result =>
                {
                    timeSlot.StartTime = result.StarDateTime;
                    timeSlot.EndTime = result.EndDateTime;
                    MarkSlotForAvailabilityCheck(timeSlot);
                })
            };

            await NavigationService.NavigateAsync<StartAndEndDateTimePickerViewModel>(new NavigationParameters
            {
                { PickerKeys.START_AND_END_DATETIME_PICKER_PARAMETER, pickerParameters },
                { PickerKeys.TITLE_PARAMETER, RoomName }
            });
        }

        /// <summary>
        /// Moves the slot to the picked day, keeping its start and end times.
        /// </summary>
        private async Task OnSelectDateCommand(TimeSlot timeSlot)
        {
            if (timeSlot?.StartTime == null || timeSlot.EndTime == null)
            {
                return;
            }

            var pickedDate = await _dateTimePickerDialog.PickDate(
                Translator[StringResources.LabelOK],
                Translator[StringResources.Cancel],
                currentDate: timeSlot.StartTime,
                minDate: DateTime.Today);

            if (pickedDate == null)
            {
                return;
            }

            var dayShift = pickedDate.Value.Date - timeSlot.StartTime.Value.Date;
            timeSlot.StartTime = timeSlot.StartTime.Value + dayShift;
            timeSlot.EndTime = timeSlot.EndTime.Value + dayShift;
            MarkSlotForAvailabilityCheck(timeSlot);
        }

        /// <summary>
        /// Offers the durations loaded for the slot; a picked discount's times become the slot's
        /// start and end (on their own days), as the other version's TimeSlotDiscountAlias_Async sets them.
        /// </summary>
        private async Task OnSelectDurationCommand(TimeSlot timeSlot)
        {
            if (timeSlot?.StartTime == null || timeSlot.EndTime == null)
            {
                return;
            }

            SelectedTimeSlotForNavigate = timeSlot;
            await LoadPriceDurations();

            var pickerParameters = new PickerParameters
            {
                ItemsSourceFactory = () => Task.FromResult(new ResponseData<IEnumerable>(Durations, 200)),
                TitleSelector = item => item is TimeSlotDiscount duration ? GalroNex.Pantheon.Core.Common.Helpers.ExtensionsBase.GetFormattedTimeRange(duration.DiscountAppliedFrom, duration.DiscountAppliedTo) : null,
                DataSelectionConfirmed = new Command<object>(item =>
                {
                    if (item is TimeSlotDiscount duration)
                    {
                        timeSlot.SelectedDuration = duration;

                        // The custom range (no discount type) leaves the slot's times as they are.
                        if (duration.DiscountType != PriceModifierType.Unknown)
                        {
                            timeSlot.EndTime = timeSlot.EndTime.Value.Date.Add(duration.DiscountAppliedTo);
                            timeSlot.StartTime = timeSlot.StartTime.Value.Date.Add(duration.DiscountAppliedFrom);
                            MarkSlotForAvailabilityCheck(timeSlot);
                        }
                    }
                })
            };

            await NavigationService.NavigateAsync<SingleSelectionPickerViewModel>(new NavigationParameters
            {
                { NavigationKeys.PickerParameters, pickerParameters }
            });
        }

        /// <summary>
        /// The review's kind; no page hands one to this review, so it is never RentLook here.
        /// </summary>
        private string ViewCenterReviewType { get; set; }

        private string GetDiscountTypeName(TimeSlotDiscount discount) =>
            Translator[string.Format("MakeBookingPage_Presets_DiscountLabel_DiscountType_{0}", discount.DiscountType)];

        private async Task LoadPriceDurations()
        {
            // The first entry always holds the reservation's own start and end times as a selected
            // custom range, so the list is never empty even when no discounts are loaded.
            Durations = new List<TimeSlotDiscount>
            {
                new TimeSlotDiscount
                {
                    DiscountAppliedFrom = Reservation.StartDate.TimeOfDay,
                    DiscountAppliedTo = Reservation.EndDate.TimeOfDay,
                    DiscountType = PriceModifierType.Unknown,
                    DiscountTypeLabel = Translator[ResourceKeys.Custom],
                    IsCustomTimeRange = true,
                    IsSelected = true
                }
            };

            var productTypeId = Reservation.MeetingRoomTypeId.GetValueOrDefault();
            var numberOfPeople = Reservation.NumberOfPeople;

            // A time slot picked for editing overrides the reservation's product type and head
            // count, so discounts and free visits are checked against that slot.
            if (SelectedTimeSlotForNavigate is not null)
            {
                productTypeId = SelectedTimeSlotForNavigate.ProductTypeId.GetValueOrDefault();
                numberOfPeople = SelectedTimeSlotForNavigate.NumberOfPeople;
            }

            // Discounts are fetched only when the view is not RentLook and no free visit for this
            // product type covers the party size (the account's free visits, which carry no centre);
            // a covered visit shows just the custom range.
            var freeVisit = _freeVisits.Find(fv => fv.ProductTypeId == productTypeId);

            if (ViewCenterReviewType != CenterReviewType.RentLook &&
                (freeVisit is null || numberOfPeople > freeVisit.MaxNumberOfPeople))
            {
                var timeSlotDiscounts = await ProcessRequest(() => _workspacesDiscountsRemoteService.GetLocationTimeSlotsDiscounts(Reservation.Centre.CentreNumber, productTypeId, Enum.Parse<WeekDayType>(Reservation.StartDate.DayOfWeek.ToString())));

                if (timeSlotDiscounts.IsSuccessful && timeSlotDiscounts.Data != null)
                {
                    foreach (var discount in timeSlotDiscounts.Data.Discounts)
                    {
                        Durations.Add(new TimeSlotDiscount { DiscountAppliedFrom = discount.DiscountAppliedFrom, DiscountAppliedTo = discount.DiscountAppliedTo, DiscountPercentage = discount.DiscountPercentage, DiscountType = discount.DiscountType, DiscountTypeLabel = GetDiscountTypeName(discount) });
                    }
                }
            }

            // Durations is replaced with a fresh list instance so that bindings watching the
            // property see a new value; items added above to the existing list alone would not
            // raise a property change.
            Durations = new List<TimeSlotDiscount>(Durations);
        }

        /// <summary>
        /// Opens the workspace choice of the reservation's centre for this slot's times and headcount.
        /// </summary>
        private async Task OnChooseMeetingRoomTapped(TimeSlot timeSlot)
        {
            if (timeSlot?.StartTime == null || timeSlot.EndTime == null || Reservation?.Centre == null)
            {
                return;
            }

            SelectedTimeSlotForNavigate = timeSlot;

            var request = new CentreAvailabilityRequest
            {
                ProductTypeId = (ProductType)Reservation.MeetingRoomTypeId.GetValueOrDefault(),
                NumberOfPeople = timeSlot.NumberOfPeople,
                From = timeSlot.StartTime.Value,
                To = timeSlot.EndTime.Value
            };

            await NavigationService.NavigateAsync<SelectWorkspaceViewModel>(new NavigationParameters
            {
                { KeyConstants.Centre, Reservation.Centre },
                { KeyConstants.AvailabilityRequest, request },
                { KeyConstants.BookingItem, Booking }
            });
        }

        private void OnExpanderHeaderTapped(TimeSlot timeSlot)
        {
            if (timeSlot != null)
            {
                timeSlot.IsExpanded = !timeSlot.IsExpanded;
            }
        }

        private void MarkSlotForAvailabilityCheck(TimeSlot timeSlot)
        {
            timeSlot.ShouldCheckAvailability = true;
            ShouldCheckAvailability = true;
            OnPropertyChanged(nameof(IsCompleteButtonEnabled));
        }
    }
}
