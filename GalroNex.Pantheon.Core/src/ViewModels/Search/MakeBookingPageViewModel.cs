/*
 * Drives a booking search screen where the user fixes a centre, a room type, an optional training
 * layout, a head count, start and end times and optionally one room, then checks availability. The
 * centre comes from navigation parameters, a booking item or a search suggestion.
 * InitializeAwareAsync wires the search service and runs Resume with the page's parameters, while
 * OnNavigatedToAsync loads the search service, free visits and head-count limits. The fields
 * centre, roomType, StartTime and EndTime are shared by the pickers, their result handlers and the
 * request builder, and many of these steps recompute IsCheckAvailabilityEnabled from
 * CanExecuteCheckAvailabilityCommand. The check sends the collected values to the centre service
 * and opens the availability page with the returned availability.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Forms;
using DryIoc;
using GalroNex.Pantheon.Core.Abstractions.Application;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Abstractions.DependencyServiceInterfaces;
using GalroNex.Pantheon.Core.Common.Helpers;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Common.ViewModels;
using GalroNex.Pantheon.Core.Extensions;
using GalroNex.Pantheon.Core.Extensions.Extensions;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Models;
using GalroNex.Pantheon.Models.Models.Benefits;
using GalroNex.Pantheon.Models.Models.Centres;
using GalroNex.Pantheon.Models.Models.Common;
using GalroNex.Pantheon.Models.Models.Home;
using GalroNex.Pantheon.Models.Models.Workspace;
using GalroNex.Pantheon.Models.Models.Common.Extensions;
using GalroNex.Pantheon.Models.Models.Enums;

namespace GalroNex.Pantheon.Core.ViewModels.Search
{
    public sealed partial class MakeBookingPageViewModel : BaseViewModel, IDeepLinkAware, IResumable
    {
        #region Fields

        private readonly IBookingRemoteService bookingRemoteService;
        private readonly ICentreRemoteService centreRemoteService;
        private readonly IBenefitsRemoteService benefitsRemoteService;
        private readonly IWorkspacesDiscountsRemoteService workspacesDiscountsRemoteService;
        private readonly IMakeBookingCoordinator makeBookingCoordinator;
        private readonly IAuthService authService;
        private readonly IDateProvider dateProvider;
        /// <summary>
        /// Stands for "no room preference" with InventoryId -1; CheckAvailabilityInternalAsync
        /// compares the selected room's id with this one and sends a null InventoryId when they
        /// match.
        /// </summary>
        private readonly InventoryAvailability noRoomPreferenceInventoryAvailability;

        private readonly ICentresSearchService searchManager;
        private readonly IDateTimePickerDialog dateTimePickerDialog;
        /// <summary>
        /// Room type chosen by navigation, deep link or picker; RoomType.None blocks the time
        /// pickers and the availability check.
        /// </summary>
        private RoomType roomType;
        private TrainingRoomConfigurationType trainingRoomConfigurationType = TrainingRoomConfigurationType.Classroom;
        /// <summary>
        /// Head count sent with the availability request; RefreshNumberOfPeopleAccordingToContext
        /// writes it directly and then clamps it through NumberOfPeople.
        /// </summary>
        private int numberOfPeople = 1;
        /// <summary>
        /// Lower bound handed to the head-count picker, taken from the search defaults for the
        /// current product type.
        /// </summary>
        private int minimumNumberOfPeople = 1;
        /// <summary>
        /// Upper bound for the head count; it starts at 1, so a clamp that runs before any defaults
        /// match lowers NumberOfPeople to 1.
        /// </summary>
        private int maximumNumberOfPeople = 1;
        /// <summary>
        /// Centre whose number and time zone feed the time pickers, discounts and availability
        /// request; it is set by Resume or by a search suggestion.
        /// </summary>
        private Centre centre;
        private BookingItemModel booking;
        private Address centreAddress;
        /// <summary>
        /// Per-product head-count limits from the centre service; a failed reload keeps the
        /// previous value.
        /// </summary>
        private CentreAvailabilitySearchDefaults centreAvailabilitySearchDefaults;
        private string centreInformation;
        private DateTime startTime;
        private DateTime endTime;
        private InventoryAvailability selectedRoom;
        private int? inventoryId;
        private string freeVisitsDescription;
        private CentreLocation searchedCentreLocation;
        /// <summary>
        /// When set, the next InitializeAwareAsync passes it on as the centre id parameter and then
        /// clears it.
        /// </summary>
        private string deeplinkCentreId;
        /// <summary>
        /// Rooms offered by the room picker, searched by InventoryId when a pick returns, and
        /// passed on to the availability page.
        /// </summary>
        private List<InventoryAvailability> rooms;
        private List<ContactLanguage> contactLanguages;
        private IEnumerable<IDictionary<RoomType, string>> roomTypes;
        private List<PickerImageItem> trainingRoomConfigurationTypes;
        private bool isSearchFieldVisible = true;
        private bool isRoomPickerVisible;
        private bool isWarningVisible;
        private bool isCheckAvailabilityEnabled = true;
        private bool isDateTimeAvailable = true;
        private bool isRebook;
        /// <summary>
        /// Becomes true in the EndTime setter once an end later than a set start is seen; the
        /// availability check requires it.
        /// </summary>
        private bool isTimeValid = false;
        private DateTime? fromDate;
        /// <summary>
        /// Backing field of SelectedTimeSlotDiscount, the entry last tapped in the time-slot list.
        /// </summary>
        private TimeSlotDiscount timeRange;
        /// <summary>
        /// Request built by the last availability check, passed on to the availability page
        /// together with its result.
        /// </summary>
        private CentreAvailabilityRequest availabilityRequest;
        private List<FreeVisit> freeVisits = new List<FreeVisit>();
        private List<TimeSlotDiscount> timeSlotDiscounts = new List<TimeSlotDiscount>();

        private bool shouldShowDiscountsBanner;
        #endregion

        #region Acceptors

        /// <summary>
        /// Runs DiscountTimeRangeSelected with the tapped time-slot entry.
        /// </summary>
        public ICommand DiscountTimeRangeSelectedItemCommand { get; }

        #endregion

        #region Methods
        /// <summary>
        /// Stores the services and builds the commands. SearchWithSuggestionsContext returns
        /// searchManager, so searchManager must be assigned before the search commands and
        /// placeholder are set on it. None of the commands runs during construction, so assigning
        /// dateTimePickerDialog last does not affect them.
        /// </summary>
        public MakeBookingPageViewModel(IBaseService baseService, IBookingRemoteService bookingRemoteService,
            IBenefitsRemoteService benefitsRemoteService, ICentreRemoteService centreRemoteService,
            IWorkspacesDiscountsRemoteService workspacesDiscountsRemoteService, ICentresSearchService searchManager,
            IAuthService authService, IMakeBookingCoordinator makeBookingCoordinator, IDateProvider dateProvider, IDateTimePickerDialog dateTimePickerDialog)
            : base(baseService)
        {
            this.bookingRemoteService = bookingRemoteService;
            this.centreRemoteService = centreRemoteService;
            this.benefitsRemoteService = benefitsRemoteService;
            this.workspacesDiscountsRemoteService = workspacesDiscountsRemoteService;
            this.searchManager = searchManager;
            this.authService = authService;
            this.makeBookingCoordinator = makeBookingCoordinator;
            this.dateProvider = dateProvider;

            SelectNumberOfPeopleCommand = new CustomAsyncCommand(() => SelectNumberOfPeopleAsync());
            SelectStartAndEndTimeCommand = new CustomAsyncCommand(() => SelectStartAndEndTimeAsync());
            SelectStartTimeCommand = new CustomAsyncCommand(() => SelectStartTimeAsync());
            SelectEndTimeCommand = new CustomAsyncCommand(() => SelectEndTimeAsync());
            SelectRoomTypeCommand = new CustomAsyncCommand(() => SelectRoomTypeAsync());
            SelectTrainingRoomConfigurationTypeCommand = new CustomAsyncCommand(() => SelectTrainingRoomConfigurationTypeAsync());
            SelectRoomCommand = new CustomAsyncCommand(() => SelectRoomAsync());
            // The button is gated by CanExecuteCheckAvailabilityCommand, which other steps also
            // call to set IsCheckAvailabilityEnabled.
            CheckAvailabilityCommand = new CustomAsyncCommand(() => CheckAvailabilityAsync(), CanExecuteCheckAvailabilityCommand);
            // CreateLocationPickerContexts installs the same handler again on each initialisation.
            SearchWithSuggestionsContext.ValueObtainedCommand =
                new CustomAsyncCommand<object>(context => SearchWithSuggestionsContextValueObtainedAsync(context));
            SearchWithSuggestionsContext.TextChangedCommand = new CustomAsyncCommand(() => SearchForSuggestionsIfNecessaryAsync());
            DiscountTimeRangeSelectedItemCommand = new Command<TimeSlotDiscount>(DiscountTimeRangeSelected);

            // Built once per view model, so comparisons against it by reference or by id stay
            // stable for the page's lifetime.
            noRoomPreferenceInventoryAvailability = new InventoryAvailability
            {
                InventoryId = -1,
                Name = Translator[StringResources.MakeBookingViewModel_NoRoomPreference]
            };
            // Starts on the no-preference entry, so the request builder has a room to read before
            // the room picker is used.
            SelectedRoom = noRoomPreferenceInventoryAvailability;

            SearchWithSuggestionsContext.Placeholder = Translator[StringResources.MakeBookingViewModel_CentreNameOrAddressLabel];

            this.dateTimePickerDialog = dateTimePickerDialog;
        }

        #region Commands
        public IAsyncCommand SelectNumberOfPeopleCommand { get; }

        public IAsyncCommand SelectStartAndEndTimeCommand { get; }

        public IAsyncCommand SelectStartTimeCommand { get; }

        public IAsyncCommand SelectEndTimeCommand { get; }

        public IAsyncCommand SelectRoomTypeCommand { get; }

        public IAsyncCommand SelectTrainingRoomConfigurationTypeCommand { get; }

        public IAsyncCommand SelectRoomCommand { get; }

        public IAsyncCommand CheckAvailabilityCommand { get; }

        #region CommandBehaviourChecks

        /// <summary>
        /// True only when all of these hold: a room type is chosen, either the search text or the
        /// centre label is non-empty, date and time entry is available, and the times are valid.
        /// For example, MeetingRoom with empty search text, centre label "Main",
        /// IsDateTimeAvailable true and IsTimeValid false gives false. After a failed centre lookup
        /// clears the label, search text alone must carry the check.
        /// </summary>
        public bool CanExecuteCheckAvailabilityCommand()
        {
            return roomType != RoomType.None && (!SearchWithSuggestionsContext.Text.IsNullOrEmpty() || !centreInformation.IsNullOrEmpty()) && IsDateTimeAvailable && IsTimeValid;
        }
        #endregion

        #region CommandBehaviourChecks

        /// <summary>
        /// Builds a resource key from the room type's numeric value and translates it;
        /// RoomType.None shows no label.
        /// </summary>
        public string SelectedRoomType => roomType == RoomType.None
                ? null
                : Translator[string.Format(StringResources.MakeBookingViewModel_RoomTypeFormat, (int)roomType)];

        /// <summary>
        /// Resource key built from the layout's numeric value; the layout starts as Classroom.
        /// </summary>
        public string SelectedTrainingRoomConfigurationType => Translator[string.Format(StringResources.MakeBookingViewModel_TrainingRoomConfigurationTypeFormat, (int)trainingRoomConfigurationType)];

        /// <summary>
        /// Same object as searchManager, exposed for binding.
        /// </summary>
        public ICentresSearchService SearchWithSuggestionsContext => searchManager;

        public InventoryAvailability SelectedRoom
        {
            get => selectedRoom;
            set => SetProperty(ref selectedRoom, value);
        }

        #endregion

        /// <summary>
        /// Set by RefreshCentreDetailsAsync from the centre's feature list.
        /// </summary>
        public bool HasLto { get; set; }

        /// <summary>
        /// Set by InitializeFreeVisitsAsync from whether any free visits were returned.
        /// </summary>
        public bool HasFreeVisits { get; set; }

        public bool HasLastVisit { get; set; }

        /// <summary>
        /// Resource name chosen by InitializeFreeVisitsAsync: "TextColorLight" for a last visit,
        /// otherwise "TextColor".
        /// </summary>
        public string TextColorName { get; set; }

        /// <summary>
        /// The page on screen, which shows the pickers and alerts.
        /// </summary>
        private Page ParentView => AppContainer.Instance.Resolve<IPageTracker>().CurrentPage;

        /// <summary>
        /// Resolved from the container on every access, like ParentView.
        /// </summary>
        private IDialogService DialogService => AppContainer.Instance.Resolve<IDialogService>();

        /// <summary>
        /// The centre's availability from the last check.
        /// </summary>
        private CentreAvailability Element { get; set; }

        #endregion

        #region Properties
        public BookingItemModel Booking
        {
            get => booking;
            set => SetProperty(ref booking, value);
        }

        /// <summary>
        /// Setting the start alone leaves IsTimeValid untouched, because validity is judged in the
        /// EndTime setter; callers that set both times set StartTime first so that check sees the
        /// new start.
        /// </summary>
        public DateTime StartTime
        {
            get => startTime;
            set
            {
                SetProperty(ref startTime, value);

            }
        }

        public DateTime EndTime
        {
            get => endTime;
            set
            {
                SetProperty(ref endTime, value);
                // Validity needs a start that has been set and an end after it: a start at 10:00
                // with an end at 11:00 sets IsTimeValid, while an end at 09:00 leaves the flag as
                // it was.
                if (value > StartTime && StartTime != DateTime.MinValue)
                {
                    IsTimeValid = true;
                    IsCheckAvailabilityEnabled = CanExecuteCheckAvailabilityCommand();
                }

                // Raises the change for StartTime too, so views bound to the start refresh
                // whenever the end changes.
                OnPropertyChanged(nameof(StartTime));
            }
        }

        public int NumberOfPeople
        {
            get => numberOfPeople;
            set => SetProperty(ref numberOfPeople, value);
        }

        public string CentreInformation
        {
            get => centreInformation;
            set => SetProperty(ref centreInformation, value);
        }

        public Address CentreAddress
        {
            get => centreAddress;
            set => SetProperty(ref centreAddress, value);
        }

        public string FreeVisitsDescription
        {
            get => freeVisitsDescription;
            set => SetProperty(ref freeVisitsDescription, value);
        }

        public bool IsSearchFieldVisible
        {
            get => isSearchFieldVisible;
            set => SetProperty(ref isSearchFieldVisible, value);
        }

        public bool IsWarningVisible
        {
            get => isWarningVisible;
            set => SetProperty(ref isWarningVisible, value);
        }

        public bool IsCheckAvailabilityEnabled
        {
            get => isCheckAvailabilityEnabled;
            set => SetProperty(ref isCheckAvailabilityEnabled, value);
        }

        public bool IsRoomPickerVisible
        {
            get => isRoomPickerVisible;
            set => SetProperty(ref isRoomPickerVisible, value);
        }

        /// <summary>
        /// Besides storing the flag, toggles every toolbar item on the page currently on screen to
        /// match it.
        /// </summary>
        public bool IsDateTimeAvailable
        {
            get => isDateTimeAvailable;
            set
            {
                SetProperty(ref isDateTimeAvailable, value);

                // The toolbar change is queued to the main thread without being awaited, so it can
                // land after the setter returns.
                DeviceExtensions.InvokeOnMainThreadAndForget(() =>
                {
                    ParentView.ToolbarItems.ToList().ForEach(toolbarItem => toolbarItem.IsEnabled = value);
                });
            }
        }

        public bool IsRebook
        {
            get => isRebook;
            set => SetProperty(ref isRebook, value);
        }

        public bool IsTimeValid
        {
            get => isTimeValid;
            set => SetProperty(ref isTimeValid, value);
        }

        public List<TimeSlotDiscount> TimeSlotDiscounts
        {
            get => timeSlotDiscounts;
            set => SetProperty(ref timeSlotDiscounts, value);
        }

        public TimeSlotDiscount SelectedTimeSlotDiscount
        {
            get => timeRange;
            set => SetProperty(ref timeRange, value);
        }

        public bool ShouldShowDiscountsBanner
        {
            get => shouldShowDiscountsBanner;
            set => SetProperty(ref shouldShowDiscountsBanner, value);
        }
        #endregion

        #region Navigation

        /// <summary>
        /// The deep-link centre id is added before base initialisation so the base sees it. A busy
        /// view model skips Resume entirely; otherwise the search context is configured and then
        /// Resume applies the parameters inside a busy scope.
        /// </summary>
        public override async Task InitializeAwareAsync(INavigationParameters navigationParameters)
        {
            if (!deeplinkCentreId.IsNullOrEmpty())
            {
                navigationParameters.TryAdd(ViewModelParameters.CentreId, deeplinkCentreId);
                // Cleared so a later initialisation does not reuse the same deep link.
                deeplinkCentreId = null;
            }

            await base.InitializeAwareAsync(navigationParameters);

            if (IsBusy)
            {
                return;
            }

            using (Busy())
            {
                CreateLocationPickerContexts();
                await Resume(navigationParameters);
            }
        }

        /// <summary>
        /// Takes the centre (or its number), room type, booking item, rebook flag and date the page
        /// is opened with; a booking item's centre replaces a centre passed on its own, but the
        /// name and address labels keep the values from that earlier centre.
        /// </summary>
        public override async Task Resume(INavigationParameters parameters)
        {
            if (parameters.TryGetValue(NavigationParametersKey.Centre, out Centre centre))
            {
                this.centre = centre;
                CentreInformation = centre.Name;
                CentreAddress = centre.Address;
            }

            // A centre handed by its number alone (a Search home pill) is loaded by that number.
            if (parameters.TryGetValue(NavigationParameter.CentreNumber, out int centreNumber))
            {
                // Loads the full centre record for the number; its Data is used directly for the
                // labels.
                this.centre = (await centreRemoteService.GetCentreByCentreNumber(centreNumber)).Data;
                CentreInformation = this.centre.Name;
                CentreAddress = this.centre.Address;
            }

            if (parameters.TryGetValue(NavigationParameter.RoomType, out RoomType roomType))
            {
                this.roomType = roomType;
                // roomType is written to the field, not through a property, so the label change is
                // raised by hand.
                OnPropertyChanged(nameof(SelectedRoomType));
            }

            if (parameters.TryGetValue(NavigationParameter.IsRebook, out bool isRebook))
            {
                IsRebook = isRebook;
            }

            // A rebook books anew: its booking item gives the centre, not a booking to change.
            if (parameters.TryGetValue(NavigationParameter.BookingItem, out BookingItemModel bookingItem))
            {
                Booking = IsRebook ? null : bookingItem;
                this.centre = bookingItem.Centre;
            }

            // A known centre shows its name and address in place of the search field.
            if (this.centre != null)
            {
                // Runs the refreshes only when a centre is known. RefreshPricings needs the
                // centre's offset and time zone, and it clears StartTime unless this is a rebook.
                IsSearchFieldVisible = false;
                RefreshRoomTypes();
                RefreshPricings();
                await RefreshNumberOfPeopleAsync();
            }

            // A date handed with the page (the centre's today, from the coordinator) is its date.
            if (parameters.TryGetValue(NavigationParametersKeys.SelectedDate, out DateTime selectedDate))
            {
                // Applied after the refreshes above, so RefreshPricings resetting StartTime to
                // DateTime.MinValue does not wipe the date passed in.
                StartTime = selectedDate;
            }
        }

        /// <summary>
        /// Reloads the page's data on each navigation unless the view model is busy, the search
        /// popup was open, the menu could not be concealed, or the token is cancelled. The
        /// end-of-feedback-animation message is sent on every path, including the busy early
        /// return.
        /// </summary>
        [SuppressMessage("ReSharper", "CognitiveComplexity", Justification = "Validations must be done here")]
        public override async Task OnNavigatedToAsync(INavigationParameters navigationParameters, CancellationToken cancellationToken)
        {
            if (IsBusy)
            {
                MessagingCenterExtensions.InvokeMessage(MessagingKeys.EndActivityFeedbackAnimation);
                return;
            }

            // The busy scope covers the rest of the method and ends when the method returns.
            using var scope = Busy();
            try
            {
                // Coming back from the search popup only clears its flag; nothing is reloaded in
                // that case.
                if (SearchWithSuggestionsContext.IsPopupOpened.GetValueOrDefault())
                {
                    SearchWithSuggestionsContext.IsPopupOpened = false;
                    return;
                }

                if (!MenuVisibilityHandler.ConcealMenuIfAny(ParentView) || cancellationToken.IsCancellationRequested)
                {
                    return;
                }

                // Re-enables date and time entry, and the toolbar with it, before reloading.
                IsDateTimeAvailable = true;

                await InitializeInnerDataAsync(cancellationToken);
            }
            finally
            {
                MessagingCenterExtensions.InvokeMessage(MessagingKeys.EndActivityFeedbackAnimation);
            }
        }

        /// <summary>
        /// Picks the room type for a deep link and always reports that it can preload. A parseable
        /// featured room type wins; if it is missing or not a number, a parseable room type
        /// parameter is used; otherwise MeetingRoom stays. For example, featured "abc" with room
        /// type "2" gives (RoomType)2.
        /// </summary>
        public Task<bool> CanPreloadDeeplinkData(INavigationParameters navigationParameters)
        {
            var roomType = RoomType.MeetingRoom;
            if (navigationParameters.ContainsKey(ViewModelParameters.RoomTypeFeatured)
                && navigationParameters.TryGetValue(ViewModelParameters.RoomTypeFeatured, out string value)
                && int.TryParse(value, out var introomType))
            {
                roomType = (RoomType)introomType;
            }
            else if (navigationParameters.TryGetValue(ViewModelParameters.RoomType, out string roomTypeAsString)
                     && int.TryParse(roomTypeAsString, out var roomTypeAsStringParsed))
            {
                roomType = (RoomType)roomTypeAsStringParsed;
            }

            this.roomType = roomType;
            OnPropertyChanged(nameof(SelectedRoomType));
            return Task.FromResult(true);
        }

        #endregion

        #region Commands
        /// <summary>
        /// Handles a centre picked in the search field. A suggestion is first turned into a
        /// CentreLocation, and other values are ignored. The centre then replaces the current one,
        /// the lists and times are refreshed, and the head-count limits and centre details are
        /// reloaded before the room picker and warning are shown.
        /// </summary>
        private async Task SearchWithSuggestionsContextValueObtainedAsync(object context, CancellationToken cancellationToken = default)
        {
            if (context is CentreSuggestion suggestion)
            {
                context = new CentreLocation { CentreNumber = suggestion.CentreNumber, CentreName = suggestion.CentreName, Timezone = suggestion.TimeZoneId };
            }

            if (context is not CentreLocation innerContext)
            {
                return;
            }

            searchedCentreLocation = innerContext;
            // Computed before the centre details load, from whatever search text and centre label
            // exist at this moment.
            IsCheckAvailabilityEnabled = CanExecuteCheckAvailabilityCommand();

            CentreLocation location = innerContext;
            // The centre built from the location gives RefreshPricings and the time pickers the
            // number and time zone they need.
            centre = location.AsCentre();

            // RefreshPricings clears StartTime unless this is a rebook, so a new centre starts
            // without a chosen start.
            RefreshRoomTypes();
            RefreshPricings();

            using (Busy())
            {
                await RefreshNumberOfPeopleAsync(cancellationToken);
                // Loaded after the head-count defaults; a failure here clears the address,
                // languages and label and leaves the rest.
                await RefreshCentreDetailsAsync(innerContext.CentreNumber, cancellationToken);

                // Clamps again after the awaits; for example, 12 people with a maximum of 8 become
                // 8.
                NumberOfPeople = Math.Min(NumberOfPeople, maximumNumberOfPeople);
            }

            // Both flags are set on the main thread without being awaited.
            DeviceExtensions.InvokeOnMainThreadAndForget(() =>
            {
                IsWarningVisible = true;
                IsRoomPickerVisible = true;
            });
        }

        /// <summary>
        /// Rebuilds both picker lists on every call. Room types map to resource keys rather than
        /// translated text, and each training layout is paired with an image resource.
        /// </summary>
        private void RefreshRoomTypes()
        {
            roomTypes = new List<Dictionary<RoomType, string>>()
            {
                new Dictionary<RoomType, string>() { { RoomType.MeetingRoom, StringResources.MakeBookingViewModel_RoomTypeMeetingText } },
                new Dictionary<RoomType, string>() { { RoomType.CoWorkingDesk, StringResources.MakeBookingViewModel_RoomTypeFlexDeskText } },
                new Dictionary<RoomType, string>() { { RoomType.TrainingRoom, StringResources.MakeBookingViewModel_RoomTypeTrainingRoomText } },
                new Dictionary<RoomType, string>() { { RoomType.Office, StringResources.MakeBookingViewModel_RoomTypeOfficeText } },
            };

            trainingRoomConfigurationTypes = new List<PickerImageItem>()
            {
                new PickerImageItem { Item = TrainingRoomConfigurationType.ArrowLayout, Image = StringResources.ic_type_priced_room },
                new PickerImageItem { Item = TrainingRoomConfigurationType.Boardroom, Image = StringResources.ic_type_training_boardroom },
                new PickerImageItem { Item = TrainingRoomConfigurationType.Classroom, Image = StringResources.ic_type_training_classroom },
                new PickerImageItem { Item = TrainingRoomConfigurationType.Horseshoe, Image = StringResources.ic_type_training_horseshoe },
                new PickerImageItem { Item = TrainingRoomConfigurationType.Theatre, Image = StringResources.ic_type_training_theatre }
            };
        }

        /// <summary>
        /// Looks up the limits for the current room type's product type. A match sets the minimum
        /// (1 when absent), the maximum (int.MaxValue when absent) and the head count (its default,
        /// or 1). For example, Min 2, Max 10, Default 4 gives a range of 2 to 10 with 4 people.
        /// Without a match the previous limits stay and only the clamp runs.
        /// </summary>
        private void RefreshNumberOfPeopleAccordingToContext()
        {
            if (roomType != RoomType.None &&
                centreAvailabilitySearchDefaults?.NumberOfPeoplePerProduct is not null &&
                centreAvailabilitySearchDefaults.NumberOfPeoplePerProduct.TryGetValue((int)roomType.ToProductTypeFromRoomType(), out var numberOfPeople))
            {
                minimumNumberOfPeople = numberOfPeople.Min.GetValueOrDefault(1);
                maximumNumberOfPeople = numberOfPeople.Max.GetValueOrDefault(int.MaxValue);
                this.numberOfPeople = numberOfPeople.Default.GetValueOrDefault(1);
            }

            // Goes through the property after the direct field write, so the clamp also raises the
            // property change.
            NumberOfPeople = Math.Min(NumberOfPeople, maximumNumberOfPeople);
            DeviceExtensions.InvokeOnMainThreadAndForget(() => { IsWarningVisible = true; });
        }

        /// <summary>
        /// Opens the head-count picker limited to the current bounds.
        /// OnNumberOfPeoplePickerResultReceivedAsync applies the pick; afterwards the button state
        /// is recomputed.
        /// </summary>
        private async Task SelectNumberOfPeopleAsync(CancellationToken cancellationToken = default)
        {
            await ParentView.DisplayPickerPageAsync(
                NumberOfPeoplePickerPage.NumberOfPeople,
                MessagingKeys.NumberOfPeoplePickerResult,
                OnNumberOfPeoplePickerResultReceivedAsync,
                minimumNumberOfPeople,
                maximumNumberOfPeople);
            IsCheckAvailabilityEnabled = CanExecuteCheckAvailabilityCommand();
        }

        /// <summary>
        /// Builds the list of selectable time slots and opens the slot picker. When the
        /// PricingAvailabilityV2 flag is present, the centre's discounted slots for today's weekday
        /// are used. Otherwise, or when none come back, a generated range from GetTimePickerRange
        /// is used. OnTimePickerResultReceivedAsync applies the chosen slot.
        /// </summary>
        private async Task SelectStartAndEndTimeAsync(CancellationToken cancellationToken = default)
        {
            if (!await IsTimePickerEnabledAsync())
            {
                return;
            }
            string includedTimeSlotFormat = Translator[StringResources.IncludedTimeslotFormat];
            bool isPricingAvailabilityV2Enabled = await FeatureFlags.IsPresent(FeatureFlagKey.PricingAvailabilityV2);
            // Starts from an empty list, so slots from an earlier opening never mix with this one.
            TimeSlotDiscounts = new List<TimeSlotDiscount>();
            if (isPricingAvailabilityV2Enabled)
            {
                // Uses the centre's number and time zone, so a centre must already be set here.
                IEnumerable<TimeSlotDiscount> discountTimeSlotsFromCentre = await GetTimeSlotDiscountsAsync(centre.CentreNumber, roomType.ToProductTypeFromRoomType(), centre.TimeZoneId, dateProvider, cancellationToken);
                if (discountTimeSlotsFromCentre is not null && discountTimeSlotsFromCentre.Any())
                {
                    // The discount entries nest further entries in NextArrayItems; Flatten walks
                    // them into one sequence.
                    TimeSlotDiscount[] ExtractFirstTimeSlotDiscountNode(TimeSlotDiscount tsd) => tsd.NextArrayItems;
                    IEnumerable<TimeSlotDiscount> discountTimeSlotsFromInventory = GalroNex.Pantheon.Core.Extensions.Extensions.HierarchyExtensions.Flatten(
                                    discountTimeSlotsFromCentre,
                                    ExtractFirstTimeSlotDiscountNode
                                );
                    TimeSlotDiscounts = discountTimeSlotsFromInventory.Select(ts =>
                    {
                        List<TimeSlotPricing> timeSlotPrices = ts.TimeSlotPricing;
                        foreach (var timeSlotPrice in timeSlotPrices)
                        {
                            // Adds the slot's discount amount to each of its prices in place on
                            // the returned pricing objects; for example, a price of 40 with a
                            // discount amount of 10 becomes 50.
                            timeSlotPrice.Price += ts.DiscountAmount;
                        }
                        return new TimeSlotDiscount()
                        {
                            TimeSlotPricing = timeSlotPrices,
                            DiscountAppliedFrom = ts.DiscountAppliedFrom,
                            DiscountAppliedTo = ts.DiscountAppliedTo,
                            IsCustomTimeRange = false,
                            IsSelected = false,
                            Currency = ts.Currency,
                            DiscountAmount = ts.DiscountAmount,
                            DiscountType = ts.DiscountType,
                            DiscountPercentage = ts.DiscountPercentage,
                            DisplayTimeSlot = string.Format(includedTimeSlotFormat,
                                    ExtensionsBase.GetFormattedTimeRange(ts.DiscountAppliedFrom, ts.DiscountAppliedTo))
                        };
                    }).ToList();
                }
            }
            // Falls back to a generated range from the current time in the centre's time zone.
            if (!TimeSlotDiscounts.Any())
            {
                TimeSlotDiscounts = ExtensionsBase.GetTimePickerRange(dateProvider.GetNow(), centre.TimeZoneId);
            }
            string timeSlotChosen = Translator[StringResources.TimespanPickerMessagePage_TimeSlotChosenFormat];
            // Every entry gets its "chosen" message, which DiscountTimeRangeSelected requires
            // before it reacts to a tap.
            TimeSlotDiscounts.ForEach(t => t.TimeRangeMessage = String.Format(timeSlotChosen, t.DisplayTimeSlot));

            if (StartTime != DateTime.MinValue && EndTime != DateTime.MinValue)
            {
                TimeSpan selectedTimeSlotFrom = StartTime.TimeOfDay;
                TimeSpan selectedTimeSlotTo = EndTime.TimeOfDay;
                // Marks entries whose start matches the current start or whose end matches the
                // current end. With 09:00 to 12:00 chosen, both 09:00–10:00 and 11:00–12:00 are
                // marked.
                TimeSlotDiscounts.ForEach(tsd => tsd.IsSelected = tsd.DiscountAppliedFrom == selectedTimeSlotFrom || tsd.DiscountAppliedTo == selectedTimeSlotTo);
            }
            await ParentView.DisplayPickerPageAsync(
                    TimeSelectionPickerPage.TimeSelection,
                    MessagingKeys.OpenPickerResult,
                    OnTimePickerResultReceivedAsync,
                    TimeSlotDiscounts);
            await RefreshWarningAsync();
        }

        /// <summary>
        /// Lets the user pick a start time. If the start falls on the centre's local today, the
        /// earliest allowed start is the current time rounded by DateExtensions.RoundUp to a
        /// 30-minute step; an earlier pick shows an alert and changes nothing. A cancelled dialog
        /// only recomputes the button state.
        /// </summary>
        private async Task SelectStartTimeAsync(CancellationToken cancellationToken = default)
        {
            if (!await IsTimePickerEnabledAsync())
            {
                return;
            }

            var localNow = dateProvider.GetLocalNow(centre.TimeZoneId);
            // "Today" means the start's date equals the centre's local date, not the device's.
            bool isToday = StartTime.Date == localNow.Date;

            // The dialog's lower bound uses the current time of day only when today's end is at
            // least 90 minutes away; for example, at 10:00 an end at 12:00 gives 10:00, while an
            // end at 11:00 gives midnight.
            var myMinimumDateTime =
                isToday && EndTime.TimeOfDay >= localNow.TimeOfDay.Add(TimeSpan.FromHours(1.5d)) ? localNow.TimeOfDay : default;

            DateTime defaultTime = DateExtensions.RoundUp(localNow, TimeSpan.FromMinutes(30));//30 min rounded dateTime
            // On other days the minimum is the device's DateTime.Today, and only its date part
            // reaches the dialog.
            DateTime minTime = isToday ? defaultTime : DateTime.Today;//minimum date and time available
            // Preselects the rounded time whenever the current start is earlier than the minimum,
            // including an unset start of DateTime.MinValue.
            DateTime preselectedTime = StartTime < minTime ? defaultTime : StartTime;//time preselected in the dialog
            var result = await dateTimePickerDialog.PickTime(Translator[StringResources.MakeBookingViewModel_OkButtonText], Translator[StringResources.Cancel], Translator[StringResources.EditBookingPage_SelectTime], currentTime: preselectedTime, minTime: minTime.Date + myMinimumDateTime);

            if (result == null)
            {
                IsCheckAvailabilityEnabled = CanExecuteCheckAvailabilityCommand();
                return;
            }

            // Converts the picked time with the centre's time zone before it is compared or
            // stored.
            var selectedDateTime = CenteredDateTime.ToOffset(result.Value, centre.TimeZoneId);
            // The dialog's own minimum can be earlier than the rounded time, so picks made today
            // are checked again here.
            if (selectedDateTime.TimeOfDay < defaultTime.TimeOfDay && isToday == true)
            {
                var alert = new ButtonAlertArguments
                {
                    Title = Translator[StringResources.StartTimeMust30MinutesFromNow],
                    Message = string.Concat(string.Format(Translator[StringResources.StartTimeMustBeAtLeast30Minutes]), ExtensionsBase.ReturnFromattedDate(defaultTime)),
                    AcceptButton = Translator[StringResources.MakeBookingViewModel_OkButtonText],
                    Frame = AlertFrame.PopupPage,
                    PopUpDismissMode = PopupDismissMode.Outside
                };
                DialogService.ShowButtonAlert(alert);
                return;
            }

            StartTime = selectedDateTime;

            await RefreshWarningAsync();
        }

        /// <summary>
        /// Lets the user pick an end time. On the centre's local today, the dialog cannot go below
        /// the start time, and a pick equal to the start time shows an alert and is dropped. A
        /// cancelled dialog leaves the end as it was.
        /// </summary>
        private async Task SelectEndTimeAsync(CancellationToken cancellationToken = default)
        {
            if (!await IsTimePickerEnabledAsync())
            {
                return;
            }

            DateTime localNow = dateProvider.GetLocalNow(centre.TimeZoneId);
            bool isToday = StartTime.Date == localNow.Date;
            DateTime minTime = isToday == true
                          ? StartTime
                          : DateTime.Today;

            // An end at or before the minimum is replaced by the minimum plus 30 minutes; for
            // example, a start at 14:00 with an end at 13:00 preselects 14:30.
            var preselectedTime = EndTime <= minTime
                                    ? minTime.AddMinutes(30)
                                    : EndTime;

            var result = await dateTimePickerDialog.PickTime(Translator[StringResources.MakeBookingViewModel_OkButtonText], Translator[StringResources.Cancel], Translator[StringResources.EditBookingPage_SelectEndTime], currentTime: preselectedTime, minTime: minTime);

            if (result == null)
            {
                return;
            }

            var selectedDateTime = CenteredDateTime.ToOffset(result.Value, centre.TimeZoneId);
            if (isToday == true && selectedDateTime.TimeOfDay == minTime.TimeOfDay)
            {
                var alert = new ButtonAlertArguments
                {
                    Title = Translator[StringResources.EndTimeMustBe30MinutesFromStartTime],
                    Message = string.Concat(string.Format(Translator[StringResources.EndTimeMustBeAtLeast30Minutes]), ExtensionsBase.ReturnFromattedDate(minTime)),
                    AcceptButton = Translator[StringResources.MakeBookingViewModel_OkButtonText],
                    Frame = AlertFrame.PopupPage,
                    PopUpDismissMode = PopupDismissMode.Outside
                };
                DialogService.ShowButtonAlert(alert);
                return;
            }

            // The EndTime setter compares the new end with StartTime and can set IsTimeValid.
            EndTime = selectedDateTime;
            await RefreshWarningAsync();
        }

        /// <summary>
        /// Opens the room type picker; the busy guard stops it from opening twice. The busy scope
        /// stays active until the picker call returns, and the rebook flag is passed to the picker.
        /// </summary>
        private async Task SelectRoomTypeAsync(CancellationToken cancellationToken = default)
        {
            if (IsBusy)
            {
                return;
            }

            using var _ = Busy();
            await ParentView.DisplayPickerPageAsync(
                RoomTypePickerPage.RoomType,
                MessagingKeys.RoomTypePickerResult,
                OnRoomTypePickerResultReceivedAsync,
                roomTypes,
                IsRebook,
                cancellationToken);
        }

        /// <summary>
        /// Opens the layout picker under a busy guard, then refreshes the times and the warning
        /// once the picker call returns.
        /// </summary>
        private async Task SelectTrainingRoomConfigurationTypeAsync(CancellationToken cancellationToken = default)
        {
            if (IsBusy)
            {
                return;
            }

            using var _ = Busy();
            await ParentView.DisplayPickerPageAsync(
                TrainingRoomConfigurationTypePickerPage.TrainingRoomConfigurationType,
                MessagingKeys.TrainingRoomConfigurationTypePickerResult,
                OnTrainingRoomConfigurationTypePickerResultReceivedAsync,
                trainingRoomConfigurationTypes,
                cancellationToken);

            await RefreshPricingForSelectedTrainingRoomConfigurationTypeAsync(cancellationToken);
        }

        /// <summary>
        /// Opens the room picker over the current rooms list; OnRoomsPickerResultReceivedAsync
        /// applies the pick.
        /// </summary>
        private async Task SelectRoomAsync(CancellationToken cancellationToken = default)
        {
            await ParentView.DisplayPickerPageAsync(
                RoomsPickerPage.Rooms,
                MessagingKeys.RoomsPickerResult,
                OnRoomsPickerResultReceivedAsync,
                rooms);
        }

        /// <summary>
        /// Disables the button while the request runs and re-enables it whether or not a result
        /// arrives. Errors are handled inside CheckAvailabilityInternalAsync, which returns null on
        /// failure. On success, the first element is kept in Element and handed on with the page's
        /// state to the availability page.
        /// </summary>
        private async Task CheckAvailabilityAsync(CancellationToken cancellationToken = default)
        {
            if (cancellationToken.IsCancellationRequested)
            {
                return;
            }

            IsCheckAvailabilityEnabled = false;

            using (Busy())
            {
                var elements = await CheckAvailabilityInternalAsync(cancellationToken);
                if (elements is null ||
                    elements.Length == 0 ||
                    cancellationToken.IsCancellationRequested)
                {
                    IsCheckAvailabilityEnabled = true;
                    return;
                }

                IsCheckAvailabilityEnabled = true;

                Element = elements[0];

                await MakeBookingCommonNavigation.GotoAvailabilityPageAsync(
                        ParentView,
                        dateTimePickerDialog,
                        Booking,
                        CentreAddress,
                        Element,
                        availabilityRequest,
                        FreeVisitsDescription,
                        rooms,
                        NumberOfPeople,
                        contactLanguages,
                        CentreInformation,
                        StartTime,
                        EndTime,
                        SelectedRoom,
                        cancellationToken);
            }
        }

        /// <summary>
        /// Recomputes the button state on every text change, since typed text alone can satisfy the
        /// centre condition, then lets the search service look for suggestions.
        /// </summary>
        private async Task SearchForSuggestionsIfNecessaryAsync(CancellationToken cancellationToken = default)
        {
            if (!cancellationToken.IsCancellationRequested)
            {
                IsCheckAvailabilityEnabled = CanExecuteCheckAvailabilityCommand();
            }

            await searchManager.SearchForSuggestionsIfNecessaryAsync(cancellationToken);
        }
        #endregion

        #region Complex Behaviours

        /// <summary>
        /// If the end's time of day is midnight, which includes an unset end, the end is set to the
        /// centre's current local time. Unless this is a rebook, the start is then cleared to
        /// DateTime.MinValue. The button state is recomputed last. The end is set while the start
        /// still holds its old value, so the EndTime setter may mark the times valid before the
        /// start is cleared.
        /// </summary>
        private void RefreshPricings()
        {
            if (EndTime.TimeOfDay == TimeSpan.Zero)
            {
                // Reads the centre's UTC offset and time zone, so callers run this only after a
                // centre is set.
                EndTime = dateProvider.GetLocalNow((double?)centre.UtcOffset.TotalHours, centre.TimeZoneId).DateTime;
            }

            if (!IsRebook)
            {
                StartTime = DateTime.MinValue;
            }

            IsCheckAvailabilityEnabled = CanExecuteCheckAvailabilityCommand();
        }

        /// <summary>
        /// Skipped once cancellation is requested; otherwise the times are refreshed and the
        /// warning is shown again.
        /// </summary>
        private async Task RefreshPricingForSelectedTrainingRoomConfigurationTypeAsync(CancellationToken cancellationToken = default)
        {
            if (!cancellationToken.IsCancellationRequested)
            {
                RefreshPricings();

                await RefreshWarningAsync();
            }
        }

        /// <summary>
        /// Loads the head-count defaults inside a busy scope and then applies them. Any exception
        /// from the service is swallowed, so the previous defaults are used. A cancellation before
        /// or after the load skips applying them.
        /// </summary>
        private async Task RefreshNumberOfPeopleAsync(CancellationToken cancellationToken = default)
        {
            if (cancellationToken.IsCancellationRequested)
            {
                return;
            }

            try
            {
                using (Busy())
                {
                    centreAvailabilitySearchDefaults =
                        (await centreRemoteService.GetCentreAvailabilitySearchDefaults(cancellationToken)).Data;
                }
            }
            catch (Exception)
            {
                // nop
            }

            if (cancellationToken.IsCancellationRequested)
            {
                return;
            }

            RefreshNumberOfPeopleAccordingToContext();
        }

        /// <summary>
        /// A failed centre lookup clears the address, languages and operational text, so the
        /// earlier centre's values are neither shown nor passed on, and the availability check is
        /// worked out again without them.
        /// </summary>
        private async Task RefreshCentreDetailsAsync(int centreNumber, CancellationToken cancellationToken = default)
        {
            try
            {
                if (cancellationToken.IsCancellationRequested)
                {
                    return;
                }

                using (Busy())
                {
                    if (cancellationToken.IsCancellationRequested)
                    {
                        return;
                    }

                    // Reads the centre summary; a failure here or on its fields falls into the
                    // catch below.
                    var centreSummary = (await centreRemoteService.GetCentreByCentreNumber(centreNumber, cancellationToken)).Data;
                    CentreAddress = centreSummary.Address;
                    // Keeps a single contact language, the centre's own, for the availability
                    // page.
                    contactLanguages = new List<ContactLanguage> { new ContactLanguage { SelectedLanguage = centreSummary.Language } };

                    // True only when a feature is named exactly "Living the Office"; a missing
                    // feature list gives false.
                    HasLto = centreSummary.Features?.Any(feature => feature.Name == "Living the Office") == true;
                    if (!cancellationToken.IsCancellationRequested)
                    {
                        // Replaces the label with the centre's description, or with null when the
                        // description is blank. A cancellation at this point keeps the old label
                        // even though the address has already changed.
                        CentreInformation = !string.IsNullOrWhiteSpace(centreSummary.Description) ? centreSummary.Description : null;
                    }
                }
            }
            catch (Exception)
            {
                CentreAddress = null;
                contactLanguages = null;
                CentreInformation = null;
                IsCheckAvailabilityEnabled = CanExecuteCheckAvailabilityCommand();
            }
        }

        /// <summary>
        /// Order matters: the search service is initialised first, because free visits read its
        /// context's centre id, and the head-count limits are applied last.
        /// </summary>
        private async Task InitializeInnerDataAsync(CancellationToken cancellationToken = default)
        {
            await InitializeInnerSearchAsync(cancellationToken);

            await InitializeFreeVisitsAsync(cancellationToken);

            RefreshNumberOfPeopleAccordingToContext();
        }

        /// <summary>
        /// Shows free-visit information for the centre id in the search context, using only the
        /// first returned visit. Without a centre id, or with no visits, the flags and description
        /// are cleared. A last visit always shows the last-visit text. Otherwise a countdown
        /// appears unless the visit's AvailableForMilliseconds is long.MaxValue, in which case no
        /// description is shown.
        /// </summary>
        [SuppressMessage("ReSharper", "ngettext", Justification = "Text is dynamically mixed with digits")]
        private async Task InitializeFreeVisitsAsync(CancellationToken cancellationToken = default)
        {
            if (searchManager is not ICentreSearch innerValue ||
                string.IsNullOrWhiteSpace(innerValue.Context.CentreId))
            {
                HasLastVisit = false;
                HasFreeVisits = false;

                FreeVisitsDescription = null;

                return;
            }

            var taskResult = await benefitsRemoteService.GetFreeVisitsAsync(innerValue.Context.CentreId, cancellationToken);
            freeVisits = taskResult;

            if (taskResult.IsNullOrEmpty())
            {
                HasLastVisit = false;
                HasFreeVisits = false;

                FreeVisitsDescription = null;

                return;
            }

            HasFreeVisits = true;

            if (long.MaxValue != taskResult[0].AvailableForMilliseconds)
            {
                var availableFor = taskResult[0].RemainingTimeResetsIn();

                string descriptionText;
                // Spans with no whole days are shown in hours, never below 1: 0.4 hours shows 1,
                // while 5.5 hours shows 5.5.
                if (0 == availableFor.Days)
                {
                    var hoursAvailable = Math.Abs(availableFor.TotalHours);
                    var computedHours = hoursAvailable < 1d ? 1d : hoursAvailable;

                    descriptionText = string.Format(StringResources.MakeBookingViewModel_FreeAvailableInHoursFormat, computedHours);
                }
                else
                {
                    // Longer spans are shown in days, using the absolute total and the same floor
                    // of 1.
                    var daysAvailable = Math.Abs(availableFor.TotalDays);
                    var computedDays = daysAvailable < 1.0d ? 1d : daysAvailable;

                    descriptionText = string.Format(StringResources.MakeBookingViewModel_FreeAvailableInDaysFormat, computedDays);
                }

                FreeVisitsDescription = taskResult[0].IsLastVisit ? Translator[StringResources.LastVisitFreeVisitCurrentHomeCentre] : descriptionText;
            }
            else
            {
                FreeVisitsDescription = taskResult[0].IsLastVisit ? Translator[StringResources.LastVisitFreeVisitCurrentHomeCentre] : null;
            }

            HasLastVisit = taskResult[0].IsLastVisit;
            TextColorName = taskResult[0].IsLastVisit ? "TextColorLight" : "TextColor";
        }

        /// <summary>
        /// Initialises the search service and installs a resume handler only if the context has
        /// none, then runs the service's after-navigate-back step. The handler asks whether to turn
        /// on location services. If the user agrees and the settings screen opens, it queues the
        /// permission-change resumable task key.
        /// </summary>
        private async Task InitializeInnerSearchAsync(CancellationToken cancellationToken = default)
        {
            await searchManager.InitializeAwareAsync();

            var context = searchManager.Context;
            context.ResumeCommand ??= async pageResumeContext =>
            {
                var result = await pageResumeContext.Page.DisplayAlert(StringResources.Ibg_CurrentLocationNotAvailable, StringResources.TurnOnLocationServices, StringResources.Ibg_Yes, StringResources.Ibg_No);
                if (result && DependencyService.Get<ILocation>().OpenSettings())
                {
                    pageResumeContext.ResumableTasks.Add(MessagingKeys.ResumableTasksKeys.KeyForPermissionChangeScheduledTask);
                }
            };

            await searchManager.InitializeAfterNavigateBackAsync(cancellationToken);
        }

        #endregion
        #region PickerResults
        /// <summary>
        /// A null result, or a result of -1, keeps the current head count; for example, 5 sets 5,
        /// and -1 leaves it unchanged.
        /// </summary>
        private async Task OnNumberOfPeoplePickerResultReceivedAsync(MessagePagePickerSelectionResult result)
        {
            NumberOfPeople = result?.SelectionResult == -1
                ? NumberOfPeople
                : result?.SelectionResult ?? NumberOfPeople;

            await RefreshWarningAsync();
        }

        /// <summary>
        /// Ignores a null result and RoomType.None. A real pick updates the label, clears the start
        /// through RefreshPricings, reloads the head-count limits for the new product type (which
        /// resets the head count to that type's default), and shows the warning.
        /// </summary>
        private async Task OnRoomTypePickerResultReceivedAsync(RoomTypePagePickerSelectionResult result)
        {
            if (result == null || result.SelectionResult == RoomType.None)
            {
                return;
            }

            roomType = result.SelectionResult;

            OnPropertyChanged(nameof(SelectedRoomType));
            RefreshPricings();

            await RefreshNumberOfPeopleAsync();
            await RefreshWarningAsync();
        }

        /// <summary>
        /// Ignores a null result and -1. Otherwise the number is cast to the layout enum and the
        /// times are refreshed.
        /// </summary>
        private async Task OnTrainingRoomConfigurationTypePickerResultReceivedAsync(MessagePagePickerSelectionResult result)
        {
            if (result == null || result.SelectionResult == -1)
            {
                return;
            }

            trainingRoomConfigurationType = (TrainingRoomConfigurationType)result.SelectionResult;
            OnPropertyChanged(nameof(SelectedTrainingRoomConfigurationType));

            await RefreshPricingForSelectedTrainingRoomConfigurationTypeAsync();
        }

        private async Task OnRoomsPickerResultReceivedAsync(MessagePagePickerSelectionResult result)
        {
            // A negative result returns early. A null result is not negative under the lifted
            // comparison, so it goes on to filter for rooms whose id is null.
            var selectionResult = result?.SelectionResult;
            if (selectionResult < 0)
            {
                return;
            }

            var roomFilter = rooms.Where(r => r.InventoryId == selectionResult).ToList();
            // Takes the room only when exactly one entry has that id; no match, or duplicate ids,
            // leaves the selection as it was.
            if (roomFilter.Any() && roomFilter.Count == 1)
                SelectedRoom = roomFilter[0];

            await RefreshWarningAsync();
        }

        private async Task OnTimePickerResultReceivedAsync(TimeSpanPickerResult result)
        {
            if (result?.SelectionResult == null)
            {
                return;
            }

            // Adds the chosen time spans to the centre's local date; for example, a 09:30 start
            // becomes 09:30 on that day. Start is set before end so the EndTime setter can check
            // validity.
            StartTime = dateProvider.GetLocalNow(centre.TimeZoneId).Date + result.SelectionResult.Value.StartTime;
            EndTime = dateProvider.GetLocalNow(centre.TimeZoneId).Date + result.SelectionResult.Value.EndTime;
        }
        #endregion

        /// <summary>
        /// Builds the request from the current selections and wraps a non-null response in a
        /// one-element array. An InvalidOperationException shows the no-centre alert; any other
        /// exception is passed to HandleException and then shows the no-availability alert. Both
        /// failures return null.
        /// </summary>
        private async Task<CentreAvailability[]> CheckAvailabilityInternalAsync(CancellationToken cancellationToken = default)
        {
            try
            {
                availabilityRequest = new CentreAvailabilityRequest
                {
                    ProductTypeId = (ProductType)roomType.ToIdFromRoomType(),
                    RoomConfigurationId = roomType == RoomType.TrainingRoom ? (int)trainingRoomConfigurationType : null,
                    From = StartTime,
                    To = EndTime,
                    Page = 1,
                    NumberOfPeople = NumberOfPeople,
                    InventoryId = SelectedRoom.InventoryId != noRoomPreferenceInventoryAvailability.InventoryId ? SelectedRoom.InventoryId : null
                };
                var response = await centreRemoteService.GetAvailabilityForCentre(centre.CentreNumber, availabilityRequest);
                return response.Data is null ? null : new[] { response.Data };
            }
            catch (InvalidOperationException)
            {
                await DialogService.ShowAlertAsync(
                    Translator[StringResources.MakeBookingViewModel_NoCentreSelectedDialogText],
                    string.Empty,
                    Translator[StringResources.MakeBookingViewModel_OkButtonText]);
            }
            catch (Exception e)
            {
                await HandleException(e);

                await DialogService.ShowAlertAsync(
                    Translator[StringResources.MakeBookingViewModel_NoAvailabilityFoundErrorMessage],
                    string.Empty,
                    Translator[StringResources.MakeBookingViewModel_OkButtonText]);
            }

            return null;
        }

        /// <summary>
        /// Hides map suggestions, caps suggestions at 4, and sets the same value-obtained handler
        /// as the constructor, so each initialisation leaves the search service pointing at this
        /// handler.
        /// </summary>
        private void CreateLocationPickerContexts()
        {
            SearchWithSuggestionsContext.ShouldShowMapSuggestions = false;
            SearchWithSuggestionsContext.Context.MaximumSuggestionsCount = 4;

            SearchWithSuggestionsContext.ValueObtainedCommand =
                new CustomAsyncCommand<object>(context => SearchWithSuggestionsContextValueObtainedAsync(context));
        }

        /// <summary>
        /// Completes synchronously. Without a room type it queues an alert on the main thread and
        /// returns false; otherwise it returns whether the search service's data is already loaded.
        /// </summary>
        private Task<bool> IsTimePickerEnabledAsync()
        {
            if (roomType == RoomType.None)
            {
                DeviceExtensions.InvokeOnMainThreadAndForget(async () =>
                {
                    await DialogService.ShowAlertAsync(
                        Translator[StringResources.PleaseSelectRoomType],
                        string.Empty,
                        Translator[StringResources.MakeBookingViewModel_OkButtonText]);
                });

                return Task.FromResult(false);
            }

            return Task.FromResult(searchManager.DataIsAlreadyLoaded);
        }

        /// <summary>
        /// Sets the warning visible only when the time pickers would be allowed, and never hides
        /// it.
        /// </summary>
        private async Task RefreshWarningAsync()
        {
            if (!await IsTimePickerEnabledAsync())
            {
                return;
            }

            DeviceExtensions.InvokeOnMainThreadAndForget(() => { IsWarningVisible = true; });
        }

        /// <summary>
        /// Ignores null entries and entries without a "chosen" message, then clears every
        /// selection. A custom entry appends a new custom range built from the current times and
        /// copies those times into the tapped entry. Any other entry sets the start and end from
        /// its own range on the centre's local date. Finally the tapped entry is marked selected
        /// and stored.
        /// </summary>
        private void DiscountTimeRangeSelected(TimeSlotDiscount timeSlotDiscount)
        {
            if (timeSlotDiscount is not null && timeSlotDiscount.TimeRangeMessage is not null)
            {
                bool isDiscountCustomTimeRange = timeSlotDiscount.IsCustomTimeRange;
                TimeSlotDiscounts.ForEach(tr => tr.IsSelected = false);
                if (isDiscountCustomTimeRange)
                {
                    CreateCustomTimeRange();
                    timeSlotDiscount.DiscountAppliedFrom = StartTime.TimeOfDay;
                    timeSlotDiscount.DiscountAppliedTo = EndTime.TimeOfDay;
                }
                if (!isDiscountCustomTimeRange)
                {
                    StartTime = dateProvider.GetLocalDateWithFormattedTimeAsDateTime(timeSlotDiscount.DiscountAppliedFrom, centre.TimeZoneId);
                    EndTime = dateProvider.GetLocalDateWithFormattedTimeAsDateTime(timeSlotDiscount.DiscountAppliedTo, centre.TimeZoneId);
                }
                timeSlotDiscount.IsSelected = true;
                SelectedTimeSlotDiscount = timeSlotDiscount;
            }
        }

        /// <summary>
        /// Copies hours, minutes and seconds only, dropping fractions of a second, and appends the
        /// new range already marked selected.
        /// </summary>
        private void CreateCustomTimeRange()
        {
            TimeSlotDiscounts.Add(new TimeSlotDiscount
            {
                DiscountAppliedFrom = new TimeSpan(StartTime.Hour, StartTime.Minute, StartTime.Second),
                DiscountAppliedTo = new TimeSpan(EndTime.Hour, EndTime.Minute, EndTime.Second),
                IsCustomTimeRange = true,
                IsSelected = true,
            });
        }

        /// <summary>
        /// The discounts are those of the centre's local weekday, so all of them apply today. A
        /// null result from the service throws on Where.
        /// </summary>
        private async Task<IEnumerable<TimeSlotDiscount>> GetTimeSlotDiscountsAsync(int centreNumber, ProductType productType, string centreLocationTimezone, IDateProvider dateProvider, CancellationToken cancellationToken = default)
        {
            // The weekday comes from the centre's local date, not the device's.
            var localCentreDateTime = dateProvider.GetLocalNow(hoursToAdd: null, centreLocationTimezone).Date;
            // Enum.Parse uses the DayOfWeek name, so WeekDayType must have a member with the same
            // name or the call throws.
            IEnumerable<TimeSlotDiscount> timeSlotDiscounts = (await workspacesDiscountsRemoteService.GetLocationTimeSlotsDiscounts(centreNumber, (int)productType, Enum.Parse<WeekDayType>(localCentreDateTime.DayOfWeek.ToString()))).Data?.Discounts;
            // Drops null entries before the discounts are flattened.
            var isWithinFuture = timeSlotDiscounts.Where(ts => ts is not null);
            return isWithinFuture;
        }
        #endregion
    }
}
