/*
 * The view model behind a home search page. It builds a fixed row of call-to-action tiles for
 * booking room types, and sends picks from a centre search box either to a location search page or
 * into the booking flow. On each arrival it switches the soft keyboard to pan mode, decides
 * whether to show a membership upgrade prompt, sets the greeting name and loads search
 * suggestions. For authenticated users with completed company setup, it also looks up the
 * account's first centre to decide whether a CMR tile is added or removed. Tile actions record
 * analytics and then hand off to the booking coordinator, mostly inside a loading scope.
 */
using GalroNex.Pantheon.Models.Models.Common.Extensions;
using GalroNex.Pantheon.Core.Common.Utils;
namespace GalroNex.Pantheon.Core.ViewModels.Home
{
    using Abstractions.Application;
    using Abstractions.Base;
    using Abstractions.Contracts.RemoteServices;
    using Abstractions.Data;
    using Common.Abstractions;
    using Common.Extensions;
    using Common.Utils;
    using Common.ViewModels;
    using Extensions.Extensions;
    using Models.Models.Booking;
    using Models.Models.Centres;
    using Models.Models.Common;
    using Models.Models.Contacts;
    using Models.Models.Enums;
    using Models.Models.Search;
    using Navigation;
    using Search;
    using Search.CentreDetails;
    using Search.Membership;
    using System;
    using System.Collections.ObjectModel;
    using System.Linq;
    using System.Threading;
    using System.Threading.Tasks;
    using Xamarin.CommunityToolkit.ObjectModel;
    using PersonName = GalroNex.Pantheon.Models.Models.Common.PersonName;

    public sealed class SearchHomePageViewModel : BaseMenuViewModel
    {
        private readonly IMakeBookingCoordinator makeBookingCoordinator;
        private readonly IAccountRemoteService accountRemoteService;
        private readonly IReservationRemoteService reservationRemoteService;
        private readonly IContactRemoteService contactRemoteService;
        private readonly ICountriesRemoteService countriesRemoteService;
        private readonly IUiConfigurationRemoteService uiConfigurationRemoteService;
        private readonly IAuthCoordinator authCoordinator;
        private readonly IInputModeService inputModeService;
        /// <summary>
        /// Gate with an initial and maximum count of 1, so overlapping runs of the centre lookup
        /// cannot interleave their centre and tile changes.
        /// </summary>
        private readonly SemaphoreSlim semaphoreInit = new(1, 1);
        private string loggedUserAddressName;
        /// <summary>
        /// Written by the centre lookup with the first centre returned, or null when the list is
        /// empty; the CMR tile command later reads it for the eligibility request and the booking.
        /// </summary>
        private Centre selectedCentre;
        /// <summary>
        /// Bound tile list, built once in the constructor; afterwards only the CMR tile is inserted
        /// into it or removed from it.
        /// </summary>
        private ObservableCollection<CtaItemModel> ctaItems;
        private bool showUpgradeMembership;

        /// <summary>
        /// Most collaborators are resolved from the dependency wrapper rather than injected.
        /// BuildCtaItems runs last, so CtaItems is already set before any navigation method
        /// searches it.
        /// </summary>
        public SearchHomePageViewModel(IBaseService baseService,
            IAuthService authService,
            IAuthCoordinator authCoordinator,
            IDependencyWrapper<SearchHomePageViewModel> dependencyWrapper,
            IKeyboardService keyboardService,
            IInputModeService inputMode)
        : base(baseService: baseService,
                    authService: authService,
                    keyboardService: keyboardService)
        {
            SearchService = dependencyWrapper.Get<ICentresSearchService>();
            makeBookingCoordinator = dependencyWrapper.Get<IMakeBookingCoordinator>();
            accountRemoteService = dependencyWrapper.Get<IAccountRemoteService>();
            reservationRemoteService = dependencyWrapper.Get<IReservationRemoteService>();
            countriesRemoteService = dependencyWrapper.Get<ICountriesRemoteService>();
            uiConfigurationRemoteService = dependencyWrapper.Get<IUiConfigurationRemoteService>();
            this.authCoordinator = authCoordinator;
            inputModeService = inputMode;
            contactRemoteService = dependencyWrapper.Get<IContactRemoteService>();
            NavigationBar = new NavigationBar(navigationService: baseService.NavigationService,
                                              authService: authService,
                                              userContext: baseService.UserContext,
                                              authCoordinator: authCoordinator);
            this.HasBottomNavigationBar = true;
            UpgradeMembershipCommand = new CustomAsyncCommand(ExecuteCloseMembershipCtaOptionCommand);
            CentreDetailsCommand = new CustomAsyncCommand(NavigateCentreDetailPage);
            // The search service reports a chosen entry through this command as a plain object,
            // and ExecuteSearchCommand dispatches on its runtime type.
            SearchService.ValueObtainedCommand = new CustomAsyncCommand<object>(ExecuteSearchCommand);
            SearchService.Placeholder = this.Translator[SearchHomeKeys.ey];

            BuildCtaItems();
        }

