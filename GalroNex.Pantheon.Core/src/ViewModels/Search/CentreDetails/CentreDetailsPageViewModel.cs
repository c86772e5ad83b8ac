/*
 * Drives the centre details screen. It loads one centre and its images by centre number, then
 * derives display state from them: sorted opening hours, uniform reception hours, a closed flag
 * and favourite status. It also builds the call-to-action buttons that start the booking, tour,
 * enquiry and contact flows. On forward navigation OnNavigatedToAsync fetches the data through
 * SetCentreInfo, while Resume rebuilds the same state from the values SaveState stored, without
 * fetching the centre again. A successful favourite toggle is remembered so that navigating back
 * hands the centre number and new favourite state to the previous page.
 */
using GalroNex.Pantheon.Core.Abstractions.Application;
using GalroNex.Pantheon.Core.Abstractions.Base;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.ViewModels;
using GalroNex.Pantheon.Core.Constants;
using GalroNex.Pantheon.Core.Extensions.Extensions;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.ViewModels.OnBoarding;
using GalroNex.Pantheon.Core.Common.ViewModels.Popups;
using GalroNex.Pantheon.Core.ViewModels.Search.ContactCentre;
using GalroNex.Pantheon.Models.Models.Centres;
using GalroNex.Pantheon.Models.Models.Common;
using GalroNex.Pantheon.Models.Models.Search;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Common.Extensions;
using Xamarin.CommunityToolkit.ObjectModel;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using SetupCompanyAccountPageViewModel = GalroNex.Pantheon.Core.ViewModels.OnBoarding.SetupCompanyAccountPageViewModel;

namespace GalroNex.Pantheon.Core.ViewModels.Search.CentreDetails
{
    /// <summary>
    /// Properties raise change notifications through SetProperty, and collection or CTA assignments
    /// are pushed onto the main thread.
    /// </summary>
    public sealed class CentreDetailsPageViewModel : BaseViewModel
    {
        private readonly ICentreRemoteService _centreRemoteService;
        private readonly IPhoneDialerService _phoneDialerService;
        private readonly IAuthService _authService;
        private readonly IBookingRemoteService _bookingRemoteService;
        private readonly IMakeBookingCoordinator _makeBookingCoordinator;
        private readonly IFavouriteCentresRemoteService _favoriteCentresRemoteService;
        private readonly ICountriesRemoteService _countriesRemoteService;
        /// <summary>
        /// Display width in whole units, sent with the images request so the service can size the
        /// returned images.
        /// </summary>
        private int _width;
        private ObservableCollection<string> _images;
        private ObservableCollection<CtaItemModel> _ctaItems;
        private Centre _centre;
        private bool _isHomeCentre;
        private bool _isCtaVisible;
        private bool _isCentreClosed;
        private bool _hasSimpleReceptionHours;
        private string _primaryImage;
        private string _simpleReceptionDayStart;
        private string _simpleReceptionDayEnd;
        private OpeningHours _simpleReceptionHours;
        private bool _isFavourite;
        /// <summary>
        /// Set only after a favourite add or remove succeeds; OnNavigatedFromAsync uses it to
        /// decide whether to hand results back.
        /// </summary>
        private bool _isFavouriteChanged;
        private bool _hasImages;

