/*
 * Backs a page where the user adds, removes and schedules extra services on a booking. Navigation
 * supplies the booking, notes and a list of services. The services are copied, their price text is
 * formatted, and each gets default quantities and servings by delivery type. Commands then edit
 * quantities, hour ranges and per-serving times, with time choices drawn from 30-minute slots in
 * the booking that other servings of the same service have not taken. Selecting or removing a
 * service enables the update command, which sends the selected services to the remote booking
 * service when the booking is active and then navigates back with the services and notes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.CommunityToolkit.ObjectModel;
using GalroNex.Pantheon.Core.Abstractions.Application;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Exceptions;
using GalroNex.Pantheon.Core.Common.Extensions;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Common.ViewModels;
using GalroNex.Pantheon.Core.Common.ViewModels.Picker;
using GalroNex.Pantheon.Core.Common.ViewModels.Popups;
using GalroNex.Pantheon.Core.Domain.Mappers;
using GalroNex.Pantheon.Core.Extensions.Extensions;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Models.Models.Booking;
using GalroNex.Pantheon.Models.Models.TemporaryReservation;

namespace GalroNex.Pantheon.Core.ViewModels.Search
{
    public sealed class AddServicePageViewModel : BaseViewModel

    {
        #region PRIVATE FIELDS

        private readonly IBookingRemoteService _bookingRemoteService;
        private readonly IDateTimePickerDialog _dateTimePickerDialog;

        /// <summary>
        /// Holds the working copies built by InitSelectedServices, not the caller's objects; the
        /// time picker and the init and availability methods all read this list.
        /// </summary>
        private List<ServiceModel> _services;

        #endregion

        #region CONSTRUCTOR

        public AddServicePageViewModel(
            IBaseService baseService,
            IBookingRemoteService bookingRemoteService,
            IDateTimePickerDialog dateTimePickerDialog)
            : base(baseService)
        {
            _bookingRemoteService = bookingRemoteService;
            _dateTimePickerDialog = dateTimePickerDialog;

            // Each command takes the bound item as its parameter; only the update command has a
            // can-execute check, and it depends on CanExecuteUpdateBookingCommand.
            _selectServiceCommand = new CustomAsyncCommand<ServiceModel>(SelectServiceCommandExecute);
            _removeServiceCommand = new CustomAsyncCommand<ServiceModel>(RemoveServiceCommandExecute);
            _timeIncrementCommand = new CustomAsyncCommand<ServingModel>(TimePickerCommandExecute);
            _startTimePickerCommand = new CustomAsyncCommand<ServiceModel>(StartTimePickerCommandExecute);
            _endTimePickerCommand = new CustomAsyncCommand<ServiceModel>(EndTimePickerCommandExecute);
            _addMoreServingsCommand = new CustomAsyncCommand<object>(AddMoreServingsCommandExecute);
            _updateBookingCommand = new CustomAsyncCommand(UpdateBookingCommandExecute, UpdateBookingCommandCanExecute);
        }

        #endregion

        #region PUBLIC COMMAND INTERFACES

        private readonly IAsyncCommand<ServiceModel> _selectServiceCommand;

        public IAsyncCommand<ServiceModel> SelectServiceCommand
        {
            get => _selectServiceCommand;
        }

        private readonly IAsyncCommand<ServiceModel> _removeServiceCommand;

        public IAsyncCommand<ServiceModel> RemoveServiceCommand
        {
            get => _removeServiceCommand;
        }

        private readonly IAsyncCommand<ServingModel> _timeIncrementCommand;

        public IAsyncCommand<ServingModel> TimePickerCommand
        {
            get => _timeIncrementCommand;
        }

        private readonly IAsyncCommand<ServiceModel> _startTimePickerCommand;

        public IAsyncCommand<ServiceModel> StartTimePickerCommand
        {
            get => _startTimePickerCommand;
        }

        private readonly IAsyncCommand<ServiceModel> _endTimePickerCommand;

        public IAsyncCommand<ServiceModel> EndTimePickerCommand
        {
            get => _endTimePickerCommand;
        }

        private readonly IAsyncCommand<object> _addMoreServingsCommand;

        public IAsyncCommand<object> AddMoreServingsCommand
        {
            get => _addMoreServingsCommand;
        }

        private readonly IAsyncCommand _updateBookingCommand;

        public IAsyncCommand UpdateBookingCommand
        {
            get => _updateBookingCommand;
        }

        /// <summary>
        /// Stays false until a service is selected or removed, so the update command stays disabled
        /// on a page where nothing has changed.
        /// </summary>
        private bool _canExecuteUpdateBookingCommand;

        public bool CanExecuteUpdateBookingCommand
        {
            get => _canExecuteUpdateBookingCommand;
            set
            {
                SetProperty(ref _canExecuteUpdateBookingCommand, value);
                // The command does not re-query its predicate on its own, so this raise is what
                // lets the button enable after a select or remove. The null check covers any set
                // made before the constructor assigns the command.
                _updateBookingCommand?.RaiseCanExecuteChanged();
            }
        }

        #endregion

        #region PUBLIC PROPERTIES

        private BookingModel _booking;

        public BookingModel Booking
        {
            get => _booking;
            set => SetProperty(ref _booking, value);
        }

        public List<ServiceModel> Services
        {
            get => _services;
            set => SetProperty(ref _services, value);
        }

        private string _notes;

        public string Notes
        {
            get => _notes;
            set => SetProperty(ref _notes, value);
        }

        private bool _isApplyToAllSlotsVisible;

        public bool IsApplyToAllSlotsVisible
        {
            get => _isApplyToAllSlotsVisible;
            set => SetProperty(ref _isApplyToAllSlotsVisible, value);
        }

        /// <summary>
        /// This is computed rather than stored, so it raises no change of its own;
        /// InitSelectedServices raises it by name after replacing Services.
        /// </summary>
        public bool AreAvailableServicesVisible => Services != null && Services.Any();

        #endregion

        #region OVERRIDED METHODS

        public override async Task OnNavigatedToAsync(INavigationParameters navigationParameters, CancellationToken cancellationToken)
        {
            await base.OnNavigatedToAsync(navigationParameters, cancellationToken);

            ShowLoader(false);

            // Booking is read before services on purpose. InitSelectedServices reads Booking's
            // dates and occupant count, so a missing booking parameter makes service
            // initialisation fail.
            if (navigationParameters.TryGetValue(NavigationConstants.Booking, out BookingModel booking))
                Booking = booking;

            if (navigationParameters.TryGetValue(NavigationConstants.Notes, out string notes))
                Notes = notes;

            if (navigationParameters.TryGetValue(NavigationConstants.IsApplyToAllSlotsVisible, out bool isApplyToAllSlotsVisible))
                IsApplyToAllSlotsVisible = isApplyToAllSlotsVisible;

            if (navigationParameters.TryGetValue(NavigationConstants.Services, out List<ServiceModel> services))
                await InitSelectedServices(services);

            HideLoader();
        }

        public override async Task<bool> CanNavigateFromAsync(INavigationParameters navigationParameters)
        {
            // Only tab switches ask for confirmation, and the popup's bool decides whether leaving
            // is allowed. Other navigation modes defer to the base rule.
            if (navigationParameters.NavigationMode == NavigationMode.TabSelection)
            {
                var parameters = new NavigationParameters
                {
                    [Constants.Common.MessageContent] = Translator[GeneralResources.AddServicePage_ConfirmationPopup_Message]
                };

                return await PopupService.ShowPopupWithResult<LeaveConfirmationPopupPageViewModel, bool>(parameters);
            }

            return await base.CanNavigateFromAsync(navigationParameters);
        }

        #endregion

        #region COMMAND EXECUTES

        private async Task SelectServiceCommandExecute(ServiceModel service)
        {
            // An hourly per-duration service cannot be selected until both ends of its range are
            // picked; the command then returns without enabling update.
            if (service.ServiceDeliveryType.Id == (int)ServiceDeliveryTypeEnum.PerDuration && service.Price.Unit.Id == (int)PriceUnitTypeEnum.Hour)
            {
                if (!(service.StartDateTime != null && service.EndDateTime != null))
                    return;

                // TimeSpan.TotalHours counts whole days as well, so 09:00 to 12:00 gives a quantity
                // of 3. Both pickers step in 60-minute intervals, so the range is in whole hours.
                service.Quantity = (int)(service.EndDateTime - service.StartDateTime).Value.TotalHours;
            }

            service.IsSelected = true;
            service.IsUpdated = true;
            CanExecuteUpdateBookingCommand = true;

            // APPLIES FOR SERVICES THAT ENABLES INCREMENTAL QUANTITY AND DOES NOT HAVE COMMON QUANTITY
            if (service.ServiceDeliveryType.Id == (int)ServiceDeliveryTypeEnum.PerOccupant || service.ServiceDeliveryType.Id == (int)ServiceDeliveryTypeEnum.PerBooking && service.Price.Unit.Id == (int)PriceUnitTypeEnum.UnitPerHour)
            {
                service.TotalQuantity = service.Quantity * Booking.NumberOfOccupants;
            }
            else
            {
                service.TotalQuantity = service.Quantity;
            }

            service.TotalPrice = service.Price.UnitPrice * service.TotalQuantity;

            AnalyticsService.BookingLocationSearchServiceAddedTelemetry(service, _booking);

            await Task.CompletedTask;
        }

        /// <summary>
        /// Removing clears the servings and zeroes the quantity so the re-init below treats the
        /// service as newly selected again.
        /// </summary>
        private async Task RemoveServiceCommandExecute(ServiceModel service)
        {
            service.IsSelected = false;
            service.Servings?.Clear();
            service.Quantity = 0;

            // This re-runs initialisation for every service, not only the removed one. With
            // quantity 0, per-occupant and non-hourly per-duration services get a fresh single
            // serving at the booking start.
            await InitAvailableTimes();

            CanExecuteUpdateBookingCommand = true;

            AnalyticsService.BookingLocationSearchServiceRemovedTelemetry(service, _booking);
        }

        private async Task TimePickerCommandExecute(ServingModel serving)
        {
            // The serving carries no link to its service, so the owner is found by searching every
            // service's servings; the result can be null if no service holds it.
            var service = _services.Find(s => s.Servings != null && s.Servings.Contains(serving));

            var pickerParameters = new PickerParameters
            {
                ItemsSourceFactory = () => GetAvailableTimesResult(service, serving),
                TitleSelector = dateTime => ((DateTime)dateTime).ToShortTimeFormat(Translator.CurrentCultureInfo),
                CheckIsSelectedFunc = dateTime => (DateTime)dateTime == serving.DateTime,
                DataSelectionConfirmed = new CustomAsyncCommand<DateTime>(dateTime => SelectServingDateTime(serving, dateTime))
            };

            var parameters = new NavigationParameters
            {
                [Constants.Common.MessageContent] = Translator[GeneralResources.AddServicePage_ConfirmationPopup_Message],
                [Constants.Common.DataContext] = pickerParameters
            };

            await NavigationService.NavigateAsync<SingleSelectionPickerViewModel>(parameters);
        }

        private async Task StartTimePickerCommandExecute(ServiceModel service)
        {
            // The picker works in whole hours and ends at least an hour before the booking ends,
            // so a one-hour range still fits.
            var time = await _dateTimePickerDialog.PickTime(
                okButton: Translator[GeneralResources.Select],
                cancelButton: Translator[GeneralResources.Cancel],
                title: Translator[GeneralResources.AddServicePage_TimePickerDialog_Title],
                currentTime: service.StartDateTime,
                minTime: Booking.StartDate,
                maxTime: Booking.EndDate.AddHours(-1),
                intervalInMinutes: 60);

            if (time != null)
            {
                // Only the picked time of day is kept and placed on the booking's start date. With
                // a booking of 09:00–17:00, picking 10:00 gives a start of 10:00 and an end of
                // 11:00.
                service.StartDateTime = new DateTime(Booking.StartDate.Date.Add(time.Value.TimeOfDay).Ticks).ToUnspecifiedDatetimeKind();
                // Every new start resets the end to one hour later, discarding any end picked
                // before.
                service.EndDateTime = service.StartDateTime.Value.AddHours(1);
            }
        }

        private async Task EndTimePickerCommandExecute(ServiceModel service)
        {
            var time = await _dateTimePickerDialog.PickTime(
                okButton: Translator[GeneralResources.Select],
                cancelButton: Translator[GeneralResources.Cancel],
                title: Translator[GeneralResources.AddServicePage_TimePickerDialog_Title],
                currentTime: service.EndDateTime,
                minTime: Booking.StartDate.AddHours(1),
                maxTime: Booking.EndDate,
                intervalInMinutes: 60);

            if (time != null)
            {
                // The end is placed on the booking's end date. If the start is missing or not
                // before the new end, the start is pulled back one hour: start 14:00 and end 12:00
                // give a start of 11:00.
                service.EndDateTime = new DateTime(Booking.EndDate.Date.Add(time.Value.TimeOfDay).Ticks).ToUnspecifiedDatetimeKind();

                if (service?.StartDateTime == null || service?.EndDateTime <= service?.StartDateTime)
                    service.StartDateTime = service.EndDateTime.Value.AddHours(-1);
            }
        }

        /// <summary>
        /// Called after Quantity has changed. It moves the servings count one step toward Quantity
        /// per call, removing the last serving or adding one.
        /// </summary>
        private async Task AddMoreServingsCommandExecute(object obj)
        {
            if (obj is ServiceModel service)
            {
                if (service != null && service.Quantity != service.Servings.Count)
                {
                    // Decrement quantity
                    if (service.Quantity < service.Servings.Count)
                    {
                        service.Servings.RemoveAt(service.Servings.Count - 1);
                    }
                    else
                    {
                        var availableTimes = GetAvailableTimes(service);
                        // With no free slot left, nothing is added, so the count stays below
                        // Quantity until a slot frees up.
                        if (availableTimes.Count > 0)
                        {
                            // The earliest free slot is taken. The name uses the new Quantity,
                            // which matches the serving's position only while servings stay in
                            // time order.
                            var servingDateTime = availableTimes.First();
                            var lastDateTime = service.Servings.LastOrDefault()?.DateTime;

                            // Increment quantity
                            var serving = new ServingModel
                            {
                                Name = string.Format(Translator[GeneralResources.BookingSummaryPage_Item_ServingName], service.Quantity),
                                DateTime = servingDateTime,
                            };

                            service.Servings.Add(serving);

                            // An earlier slot added at the end breaks time order, so the list is
                            // re-sorted and renumbered.
                            if (lastDateTime.HasValue && servingDateTime < lastDateTime.Value)
                                await ReOrderServiceServings(service);
                        }
                    }
                }
            }
        }

        private async Task ReOrderServiceServings(ServiceModel service)
        {
            // Runs on the main thread because it replaces a collection bound to the UI.
            await GalroNex.Pantheon.Core.Abstractions.Application.DeviceExtensions.InvokeOnMainThreadAsync(() =>

            {
                var servings = service.Servings
                    .OrderBy(s => s.DateTime)
                    .ToList();

                // Names are renumbered from 1 by sorted position, so after sorting 11:00 and
                // 09:00, the 09:00 serving is named with 1.
                servings.ForEach(s => s.Name = string.Format(Translator[GeneralResources.BookingSummaryPage_Item_ServingName], servings.IndexOf(s) + 1));

                // A new collection instance is assigned instead of sorting in place, so bindings
                // get a single property change.
                service.Servings = servings.ToObservableCollection();

            });
        }

        /// <summary>
        /// An inactive booking skips the remote call but still returns the edited services and
        /// notes to the previous page.
        /// </summary>
        private async Task UpdateBookingCommandExecute()
        {
            if (Booking.IsActive)
            {
                ShowLoader();

                try
                {
                    await AddBookingServicesMethod();
                }
                finally
                {
                    HideLoader();
                }
            }

            var parameters = new NavigationParameters
            {
                [NavigationConstants.Services] = Services,
                [NavigationConstants.Notes] = Notes
            };

            await NavigationService.NavigateBackAsync(parameters);
        }

        #endregion

        #region PRIVATE METHODS


        /// <summary>
        /// A null list leaves Services unset; InitAvailableTimes is not reached, so it never
        /// iterates a null list.
        /// </summary>
        private async Task InitSelectedServices(List<ServiceModel> services)
        {
            if (services == null)
                return;

            var selectedServices = new List<ServiceModel>();
            foreach (var service in services)
            {
                // Each service is copied field by field and its servings are rebuilt as new
                // objects, so page edits to servings do not reach the caller's list until update
                // passes Services back.
                var mappedService = new ServiceModel
                {
                    Id = service.Id,
                    Name = service.Name,
                    CommonName = service.CommonName,
                    Description = service.Description,
                    ServiceDeliveryType = service.ServiceDeliveryType,
                    RequiresAdvanceNotice = service.RequiresAdvanceNotice,
                    IsVariablePrice = service.IsVariablePrice,
                    MustMatchDelegates = service.MustMatchDelegates,
                    Price = service.Price,
                    IsSelected = service.IsSelected,
                    IsAvailable = service.IsAvailable,
                    ApplyToAllSlots = service.ApplyToAllSlots,
                    Servings = service.Servings?.Select(s => new ServingModel
                    {
                        Name = s.Name,
                        DateTime = s.DateTime,
                    }).ToObservableCollection(),
                    Quantity = service.Quantity,
                    TotalQuantity = service.TotalQuantity,
                    TotalPrice = service.TotalPrice,
                    Notes = service.Notes,
                    StartDateTime = service.StartDateTime,
                    EndDateTime = service.EndDateTime,
                    ServingsMaxCount = service.ServingsMaxCount,
                    IsUpdated = service.IsUpdated,
                };

                // The resource key is built from the price unit id, so each unit type looks up its
                // own format text.
                string priceUnitFormat = Translator[
                    string.Format(GeneralResources.BookingSummaryPage_Item_PriceUnitFormat, service.Price.Unit.Id)
                ];

                string unitPriceFormatted = service.Price.UnitPrice.ToPriceFormat(service.Price.Currency, Translator);

                // If either the formatted price or the unit format is empty, the plain price is
                // used; otherwise the price is inserted into the unit format under the Price key.
                mappedService.Price.UnitPriceFormatted = !(!string.IsNullOrEmpty(unitPriceFormatted) && !string.IsNullOrEmpty(priceUnitFormat)) ? unitPriceFormatted : priceUnitFormat.Interpolate(new Dictionary<string, string>
                {
                    [Constants.Common.Price] = service.Price.UnitPrice.ToPriceFormat(service.Price.Currency, Translator)
                });

                selectedServices.Add(mappedService);
            }

            Services = selectedServices;
            // The name must match the property exactly, since nothing else raises it.
            OnPropertyChanged("AreAvailableServicesVisible");

            await InitAvailableTimes();
        }

        private async Task InitAvailableTimes()
        {
            foreach (var service in Services)
            {
                var servings = new ObservableCollection<ServingModel>();
                // The fresh one-item list starts at the booking start with the unnumbered serving
                // name; it is used only where a service's quantity is still 0.
                servings.Add(new ServingModel { Name = Translator[GeneralResources.BookingSummaryPage_Item_ServingName], DateTime = Booking?.StartDate });
                await InitAvailableTimes(service, servings);
            }
        }

        private async Task InitAvailableTimes(ServiceModel service, ObservableCollection<ServingModel> servings)
        {
            // Delivery types other than the three handled here are left unchanged.
            switch (service.ServiceDeliveryType.Id)
            {
                case (int)ServiceDeliveryTypeEnum.PerBooking:
                    // Per-booking services are fixed at quantity 1 and get no servings.
                    service.Quantity = 1;
                    break;
                case (int)ServiceDeliveryTypeEnum.PerDuration:

                    if (service.Price.Unit.Id == (int)PriceUnitTypeEnum.Hour)
                    {
                        // Hourly services without both ends keep their current quantity.
                        if (service.StartDateTime != null && service.EndDateTime != null)
                            service.Quantity = (int)(service.EndDateTime - service.StartDateTime).Value.TotalHours;
                    }
                    else
                    {
                        // To solve problem with new selected service
                        if (service.Quantity == 0)
                        {
                            // Other per-duration units start at one per occupant with a single
                            // serving; an already set quantity keeps its servings and only has the
                            // first one renamed.
                            service.Quantity = Booking.NumberOfOccupants;
                            service.Servings = servings;
                        }

                        else
                            service.Servings.First().Name = Translator[GeneralResources.BookingSummaryPage_Item_ServingName];
                    }
                    break;
                case (int)ServiceDeliveryTypeEnum.PerOccupant:

                    if (service.Quantity == 0)
                    {
                        service.Quantity = 1;
                        service.Servings = servings;
                    }

                    // Per-occupant servings are always re-sorted and renumbered, and the cap is
                    // the number of 30-minute slots in the booking.
                    await ReOrderServiceServings(service);
                    service.ServingsMaxCount = GetNominalTimes()?.Count;
                    break;
            }
        }

        /// <summary>
        /// Wraps the list in an OK response, the shape the picker's items factory expects; no
        /// remote call is made.
        /// </summary>
        public Task<ResponseData<IEnumerable>> GetAvailableTimesResult(ServiceModel service, ServingModel serving = null)
        {
            return Task.FromResult(new ResponseData<IEnumerable>(GetAvailableTimes(service, serving), (int)HttpStatusCode.OK));

        }

        private List<DateTime> GetAvailableTimes(ServiceModel service, ServingModel serving = null)
        {
            var availableTimes = GetNominalTimes();

            if (service?.Servings != null)
            {
                // Servings without a time and the serving being edited are skipped, so they free
                // no slots and take none.
                var consumedTimes = service.Servings.Where(s => s != serving && s.DateTime != null)
                .Select(s =>
                {
                    var dateTime = Booking.StartDate;
                    dateTime = dateTime.Date;
                    // Serving times are moved onto the booking's start date before comparison, so
                    // only the time of day matters.
                    return dateTime.Add(s.DateTime.Value.TimeOfDay);

                }).ToList();

                // Except compares exact DateTime values. A serving time off the 30-minute grid
                // removes nothing, and the result also drops duplicates.
                availableTimes = availableTimes.Except(consumedTimes).ToList();
            }

            return availableTimes;
        }

        private List<DateTime> GetNominalTimes()
        {
            var dateTime = Booking.StartDate;
            var endDateTime = Booking.EndDate;
            var nominalTimes = new List<DateTime>();

            // The start is included and the end excluded: 09:00–11:00 gives 09:00, 09:30, 10:00
            // and 10:30. An end at or before the start gives an empty list.
            for (; dateTime < endDateTime; dateTime = dateTime.AddMinutes(30))
                nominalTimes.Add(dateTime);

            return nominalTimes;
        }

        public async Task SelectServingDateTime(ServingModel serving, DateTime dateTime)
        {
            // The serving's time is bound to the UI, so the change is made on the main thread.
            await GalroNex.Pantheon.Core.Abstractions.Application.DeviceExtensions.InvokeOnMainThreadAsync(() =>

            serving.DateTime = dateTime

            );

        }

        private async Task AddBookingServicesMethod()
        {
            // Only selected services are sent. A removed service is left out of the request rather
            // than sent with a zero quantity.
            var requestedServices = Services.Where(s => s.IsSelected).Select(MapServiceReservation).ToList();
            var request = new AddOrAmendServicesRequest { RequestedServices = requestedServices, Notes = Notes };

            await _bookingRemoteService.AddBookingServices(Booking.Id, request);
        }

        private bool UpdateBookingCommandCanExecute() => CanExecuteUpdateBookingCommand;

        /// <summary>
        /// The booking's own occupant count is passed as the quantity basis for each reservation.
        /// </summary>
        private ServiceReservation MapServiceReservation(ServiceModel service) => ServiceMapper.ToServiceReservation(service, Booking, Booking.NumberOfOccupants);

        #endregion
    }
}