        public INavigationBar NavigationBar { get; }

        public ICentresSearchService SearchService { get; }

        public string LoggedUserAddressName
        {
            get
            {
                return this.loggedUserAddressName;
            }

            set
            {
                this.SetProperty(backingField: ref this.loggedUserAddressName, value);
            }
        }

        public ObservableCollection<CtaItemModel> CtaItems
        {
            get
            {
                return this.ctaItems;
            }

            set
            {
                this.SetProperty(backingField: ref this.ctaItems, value);
            }
        }

        /// <summary>
        /// Holds the most recent successful eligibility result, overwritten by both the centre
        /// lookup and the CMR tile command.
        /// </summary>
        public CmrEligibility CmrEligibilitby { get; set; }

        public bool ShowUpgradeMembership
        {
            get => this.showUpgradeMembership;
            set => this.SetProperty(backingField: ref this.showUpgradeMembership, value);
        }

        public IAsyncCommand UpgradeMembershipCommand { get; private set; }

        public IAsyncCommand CentreDetailsCommand { get; private set; }

        public IAsyncCommand<string> SearchCommand { get; private set; }

        /// <summary>
        /// Runs the base handler first, then sets the keyboard mode, the membership prompt flag,
        /// the greeting and the suggestions in that order. The CMR tile can only be added by the
        /// lookup at the end, which is skipped for anonymous users and for companies whose setup is
        /// incomplete.
        /// </summary>
        public override async Task OnNavigatedToAsync(INavigationParameters navigationParameters, CancellationToken cancellationToken)
        {
            await base.OnNavigatedToAsync(navigationParameters, cancellationToken);

            await inputModeService.SetPanWindowSoftInputModeAdjust();

            await this.ShowUpgradeMembershipCtaOptionIfIsAuthenticatedAsync();

            // Formats the user's name informally, given name then family name, using the
            // translator's current culture.
            this.LoggedUserAddressName = this.UserContext
                         .PersonalName
                         .ToString(PersonName.PersonalNameFormat.GivenFamilyInformal, Translator.CurrentCultureInfo);

            await SearchService.LoadSuggestionsAsync(cancellationToken);

            if (IsAuthenticated && UserContext.IsCompanySetupCompleted)
            {
                await this.CheckIfCentreListIsNotNullAsync(cancellationToken: cancellationToken);
            }
        }

        /// <summary>
        /// Undoes the pan keyboard mode set on arrival and clears the search service's state before
        /// the base handler runs.
        /// </summary>
        public override async Task OnNavigatedFromAsync(INavigationParameters navigationParameters)
        {
            await inputModeService.SetResizeWindowSoftInputModeAdjust();

            SearchService.ResetManager();

            await base.OnNavigatedFromAsync(navigationParameters);
        }