        public CentreDetailsPageViewModel(
            IBaseService baseService,
            IPhoneDialerService phoneDialerService,
            IAuthService authService,
            IDependencyWrapper<CentreDetailsPageViewModel> dependencyWrapper,
            IDisplayService displayService)
            : base(baseService)
        {
            _centreRemoteService = dependencyWrapper.Get<ICentreRemoteService>();
            _phoneDialerService = phoneDialerService;
            _authService = authService;
            _favoriteCentresRemoteService = dependencyWrapper.Get<IFavouriteCentresRemoteService>();
            _countriesRemoteService = dependencyWrapper.Get<ICountriesRemoteService>();
            // Starts true so the image area is shown until SetImages or Resume finds there are no
            // images.
            _hasImages = true;

            // Display info is read on the main thread; Convert.ToInt32 rounds a fractional width
            // to the nearest integer with ties to even, so 392.5 becomes 392 and 393.5 becomes
            // 394.
            DeviceExtensions.InvokeOnMainThreadAndForget(() => _width = Convert.ToInt32(displayService.GetDisplayInfo().Width));

            _makeBookingCoordinator = dependencyWrapper.Get<IMakeBookingCoordinator>();
            _bookingRemoteService = dependencyWrapper.Get<IBookingRemoteService>();
            Title = Translator.Translate(I18NKeys.CentreDetailsTitle, letterCase: LetterCase.Sentence);
            // Only these three commands exist from construction; the Cta commands are created
            // later by SetCtaActions.
            GetDirectionsCommand = new CustomAsyncCommand(GetDirections);
            CallCentreCommand = new CustomAsyncCommand(CallCentre);
            Images = new ObservableCollection<string>();
            ChangeFavoriteStatusCommand = new CustomAsyncCommand(ChangeFavoriteStatus);
        }

        public IAsyncCommand GetDirectionsCommand { get; set; }
        public IAsyncCommand CallCentreCommand { get; set; }
        /// <summary>
        /// These stay null until SetCtaActions runs, which happens only when the CTA block is made
        /// visible.
        /// </summary>
        public IAsyncCommand CtaBookMeetingRoomCommand { get; set; }
        public IAsyncCommand CtaBookOfficeCommand { get; set; }
        public IAsyncCommand CtaBookCoWorkingDeskCommand { get; set; }
        public IAsyncCommand CtaBookTourCommand { get; set; }
        public IAsyncCommand CtaSubmitEnquiryCommand { get; set; }
        public IAsyncCommand CtaContactCentreCommand { get; set; }
        public IAsyncCommand CtaBookTrainingRoomCommand { get; set; }
        public IAsyncCommand CtaVirtualOfficeCommand { get; set; }
        public IAsyncCommand CtaFindAnEventSpaceCommand { get; set; }
        public IAsyncCommand ChangeFavoriteStatusCommand { get; set; }

        public Centre Centre
        {
            get => _centre;
            set => SetProperty(ref _centre, value);
        }

        public bool IsHomeCentre
        {
            get => _isHomeCentre;
            set => SetProperty(ref _isHomeCentre, value);
        }

        public ObservableCollection<string> Images
        {
            get => _images;
            set => SetProperty(ref _images, value);
        }

        public ObservableCollection<CtaItemModel> CtaItems
        {
            get => _ctaItems;
            set => SetProperty(ref _ctaItems, value);
        }

        public bool IsCtaVisible
        {
            get => _isCtaVisible;
            set => SetProperty(ref _isCtaVisible, value);
        }

        public bool IsCentreClosed
        {
            get => _isCentreClosed;
            set => SetProperty(ref _isCentreClosed, value);
        }

        public bool HasSimpleReceptionHours
        {
            get => _hasSimpleReceptionHours;
            set => SetProperty(ref _hasSimpleReceptionHours, value);
        }

        public string PrimaryImage
        {
            get => _primaryImage;
            set => SetProperty(ref _primaryImage, value);
        }

        public string SimpleReceptionDayStart
        {
            get => _simpleReceptionDayStart;
            set => SetProperty(ref _simpleReceptionDayStart, value);
        }

        public string SimpleReceptionDayEnd
        {
            get => _simpleReceptionDayEnd;
            set => SetProperty(ref _simpleReceptionDayEnd, value);
        }

        public OpeningHours SimpleReceptionHours
        {
            get => _simpleReceptionHours;
            set => SetProperty(ref _simpleReceptionHours, value);
        }

        public bool IsFavourite
        {
            get => _isFavourite;
            set => SetProperty(ref _isFavourite, value);
        }

        /// <summary>
        /// Read live from the auth service on each access; no change notification is raised when
        /// the login state changes.
        /// </summary>
        public bool IsAuthenticated => _authService.IsAuthenticated;

        public bool HasImages
        {
            get => _hasImages;
            set => SetProperty(ref _hasImages, value);
        }

