/*
 * View model for a search home page that builds booking shortcut items, drives a centre search
 * box, and shows or hides a community meeting room shortcut depending on the user's first centre.
 * On arrival it sets the pan soft-input mode, shows the user's name, loads search suggestions and,
 * for an authenticated user with company setup completed, runs LoadDefaultCentre.
 * LoadDefaultCentre stores the centre in a field that NavigateToCmrBookingAsync later reads, and a
 * semaphore lets only one load run at a time. Values picked in the search box arrive through the
 * search service's ValueObtainedCommand and lead either to a location search or to the booking
 * flow.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Data;
using GalroNex.Pantheon.Core.Common.Extensions;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Domain.RemoteServices.Abstractions;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.Search.CentreDetails;
using GalroNex.Pantheon.Core.ViewModels;
using GalroNex.Pantheon.Core.ViewModels.Search;
using GalroNex.Pantheon.Models.Models.Booking;
using GalroNex.Pantheon.Models.Models.Centres;
using GalroNex.Pantheon.Models.Models.Common;
using GalroNex.Pantheon.Models.Models.Search;
using Xamarin.CommunityToolkit.ObjectModel;
using Centre = GalroNex.Pantheon.Core.Domain.Models.Centres.Centre;
using CentreLocation = GalroNex.Pantheon.Core.Domain.Models.Centres.CentreLocation;

namespace GalroNex.Pantheon.Core.Home
{
    public class SearchHomePageViewModel : BaseMenuViewModel
    {
        private readonly IMakeBookingCoordinator makeBookingCoordinator;
        private readonly IAccountRemoteService accountRemoteService;
        private readonly IReservationRemoteService reservationRemoteService;
        private readonly IInputModeService inputMode;

        /// <summary>
        /// Single-slot semaphore, starting at 1 with a maximum of 1, so overlapping
        /// LoadDefaultCentre calls run one after another and the shortcut list is not changed by
        /// two loads at once.
        /// </summary>
        private readonly SemaphoreSlim cmrOverridenProbabilySemaphore = new SemaphoreSlim(1, 1);
        
        private string loggedUserAddressName;
        /// <summary>
        /// First centre returned by LoadDefaultCentre; NavigateToCmrBookingAsync reads it to pass
        /// its centre number and the centre itself on. A failed or empty centre response leaves the
        /// earlier value in place.
        /// </summary>
        private Centre centre;
        private ObservableCollection<CtaItemModel> ctaItems;

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Reliability", "CA2213:Disposable fields should be disposed", Justification = "This field is useful to holding render bar functionality on this view model.")]
        private readonly INavigationBar navigationBar;

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Reliability", "CA2213:Disposable fields should be disposed", Justification = "This field is useful to holding search functionality on this view model.")]
        private readonly ICentresSearchService searchService;

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Reliability", "CA2213:Disposable fields should be disposed", Justification = "This value is useful to get checking of the contextual cmr eligibility for UI purpose.")]
        private CmrEligibility cmrEligibilitby;

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Reliability", "CA2213:Disposable fields should be disposed", Justification = "This field is useful to hold centre details navigation command.")] 
        private readonly IAsyncCommand centreDetailsCommand;
        
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Reliability", "CA2213:Disposable fields should be disposed", Justification = "This field is useful to hold search of text command.")]
        private readonly IAsyncCommand<string> searchCommand;
        
        public SearchHomePageViewModel(IBaseService baseService,
            IAuthService authService,
            ICentresSearchService searchService,
            IAuthCoordinator authCoordinator,
            IMakeBookingCoordinator makeBookingCoordinator,
            IAccountRemoteService accountRemoteService,
            IReservationRemoteService reservationRemoteService,
            IKeyboardService keyboardService, 
            IInputModeService inputMode) : base(baseService, authService, keyboardService)
        {
            this.searchService = searchService;
            this.makeBookingCoordinator = makeBookingCoordinator;
            this.accountRemoteService = accountRemoteService;
            this.reservationRemoteService = reservationRemoteService;
            this.inputMode = inputMode;

            // The navigation bar is built here from the base service's navigation service and user
            // context, not injected, so each view model gets its own bar.
            navigationBar = new NavigationBar(baseService.NavigationService, 
                authService, 
                baseService.UserContext, 
                authCoordinator);

            HasBottomNavigationBar = true;

            // Taps on the centre details link open CentreDetailsPageViewModel with no parameters.
            centreDetailsCommand = new CustomAsyncCommand(NavigateToCentreDetailsCommandAsync);
            // Hands the search service the callback for a picked value, so selections made in the
            // search box are routed by SearchValueObtainCommandAsync.
            SearchService.ValueObtainedCommand = new CustomAsyncCommand<object>(SearchValueObtainCommandAsync);
            SearchService.Placeholder = Translator[PlaceholderTextKey];
            
            // The list starts with four shortcuts: meeting rooms, offices, co-working and training
            // rooms. LoadDefaultCentre may later insert a fifth one at index 0.
            FillCtaItems();
        }
        
        #region Properties

        public INavigationBar NavigationBar => navigationBar;
        
        public ICentresSearchService SearchService => searchService;
        
        public string LoggedUserAddressName
        {
            get => loggedUserAddressName;
            set => SetProperty(ref loggedUserAddressName, value);
        }

        public ObservableCollection<CtaItemModel> CtaItems
        {
            get => ctaItems;
            set => SetProperty(ref ctaItems, value);
        }

        /// <summary>
        /// Plain setter with no change notification, so the view is not told when a new eligibility
        /// is stored.
        /// </summary>
        public CmrEligibility CmrEligibilitby
        {
            get => cmrEligibilitby;
            set => cmrEligibilitby = value;
        }

        public IAsyncCommand CentreDetailsCommand => centreDetailsCommand;

        public IAsyncCommand<string> SearchCommand => searchCommand;
        #endregion
        
        #region Public Methods
        /// <summary>
        /// Runs the base navigation first, then steps that each wait for the one before. The centre
        /// load is skipped for anonymous users and for users whose company setup is not complete.
        /// </summary>
        public override async Task OnNavigatedToAsync(INavigationParameters navigationParameters, CancellationToken cancellationToken)
        {
            await base.OnNavigatedToAsync(navigationParameters, cancellationToken);
            await inputMode.SetPanWindowSoftInputModeAdjust();
            // Formats the user's personal name with the LastName format and the translator's
            // current culture.
            LoggedUserAddressName = UserContext.PersonalName.ToString(PersonalName.PersonalNameFormat.LastName, Translator.CurrentCultureInfo);
            await SearchService.LoadSuggestionsAsync(cancellationToken);
            
            if(IsAuthenticated && UserContext.IsCompanySetupCompleted)
                await LoadDefaultCentre(cancellationToken);
        }

        /// <summary>
        /// Switches back to resize soft-input mode and clears the search service state before the
        /// base handler runs, so the next visit starts with an empty search.
        /// </summary>
        public override async Task OnNavigatedFromAsync(INavigationParameters navigationParameters)
        {
            await inputMode.SetResizeWindowSoftInputModeAdjust();
            SearchService.ResetManager();
            await base.OnNavigatedFromAsync(navigationParameters);
        }
        #endregion
        
        #region Private Methods

        /// <summary>
        /// Takes the first centre from the account service and asks for its CMR eligibility. If the
        /// centre may show a community meeting room and has no options or is web bookable, the
        /// shortcut is shown. Otherwise it is hidden. If either request fails, the list is left as
        /// it is.
        /// </summary>
        async Task LoadDefaultCentre(CancellationToken cancellationToken = default)
        {
            await cmrOverridenProbabilySemaphore.WaitAsync();
            
            try
            {
                // ProcessRequest wraps the call, and its result exposes IsSuccessful and Data.
                // Both are checked below before the centres are used.
                var responseCentre = await ProcessRequest(() => accountRemoteService.GetCentres(1, 2, true, cancellationToken));
                
                if (responseCentre.IsSuccessful && responseCentre.Data != null)
                {
                    var centres = responseCentre.Data;
                    // Only the first centre in the returned list is used. An empty list gives
                    // null, and the null branch below removes the shortcut.
                    centre = centres.FirstOrDefault();
                    
                    if (centre != null)
                    {
                        var cmrResponse = await ProcessRequest(() => reservationRemoteService.GetCmrEligibility(centre.CentreNumber, cancellationToken));
                        
                        if (cmrResponse.IsSuccessful)
                        {
                            CmrEligibilitby = cmrResponse.Data;
                            // A centre with null CentreOptions counts as bookable. For example,
                            // ShowCommunityMeetingRoom true with CentreOptions null shows the
                            // shortcut, while WebBookable false hides it.
                            if(CmrEligibilitby.ShowCommunityMeetingRoom && (centre.CentreOptions == null || centre.CentreOptions.WebBookable))
                                await DisplayCmrOptionFollow();
                            else
                                await HideCmrOptionFollow();
                        }
                    }
                    else
                    {
                        await HideCmrOptionFollow();
                    }
                }
            }
            finally
            {
                // Released in finally so a thrown request does not block later loads for good.
                cmrOverridenProbabilySemaphore.Release();
            }
        }
        
        async Task DisplayCmrOptionFollow()
        {
            // DisplayCmrOption changes the bound collection, so it runs on the main thread.
            await DeviceExtensions.InvokeOnMainThreadAsync(DisplayCmrOption);
        }
        
        async Task HideCmrOptionFollow()
        {
            // Looks up the LetMeBook item by id. If no such item exists, nothing is dispatched.
            var cmrItem = CtaItems.FirstOrDefault(x => x.Id == CtaItemType.LetMeBook);

            if (cmrItem != null)
            {
                await DeviceExtensions.InvokeOnMainThreadAsync(() => { CtaItems.Remove(cmrItem); });
            }
        }

        async Task NavigateToCmrBookingAsync()
        {
            ShowLoader();
            // Eligibility is fetched again at tap time instead of reusing the value stored by
            // LoadDefaultCentre, and the fresh result replaces it. If the request fails, only the
            // loader is hidden and no navigation happens.
            var cmrResponse = await ProcessRequest(() => reservationRemoteService.GetCmrEligibility(centre.CentreNumber, default));

            if (cmrResponse.IsSuccessful)
            {
                CmrEligibilitby = cmrResponse.Data;
                using (Loading())
                {
                    await makeBookingCoordinator.NavigateToCmrBooking(CmrEligibilitby, centre);
                }
            }

            HideLoader();
        }

        /// <summary>
        /// Each shortcut carries its own command, and each command ends in
        /// NavigateToRoomsBookingCommandAsync with a different RoomType.
        /// </summary>
        void FillCtaItems()
        {
            var ctaItemBuilder = new CtaItemBuilder(Translator);
            ctaItemBuilder.AddMeetingRoomsItem(new CustomAsyncCommand(NavigateToMeetingRoomsCommandAsync));
            ctaItemBuilder.AddOfficeItem(new CustomAsyncCommand(NavigateToOfficesCommandAsync));
            ctaItemBuilder.AddCoWorkingItem(new CustomAsyncCommand(NavigateToCoWorkingCommandAsync));
            ctaItemBuilder.AddTrainingRoomItem(new CustomAsyncCommand(NavigateToTrainingRoomCommandAsync));
            CtaItems = ctaItemBuilder.AsObservableCollection();
        }

        void DisplayCmrOption()
        {
            var cmrItemCommand = new CustomAsyncCommand(NavigateToCmrCommandAsync);

            var ctaItemBuilder = new CtaItemBuilder(Translator)
                .AddCMRItem(cmrItemCommand);

            // The guard makes repeated loads idempotent. If an item with the LetMeBook id, the id
            // HideCmrOptionFollow removes, is already present, no second one is inserted.
            if (!CtaItems.Any(x => x.Id == CtaItemType.LetMeBook))
            {
                // Index 0 puts the community meeting room shortcut ahead of the four standard
                // ones.
                CtaItems.Insert(0, ctaItemBuilder.GetFirstItemFromCollection());
            }
            
        }
        
        async Task NavigateToCentreDetailsCommandAsync()
        {
            await NavigationService.NavigateAsync<CentreDetailsPageViewModel>();
        }

        async Task NavigateToRoomsBookingCommandAsync(RoomType roomType)
        {
            // Records a telemetry event whose text is built by formatting the room type into
            // Telemetry.TrainingRoom, then passes the room type to the booking flow under
            // Parameters.RoomType.
            AnalyticsService.RoomBookingJourneyTelemetry(string.Format(Telemetry.TrainingRoom, roomType));
            var parameters = new NavigationParameters { [Parameters.RoomType] = roomType };
            await NavigateToMakeBookingAsync(parameters);
        }

        async Task NavigateToMeetingRoomsCommandAsync()
        {
            await NavigateToRoomsBookingCommandAsync(RoomType.MeetingRoom);
        }

        async Task NavigateToOfficesCommandAsync()
        {
            await NavigateToRoomsBookingCommandAsync(RoomType.Office);
        }

        async Task NavigateToCoWorkingCommandAsync()
        {
            await NavigateToRoomsBookingCommandAsync(RoomType.HotDesk);
        }

        async Task NavigateToTrainingRoomCommandAsync()
        {
            await NavigateToRoomsBookingCommandAsync(RoomType.TrainingRoom);
        }

        async Task NavigateToMakeBookingAsync(NavigationParameters parameters)
        {
            // The Loading scope stays open until the booking coordinator finishes navigating.
            using (Loading())
            {
                await makeBookingCoordinator.NavigateToMakeBooking(parameters);
            }
        }

        async Task NavigateToCmrCommandAsync()
        {
            await NavigateToCmrBookingAsync();
        }
        #endregion

        /// <summary>
        /// A CentreLocation opens the location search with a first page of 10 results centred on
        /// its coordinates and named after it. A CentreSuggestion goes straight to booking with its
        /// centre number. Any other value, including null, is ignored.
        /// </summary>
        async Task SearchValueObtainCommandAsync(object obj)
        {
            if (obj is CentreLocation centreLocation)
            {
                var parameters = new NavigationParameters()
                {
                    [nameof(CentreSearchRequest)] = new CentreSearchRequest
                    {
                        Page = 1,
                        PageSize = 10,
                        SearchText = centreLocation.CentreName,
                        Latitude = centreLocation.Latitude,
                        Longitude = centreLocation.Longitude
                    }
                };

                await NavigationService.NavigateAsync<SearchForLocationPageViewModel>(parameters);
            }
            else if (obj is CentreSuggestion centreSuggestion)
            {
                var parameters = new NavigationParameters
                {
                    [Parameters.CentreNumber] = centreSuggestion.CentreNumber
                };
                await NavigateToMakeBookingAsync(parameters);
            }
        }
    }
}