        /// <summary>
        /// A CentreLocation opens the location search page asking for page 1 of 10 results, with
        /// the centre name as text and its coordinates. A CentreSuggestion skips searching and goes
        /// straight to booking with its centre number. Any other item type is ignored. Telemetry
        /// with the centre name is sent before either navigation.
        /// </summary>
        private async Task ExecuteSearchCommand(object item)
        {
            if (item is CentreLocation centreLocation)
            {
                var navigationParameters = new NavigationParameters
                {
                    [SearchHomeKeys.centre] = new CentreSearchRequest
                    {
                        Page = 1,
                        PageSize = 10,
                        SearchText = centreLocation.CentreName,
                        Latitude = centreLocation.Latitude,
                        Longitude = centreLocation.Longitude
                    }
                };

                AnalyticsService.BookingSearchClickTelemetry(centreLocation.CentreName);

                await NavigationService.NavigateAsync<SearchForLocationPageViewModel>(navigationParameters);
            }
            else if (item is CentreSuggestion centreSuggestion)
            {
                var navigationParameters = new NavigationParameters
                {
                    [SearchHomeCentreKeys.CentreNumber] = centreSuggestion.CentreNumber
                };

                AnalyticsService.BookingSearchClickTelemetry(centreSuggestion.CentreName);

                await this.NavigateToMakeBooking(navigationParameters);
            }
        }

        /// <summary>
        /// Each of these five tile handlers only maps its tile to a RoomType and defers to
        /// EmitCtaAction.
        /// </summary>
        private async Task ExecuteMeetingRoomCommand()
        {
            await this.EmitCtaAction(RoomType.MeetingRoom);
        }

        private async Task ExecuteCooworkingCommand()
        {
            await this.EmitCtaAction(RoomType.Desk);
        }

        private async Task ExecuteOfficeCommand()
        {
            await this.EmitCtaAction(RoomType.Office);
        }

        private async Task ExecuteTrainingRoomCommand()
        {
            await this.EmitCtaAction(RoomType.TrainingRoom);
        }

        private async Task ExecuteVirtualOfficeCommand()
        {
            await this.EmitCtaAction(RoomType.VirtualOffice);
        }

        /// <summary>
        /// Puts the room type into the navigation parameters and logs telemetry with the product
        /// type converted from it. Virtual office goes to its own coordinator path; every other
        /// type goes to the booking flow. For example, RoomType.Desk takes the default branch and
        /// opens make-booking with roomType set to Desk.
        /// </summary>
        private async Task EmitCtaAction(RoomType roomType)
        {
            var parameters = new NavigationParameters
            {
                [SearchHomeKeys.roomType] = roomType,
            };

            AnalyticsService.BookingLocationSearchInitTelemetry(roomType.ToProductTypeFromRoomType());

            switch (roomType)
            {
                case RoomType.VirtualOffice:

                    // The permission result is only passed to the coordinator as
                    // canAddVirtualOffice, so navigation is attempted either way and the
                    // coordinator acts on the flag.
                    var isCompanySetupCompleted = UserContext.HasPermission(SearchHomeKeys.CompletedSetup);

                    using (this.Loading())
                    {
                        await makeBookingCoordinator.NavigateToAddVirtualOffice(navigationParameters: parameters,
                            canAddVirtualOffice: isCompanySetupCompleted);
                    }

                    break;

                default:
                    await this.NavigateToMakeBooking(parameters);
                    break;
            }
        }

        /// <summary>
        /// The using block disposes the loading scope when the coordinator's navigation finishes,
        /// including when it throws.
        /// </summary>
        private async Task NavigateToMakeBooking(NavigationParameters navigationParameters)
        {
            using (this.Loading())
            {
                await makeBookingCoordinator.NavigateToMakeBooking(navigationParameters);
            }
        }

        /// <summary>
        /// Reads selectedCentre at call time, so it uses whichever centre the latest successful
        /// lookup stored.
        /// </summary>
        private async Task<ResponseData<CmrEligibility>> GetCmrEligibilityAsync()
        {
            return await reservationRemoteService.GetCmrEligibility(centreNumber: this.selectedCentre
                                                                                        .CentreNumber);
        }

        private async Task<ResponseData<CountryFromIp>> GetCountryFromIpAsync()
        {
            return await countriesRemoteService.GetCountryFromIp();
        }

        private async Task<ResponseData<MembershipEligibility>> GetMembershipEligibility()
        {
            return await contactRemoteService.GetUserMembershipEligibility();
        }