        public override async Task InitializeAwareAsync(INavigationParameters navigationParameters)
        {
            // The loader shown here is hidden at the end of OnNavigatedToAsync, whether or not
            // data was loaded.
            ShowLoader();

            await base.InitializeAwareAsync(navigationParameters);
        }

        public override async Task OnNavigatedToAsync(INavigationParameters navigationParameters, CancellationToken cancellationToken)
        {
            await base.OnNavigatedToAsync(navigationParameters, cancellationToken);
            // Only non-back navigation that carries an int centre number loads data, so returning
            // from a child page keeps the current state untouched.
            if (navigationParameters.NavigationMode != NavigationMode.Back && navigationParameters.TryGetValue(Constant.CENTRE_NUMBER, out int parameter))
            {
                await SetCentreInfo(parameter, cancellationToken);
                // Centre stays null when the centre request fails, so telemetry and the
                // home-centre check are skipped.
                if (this.Centre != null)
                {
                    AnalyticsService.CentreDetailsViewSuccessTelemetry(parameter, this.Centre.Name);
                    IsHomeCentre = Centre.CentreNumber == this.UserContext.HomeLocation;
                }
            }

            HideLoader();
        }

        public override Task OnNavigatedFromAsync(INavigationParameters navigationParameters)
        {
            // Results are handed back only when leaving by back navigation after a successful
            // toggle; Centre is set by then because the toggle needs it.
            if (navigationParameters.NavigationMode == NavigationMode.Back && _isFavouriteChanged)
            {
                navigationParameters.Add(Constant.CENTRE_NUMBER, this.Centre.CentreNumber);
                navigationParameters.Add(Constant.IS_FAVOURITE, this.IsFavourite);
            }
            return base.OnNavigatedFromAsync(navigationParameters);
        }

        /// <summary>
        /// Returns null when no centre has been loaded, leaving nothing to restore; otherwise the
        /// stored values are the ones Resume reads back.
        /// </summary>
        public override NavigationSegment SaveState()
        {
            // Context is not set
            if (this.Centre is null)
            {
                return null;
            }

            NavigationSegment navigationSegment = base.SaveState();
            navigationSegment.NavigationParameters = new NavigationParameters
            {
                [Constant.CENTRE] = this.Centre,
                [Constant.PRIMARY_IMAGE] = this.PrimaryImage,
                [Constant.IMAGES] = this.Images,
                [Constant.IS_CTA_VISIBLE] = this.IsCtaVisible,
                [Constant.CENTRE_NUMBER] = this.Centre.CentreNumber
            };

            return navigationSegment;
        }

        /// <summary>
        /// Mirrors SetCentreInfo(Centre) but takes CTA visibility from the saved flag instead of
        /// re-running CheckVisibilityRules, and it refreshes favourite status from the service.
        /// </summary>
        public override async Task Resume(INavigationParameters navigationParameters)
        {
            if (navigationParameters.TryGetValue(Constant.CENTRE, out Centre centre))
            {
                this.Centre = centre;

                this.IsHomeCentre = Centre.CentreNumber == this.UserContext.HomeLocation;
                // Hours are sorted by Order before the uniform-hours check, because that check
                // takes its day range from the first and last entries.
                this.Centre.OpeningHours = this.Centre.OpeningHours?.OrderBy(x => x.Order).ToList();
                this.HasSimpleReceptionHours = CheckIfHasSameOpeningHours();
                this.IsCentreClosed = IsClosed();
                await SetFavouriteStatusForAuthenticatedUsersAsync();
            }

            if (navigationParameters.TryGetValue(Constant.PRIMARY_IMAGE, out string primaryImage))
            {
                PrimaryImage = primaryImage;
            }

            if (navigationParameters.TryGetValue(Constant.IMAGES, out ObservableCollection<string> images))
            {
                // The collection is swapped on the main thread, while HasImages is computed at
                // once from the same restored collection.
                DeviceExtensions.InvokeOnMainThreadAndForget(() => Images = images);
                HasImages = !images.IsNullOrEmpty();
            }

            // CTA commands and items are rebuilt only when the saved flag was true; otherwise the
            // Cta commands remain null.
            if (navigationParameters.TryGetValue(Constant.IS_CTA_VISIBLE, out bool isCtaVisible) && isCtaVisible)
            {
                SetCtaActions();
                IsCtaVisible = true;
            }
            // Marks the page as restored; OnNavigatedToAsync does not set this flag.
            this.Initialized = true;
        }

        /// <summary>
        /// Shows the CTA block when the centre is open and the user is either anonymous or has no
        /// long-term bookings here. For example, an authenticated user with a long-term booking at
        /// an open centre gets false. Short-circuiting means a closed centre or an anonymous user
        /// never triggers the bookings request.
        /// </summary>
        private async Task<bool> CheckVisibilityRules(CancellationToken cancellationToken = default) =>
            !IsCentreClosed && (!_authService.IsAuthenticated || !await HasAnyLongTermBookings(cancellationToken));

        /// <summary>
        /// The country is resolved from the device IP; on failure or null data the command does
        /// nothing further.
        /// </summary>
        private async Task CheckIfEvenetSpaceAvailableAndNavigate()
        {
            var countryResponse = await this.ProcessRequest(GetCountryFromIp);
            if (countryResponse.IsSuccessful && countryResponse.Data != null)
            {
                await _makeBookingCoordinator.CheckIfEvenetSpaceAvailableAndNavigate(countryResponse.Data);
            }
        }

        /// <summary>
        /// Returns false without the permission or when the request fails, which counts as having
        /// no long-term bookings and so keeps the CTA visible.
        /// </summary>
        private async Task<bool> HasAnyLongTermBookings(CancellationToken cancellationToken = default)
        {
            if(UserContext.HasPermission(PermissionKeys.CheckForLongTermBookings) == false)
            {
                return false;
            }

            ResponseData<bool> response = (await ProcessRequest(() => _bookingRemoteService.HasAnyLongTermBookings(Centre.CentreNumber, cancellationToken)));

            if(response.IsSuccessful == false)
            {
                return false;
            }

            return response.Data;
        }

        private Task<ResponseData<CountryFromIp>> GetCountryFromIp() => _countriesRemoteService.GetCountryFromIp();

        /// <summary>
        /// Reads IsFavourite before it is flipped: true removes the centre and false adds it, and
        /// ChangeFavoriteStatus flips the flag only after success.
        /// </summary>
        private Task<ResponseData> UpdateFavouriteStatus() => IsFavourite
            ? _favoriteCentresRemoteService.RemoveCentreFromFavourites(Centre.CentreNumber)
            : _favoriteCentresRemoteService.AddCentreToFavourites(Centre.CentreNumber);

        /// <summary>
        /// Creates every Cta command and then builds the visible items from them, so the commands
        /// exist before any item can invoke them.
        /// </summary>
        private void SetCtaActions()
        {
            CtaBookMeetingRoomCommand = new CustomAsyncCommand(CtaBookMeetingRoom);
            CtaBookOfficeCommand = new CustomAsyncCommand(CtaBookOffice);
            CtaBookCoWorkingDeskCommand = new CustomAsyncCommand(CtaBookCoWorkingDesk);
            CtaBookTourCommand = new CustomAsyncCommand(CtaBookTour);
            CtaSubmitEnquiryCommand = new CustomAsyncCommand(CtaSubmitEnquiry);
            CtaContactCentreCommand = new CustomAsyncCommand(CtaContactCentre);
            CtaBookTrainingRoomCommand = new CustomAsyncCommand(CtaBookTrainingRoom);
            CtaVirtualOfficeCommand = new CustomAsyncCommand(CtaVirtualOffice);
            CtaFindAnEventSpaceCommand = new CustomAsyncCommand(CheckIfEvenetSpaceAvailableAndNavigate);

            var ctaItemBuilder = new CtaItemBuilder(Translator);

            // A centre without options is treated as web-bookable; only an explicit WebBookable of
            // false hides the booking-type items.
            if (this.Centre.CentreOptions is null || this.Centre.CentreOptions.WebBookable)
            {
                ctaItemBuilder.AddMeetingRoomsItem(CtaBookMeetingRoomCommand)
                              .AddCoWorkingItem(CtaBookCoWorkingDeskCommand)
                              .AddOfficeItem(CtaBookOfficeCommand)
                              .AddTrainingRoomItem(CtaBookTrainingRoomCommand)
                              .AddVirtualOfficeItem(CtaVirtualOfficeCommand)
                              .AddFindAnEventSpaceItem(CtaFindAnEventSpaceCommand);
            }

            // Tour, enquiry and contact items are added whatever the bookable setting is.
            ctaItemBuilder.AddTourItem(CtaBookTourCommand);
            ctaItemBuilder.AddMakeEnquiryItem(CtaSubmitEnquiryCommand)
                          .AddContactCentreItem(CtaContactCentreCommand);

            // CtaItems is replaced on the main thread with a new collection, not updated in place.
            DeviceExtensions.InvokeOnMainThreadAndForget(() => CtaItems = ctaItemBuilder.AsObservableCollection());
        }