        /// <summary>
        /// Asks for page 1 with page size 2 and uses only the first centre. If the list request
        /// fails, nothing changes. An empty list clears selectedCentre and removes the CMR tile. If
        /// the eligibility request fails, the tile is left as it was. Otherwise the tile is shown
        /// or hidden by the eligibility flag and the centre's bookability.
        /// </summary>
        private async Task CheckIfCentreListIsNotNullAsync(CancellationToken cancellationToken = default)
        {
            // The release in finally frees the gate even when a request throws, so later arrivals
            // on the page are not blocked.
            await this.semaphoreInit.WaitAsync();

            try
            {
                var centreListResponse = await this.ProcessRequest(func: () => this.accountRemoteService.GetCentres(page: 1,
                                                                                                                      pageSize: 2,
                                                                                                                      cancellationToken: cancellationToken));

                if (centreListResponse.IsSuccessful)
                {
                    var nearestCentres = centreListResponse.Data;

                    // The centre is stored before the null check, so an empty result also replaces
                    // any earlier centre with null.
                    this.selectedCentre = nearestCentres.FirstOrDefault();

                    if (this.selectedCentre is not null)
                    {
                        var cmrEligibilityResposne = await this.ProcessRequest(func: () => this.reservationRemoteService.GetCmrEligibility(this.selectedCentre.CentreNumber,
                                                                                                                                               cancellationToken));

                        if (cmrEligibilityResposne.IsSuccessful)
                        {
                            this.CmrEligibilitby = cmrEligibilityResposne.Data;

                            // The null-conditional test treats missing CentreOptions as bookable:
                            // null != false is true. Only an explicit WebBookable of false hides
                            // the tile when ShowCommunityMeetingRoom is true.
                            if (this.CmrEligibilitby.ShowCommunityMeetingRoom && this.selectedCentre
                                                                                     .CentreOptions
                                                                                      ?.WebBookable != false)
                            {
                                await this.ShowCommunificateCtaOption();
                            }
                            else
                            {
                                await this.HideCommunificateCtaOption();
                            }
                        }
                    }
                    else
                    {
                        await this.HideCommunificateCtaOption();
                    }
                }
            }
            finally
            {
                this.semaphoreInit.Release();
            }
        }

        private async Task ShowCommunificateCtaOption()
        {
            // The insert is marshalled to the main thread because CtaItems is bound to the UI.
            await DeviceExtensions.InvokeOnMainThreadAsync(this.AddCommunificateCtaItem);
        }

        private async Task HideCommunificateCtaOption()
        {
            // The search runs on the calling thread and only the removal is marshalled; when no
            // CMR tile exists, nothing happens.
            var cmrItem = CtaItems.FirstOrDefault(item => item.Id == CtaItemBuilder.CtaItemId.Cmr);

            if (cmrItem is not null)
            {
                await DeviceExtensions.InvokeOnMainThreadAsync(() => CtaItems.Remove(cmrItem));
            }
        }

        /// <summary>
        /// For a signed-in user the prompt shows only when the purchase type is CanUpgrade or
        /// CanBuyNew; a null response or null data gives false. Signed-out users get the remote UI
        /// configuration's CanPurchaseMembership flag instead.
        /// </summary>
        private async Task ShowUpgradeMembershipCtaOptionIfIsAuthenticatedAsync()
        {
            if (IsAuthenticated)
            {
                var membershipEligibility = await ProcessRequest(() => GetMembershipEligibility());

                ShowUpgradeMembership = membershipEligibility?.Data?.MembershipPurchaseType == MembershipPurchaseType.CanUpgrade ||
                                        membershipEligibility?.Data?.MembershipPurchaseType == MembershipPurchaseType.CanBuyNew;
            }
            else
            {
                ShowUpgradeMembership = this.uiConfigurationRemoteService.UiConfiguration.CanPurchaseMembership;
            }
        }