        /// <summary>
        /// A closing date counts only if it is valid and already past in UTC; a closing date next
        /// month leaves the centre shown as open, with CTAs allowed.
        /// </summary>
        private bool IsClosed() =>
            Centre.DateClosed.IsValid() && Centre.DateClosed < DateTime.UtcNow;

        /// <summary>
        /// Returns true when every entry shares the first entry's opening and closing times. As a
        /// side effect it fills the Simple* properties from the first and last entries' names and
        /// the first entry's hours.
        /// </summary>
        private bool CheckIfHasSameOpeningHours()
        {
            var openingHours = this.Centre.OpeningHours?.FirstOrDefault();

            // A null or empty hours list yields false and leaves the Simple* properties unchanged.
            if (openingHours is null)
            {
                return false;
            }

            // Example: five entries all opening at 08:00 and closing at 18:00 give true, with
            // start and end taken from the first and last names. A sixth entry closing at 13:00
            // gives false.
            var isSimpleReceptionHours = !this.Centre.OpeningHours.Any(
                            x => x.OpeningTime != openingHours.OpeningTime ||
                            x.ClosingTime != openingHours.ClosingTime
                        );

            if (isSimpleReceptionHours)
            {
                SimpleReceptionDayStart = openingHours.Name;
                SimpleReceptionDayEnd = this.Centre.OpeningHours.LastOrDefault()?.Name;
                SimpleReceptionHours = openingHours;
            }
            return isSimpleReceptionHours;
        }

        /// <summary>
        /// Only authenticated users who have completed company setup and are not hiding favourites
        /// get a lookup; otherwise IsFavourite keeps its current value.
        /// </summary>
        private async Task SetFavouriteStatusForAuthenticatedUsersAsync(CancellationToken cancellationToken = default)
        {
            if (_authService.IsAuthenticated
                && UserContext.IsCompanySetupCompleted
                && !UserContext.HasPermission(PermissionKeys.HideFavouriteCentres))
            {
                ResponseData<IEnumerable<int>> response = await _favoriteCentresRemoteService.GetFavouriteCentreIds(cancellationToken);
                // A failed request or null data resets IsFavourite to false instead of keeping a
                // previous value.
                IsFavourite = response.IsSuccessful
                    && response.Data != null
                    && response.Data.Any(centreNumber => centreNumber == Centre.CentreNumber);
            }
        }

        /// <summary>
        /// Returns early once a centre is loaded, so each instance fetches at most once even if
        /// navigated to again.
        /// </summary>
        private async Task SetCentreInfo(int centreNumber, CancellationToken cancellationToken = default)
        {
            if (Centre != null)
            {
                return;
            }

            ResponseData<Centre> centreResponse = null;
            ResponseData<IEnumerable<string>> centreImagesResponse = null;

            // The centre and its images are requested together; each lambda stores its typed
            // response in the captured local for use below.
            await ProcessRequests(new Func<Task<ResponseData>>[]
            {
                async () => centreResponse = await _centreRemoteService.GetCentreByCentreNumber(centreNumber, cancellationToken),
                async () => centreImagesResponse = await _centreRemoteService.GetCentreImagesByCentreNumber(centreNumber, _width, null, cancellationToken)
            }, null, true, true, false, null);

            // State is applied on the main thread; images are applied only when the centre itself
            // loaded, so a failed centre leaves images untouched even if they arrived.
            await DeviceExtensions.InvokeOnMainThreadAsync(async () =>
            {
                if (centreResponse.IsSuccessful)
                {
                    await SetCentreInfo(centreResponse.Data, cancellationToken);

                    if (centreImagesResponse.IsSuccessful)
                    {
                        SetImages(centreImagesResponse.Data);
                    }
                }
            });
        }

        /// <summary>
        /// Order matters: hours are sorted before the uniform check, and IsCentreClosed is set
        /// before CheckVisibilityRules reads it.
        /// </summary>
        private async Task SetCentreInfo(Centre centre, CancellationToken cancellationToken = default)
        {
            this.Centre = centre;
            this.Centre.OpeningHours = this.Centre.OpeningHours?.OrderBy(x => x.Order).ToList();
            this.HasSimpleReceptionHours = CheckIfHasSameOpeningHours();
            this.IsCentreClosed = IsClosed();
            await SetFavouriteStatusForAuthenticatedUsersAsync(cancellationToken);

            bool isCtaVisible = await CheckVisibilityRules(cancellationToken);
            if (isCtaVisible)
            {
                SetCtaActions();
                IsCtaVisible = true;
            }
        }

        /// <summary>
        /// The first URL becomes the primary image and the rest fill the gallery. For example, a,
        /// b, c gives primary a and gallery b, c. A single image leaves an empty gallery with
        /// HasImages still true.
        /// </summary>
        private void SetImages(IEnumerable<string> images)
        {
            if (!images.IsNullOrEmpty())
            {
                this.PrimaryImage = images.First();
                DeviceExtensions.InvokeOnMainThreadAndForget(() =>
                    this.Images = new ObservableCollection<string>(images.Skip(1)));
            }
            else
            {
                // Null or empty input hides the image area; PrimaryImage and Images keep their
                // earlier values.
                HasImages = false;
            }
        }

        private async Task GetDirections()
        {
            var parameters = new NavigationParameters { [Constant.CENTRE] = this.Centre };
            await NavigationService.NavigateAsync<CentreDetailsMapPageViewModel>(parameters);
        }

        private async Task ChangeFavoriteStatus()
        {
            // Without this permission the favourite button does nothing at all.
            if (UserContext.HasPermissions(PermissionKeys.ShowDirectionsCta))
            {
                // A user without a company account who tries to add a favourite is offered account
                // setup instead of a service call; removing a favourite skips this branch.
                if (UserContext.IsCompanySetupCompleted is false
                    && IsFavourite is false)
                {
                    var parameters = new NavigationParameters()
                    {
                        [Constant.TITLE_PARAMETER] = Translator[I18NKeys.CreateCompanyAccountTitle],
                        [Constant.SUB_TITLE_PARAMETER] = Translator[I18NKeys.CreateCompanyAccountTitleSubHeadingOne],
                        [Constant.MESSAGE_PARAMETER] = Translator[I18NKeys.CreateCompanyAccountMessage]
                    };

                    var acceptFavouriting = await PopupService.ShowPopupWithResult<ConfirmationPopupPageViewModel, bool>(parameters);

                    // Declining the popup leaves everything unchanged.
                    if (acceptFavouriting)
                    {
                        await NavigationService.NavigateAsync<SetupCompanyAccountPageViewModel>();
                    }
                }
                else
                {
                    ShowLoader(true);

                    // The error map is built only when adding, so a Conflict response shows the
                    // already-favourited message; a remove passes null.
                    Dictionary<ResponseStatus, string> errorMessages = null;
                    if (!IsFavourite)
                    {
                        errorMessages = new Dictionary<ResponseStatus, string>();
                        errorMessages.Add(ResponseStatus.Conflict, Translator[I18NKeys.AddCentreToFavouritesAlreadyFavorited]);
                    }

                    ResponseData response = await ProcessRequest(UpdateFavouriteStatus, errorMessages);

                    // The flag flips only on success and also marks the change for hand-back on
                    // back navigation.
                    if (response.IsSuccessful)
                    {
                        IsFavourite = !IsFavourite;
                        this._isFavouriteChanged = true;
                        AnalyticsService.BookingLocationFavoriteTelemetry(IsFavourite, Centre.Name, Centre.CentreNumber);
                    }

                    HideLoader();
                }
            }
        }