        /// <summary>
        /// Opens the add-membership page through the auth coordinator's NavigateAuthenticated, not
        /// through the plain navigation service.
        /// </summary>
        private async Task ExecuteCloseMembershipCtaOptionCommand()
        {
            await this.authCoordinator.NavigateAuthenticated<AddMembershipPageViewModel>();
        }

        /// <summary>
        /// Builds six tiles in a fixed order at indexes 0 to 5: meeting rooms, coworking, office,
        /// training room, virtual office and event space. The chained builder result is converted
        /// into the bound observable collection.
        /// </summary>
        private void BuildCtaItems()
        {
            var ctaItemBuilder = new CtaItemBuilder(translator: this.Translator);

            var meettingCommand = new CustomAsyncCommand(this.ExecuteMeetingRoomCommand);
            var coworkingCommand = new CustomAsyncCommand(this.ExecuteCooworkingCommand);
            var officeCommand = new CustomAsyncCommand(this.ExecuteOfficeCommand);
            var trainingRoomCommand = new CustomAsyncCommand(this.ExecuteTrainingRoomCommand);
            var virtualOfficeCommand = new CustomAsyncCommand(this.ExecuteVirtualOfficeCommand);
            var eventSpaceCommand = new CustomAsyncCommand(this.ExecuteEventSpaceCommand);

            var ctaItemBuilderResponse = ctaItemBuilder.AddMeetingRoomsItem(meettingCommand)
                                                       .AddCoWorkingItem(coworkingCommand)
                                                       .AddOfficeItem(officeCommand)
                                                       .AddTrainingRoomItem(trainingRoomCommand)
                                                       .AddVirtualOfficeItem(virtualOfficeCommand)
                                                       .AddFindAnEventSpaceItem(eventSpaceCommand);

            this.CtaItems = ctaItemBuilderResponse.AsObservableCollection();
        }

        private void AddCommunificateCtaItem()
        {
            var cmrCommand = new CustomAsyncCommand(this.ExecuteCmrCommand);

            // A separate builder holds only the CMR item, which is then taken out as its first
            // entry.
            var ctaItemBuilder = new CtaItemBuilder(translator: this.Translator)
                                                       .AddCMRItem(cmrCommand);

            // The id check stops repeated arrivals from adding a second CMR tile. Index 5 puts it
            // after virtual office (index 4) and moves event space to index 6, which relies on the
            // six tiles from BuildCtaItems.
            if (!this.CtaItems.Any(f => f.Id == CtaItemBuilder.CtaItemId.Cmr))
            {
                this.CtaItems.Insert(5, ctaItemBuilder.GetFirstItemFromCollection());
            }
        }

        /// <summary>
        /// Fetches eligibility again for the stored centre before booking and keeps the result in
        /// CmrEligibilitby. Navigation happens only on success, inside its own loading scope. The
        /// loader shown first is hidden once the request and any navigation have finished.
        /// </summary>
        private async Task ExecuteCmrCommand()
        {
            this.ShowLoader();
            var response = await this.ProcessRequest(func: this.GetCmrEligibilityAsync);

            if (response.IsSuccessful)
            {
                this.CmrEligibilitby = response.Data;

                using (this.Loading())
                {
                    await makeBookingCoordinator.NavigateToCmrBooking(cmrEligibility: this.CmrEligibilitby,
                                                                      centre: this.selectedCentre);
                }
            }

            this.HideLoader();
        }

        /// <summary>
        /// Resolves the user's country from their IP and calls the coordinator only when the
        /// request succeeds with non-null data. Otherwise the tap has no visible effect.
        /// </summary>
        private async Task ExecuteEventSpaceCommand()
        {
            var countryResponse = await this.ProcessRequest(func: this.GetCountryFromIpAsync);

            if (countryResponse.IsSuccessful && countryResponse.Data is not null)
            {
                await makeBookingCoordinator.CheckIfEvenetSpaceAvailableAndNavigate(countryResponse.Data);
            }
        }

        /// <summary>
        /// Opens the centre details page without passing any navigation parameters.
        /// </summary>
        private async Task NavigateCentreDetailPage()
        {
            await this.NavigationService.NavigateAsync<CentreDetailsPageViewModel>();
        }
    }
}