        /// <summary>
        /// Passes the number straight to the dialer, which gets null when the centre or its primary
        /// phone is missing; the method completes synchronously.
        /// </summary>
        private Task CallCentre()
        {
            _phoneDialerService.Call(Centre?.PrimaryPhoneNumber?.TelephoneNumber);
            return Task.CompletedTask;
        }

        private async Task CtaBookMeetingRoom()
        {
            // Each booking CTA passes the room type and the whole centre, and it keeps the loader
            // up while the coordinator decides where to navigate.
            var parameters = new NavigationParameters { [Constant.ROOM_TYPE] = RoomType.MeetingRoom, [Constant.CENTRE] = this.Centre };
            ShowLoader();
            await _makeBookingCoordinator.NavigateToMakeBooking(parameters);
            HideLoader();
        }

        private async Task CtaBookCoWorkingDesk()
        {
            var parameters = new NavigationParameters { [Constant.ROOM_TYPE] = RoomType.CoWorkingDesk, [Constant.CENTRE] = this.Centre };
            ShowLoader();
            await _makeBookingCoordinator.NavigateToMakeBooking(parameters);
            HideLoader();
        }

        /// <summary>
        /// Tour, enquiry and contact CTAs navigate directly with the centre and show no loader.
        /// </summary>
        private async Task CtaBookTour()
        {
            var parameters = new NavigationParameters { [Constant.CENTRE] = this.Centre };
            await NavigationService.NavigateAsync<BookTourPageViewModel>(parameters);
        }

        private async Task CtaBookOffice()
        {
            var parameters = new NavigationParameters { [Constant.ROOM_TYPE] = RoomType.Office, [Constant.CENTRE] = this.Centre };
            ShowLoader();
            await _makeBookingCoordinator.NavigateToMakeBooking(parameters);
            HideLoader();
        }

        private async Task CtaBookTrainingRoom()
        {
            var parameters = new NavigationParameters { [Constant.ROOM_TYPE] = RoomType.TrainingRoom, [Constant.CENTRE] = this.Centre };
            ShowLoader();
            await _makeBookingCoordinator.NavigateToMakeBooking(parameters);
            HideLoader();
        }

        private async Task CtaVirtualOffice()
        {
            var parameters = new NavigationParameters { [Constant.ROOM_TYPE] = RoomType.VirtualOffice, [Constant.CENTRE] = this.Centre };
            // The renewal permission tells the coordinator whether it may go on to the calendar
            // screen when adding a virtual office.
            bool canNavigateToCalendarScreen = UserContext.HasPermission(PermissionKeys.MakeVirtualOfficeRenewal);
            ShowLoader();
            await _makeBookingCoordinator.NavigateToAddVirtualOffice(parameters, canNavigateToCalendarScreen);
            HideLoader();
        }

        private async Task CtaSubmitEnquiry()
        {
            var parameters = new NavigationParameters { [Constant.CENTRE] = this.Centre };
            await NavigationService.NavigateAsync<SubmitEnquiryPageViewModel>(parameters);
        }

        private async Task CtaContactCentre()
        {
            var parameters = new NavigationParameters { [Constant.CENTRE] = this.Centre };
            await NavigationService.NavigateAsync<ContactCentrePageViewModel>(parameters);
        }
    }
}
