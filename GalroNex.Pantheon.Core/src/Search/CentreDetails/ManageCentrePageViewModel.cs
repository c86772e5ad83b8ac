/*
 * Drives the screen for one centre. Initialization reads the centre, or just its number, from the
 * navigation parameters, records two permissions and builds the call-to-action tiles. The first
 * forward navigation then loads bookings, team, community meeting room eligibility and the centre
 * or its images together, and from the loaded centre derives the home, closed and favourite flags.
 * Later arrivals, such as back navigation or an already initialized page, only patch state.
 * Commands build parameter dictionaries keyed by Constants and hand off to the navigation service
 * or the booking coordinator. Every loader reads the shared _centreNumber that initialization
 * sets.
 */
#nullable enable
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Accounts;
using GalroNex.Pantheon.Core.Common;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Data;
using GalroNex.Pantheon.Core.Common.Extensions;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Contracts.Managers;
using GalroNex.Pantheon.Core.Domain.Mappers;
using GalroNex.Pantheon.Core.Domain.Models.Booking;
using GalroNex.Pantheon.Core.Domain.Models.Centres;
using GalroNex.Pantheon.Core.Domain.Models.Common;
using GalroNex.Pantheon.Core.Domain.Models.Contacts;
using GalroNex.Pantheon.Core.Domain.RemoteServices;
using GalroNex.Pantheon.Core.Domain.RemoteServices.Abstractions;
using GalroNex.Pantheon.Core.Home.Models;
using GalroNex.Pantheon.Core.Models.Common;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.NetworkDevices;
using GalroNex.Pantheon.Core.Resources;
using GalroNex.Pantheon.Core.Team;
using GalroNex.Pantheon.Core.ViewModels;
using GalroNex.Pantheon.Core.ViewModels.Accounts;
using GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments;
using GalroNex.Pantheon.Core.ViewModels.Accounts.InvoicePreferences;
using GalroNex.Pantheon.Core.ViewModels.Accounts.ProductsAndServices;
using GalroNex.Pantheon.Core.ViewModels.ReportIssue;
using GalroNex.Pantheon.Core.ViewModels.Search;
using GalroNex.Pantheon.Core.ViewModels.Search.Booking;
using GalroNex.Pantheon.Core.ViewModels.Search.ContactCentre;
using GalroNex.Pantheon.Models.Models.Booking;
using GalroNex.Pantheon.Models.Models.Common;
using GalroNex.Pantheon.Models.Models.Search;
using Xamarin.CommunityToolkit.ObjectModel;

namespace GalroNex.Pantheon.Core.Search.CentreDetails;

/// <summary>
/// Holds all of the page's state in bindable properties. Setters that others depend on raise change
/// notifications for their derived properties too, because those derived getters store nothing of
/// their own.
/// </summary>
public class ManageCentrePageViewModel : BaseViewModel
{
    #region Events and protected methods

    [SuppressMessage("Back Flips", "MA0051:Method is too long", Justification = "Reviewed.")]
    [SuppressMessage("Back Flips", "S138:Functions should not have too many lines of code", Justification = "Reviewed.")]
    public override async Task InitializeAwareAsync(INavigationParameters? navigationParameters)
    {
        // The matching HideLoader sits in the finally block of OnNavigatedToAsync, so the loader
        // stays up from initialization through the first data load.
        ShowLoader(showActivityIndicator: false);

        await base.InitializeAwareAsync(navigationParameters);

        // A default eligibility object means CmrEligibility is never null afterwards.
        // GetCmrEligibilityAsync replaces it only on success, so a failed request leaves this
        // default for the back-navigation booking id and the ShowCommunityMeetingRoom check.
        CmrEligibility = new CmrEligibility();

        // A passed Centre supplies both the object and its number. A separate CentreNumber
        // parameter is read second and overrides the number only. For example, a Centre numbered
        // 12 plus CentreNumber 40 makes every loader use 40 while Centre stays the object passed
        // in.
        if (navigationParameters!.TryGetValue(Constants.CentreKey, out Centre centre))
        {
            Centre = centre;
            _centreNumber = Centre.CentreNumber;
        }

        if (navigationParameters.TryGetValue(Constants.CentreNumber, out int centreNo))
        {
            _centreNumber = centreNo;
        }

        // Permissions are read once here and are not refreshed on later navigations.
        CanAccessManageThisCentre = UserContext.HasPermission(Permission.ManageFavoriteCenters);
        CanManageTeamAndKeyContacts = UserContext.HasPermission(Permission.ManageTeamAndKeyContacts);

        var ctaItemBuilder = new CtaItemBuilder(Translator);

        // The four booking tiles are added when the centre has no options or is web bookable. When
        // only a number was passed, Centre is null, the condition is true and the tiles always
        // appear.
        if (Centre?.CentreOptions == null || Centre.CentreOptions.WebBookable)
        {
            ctaItemBuilder.AddMeetingRoomsItem(CtaBookMeetingRoomCommand)
                          .AddOfficeItem(CtaBookOfficeCommand)
                          .AddCoWorkingItem(CtaBookCoWorkingDeskCommand)
                          .AddTrainingRoomItem(CtaBookTrainingRoomCommand);
        }

        // These three tiles are added in every case, after any booking tiles. A community meeting
        // room tile may later be inserted ahead of all of them.
        ctaItemBuilder.AddMakeEnquiryItem(CtaSubmitEnquiryCommand)
                      .AddContactCentreItem(CtaContactCentreCommand)
                      .AddReportIssueItem(CtaReportIssueCommand);

        CtaItems = ctaItemBuilder.AsObservableCollection();
    }

    [SuppressMessage("Back Flips", "S138:Functions should not have too many lines of code", Justification = "Reviewed.")]
    public override async Task OnNavigatedToAsync(INavigationParameters parameters, CancellationToken cancellationToken)
    {
        // A back navigation, or a page that is already initialized, skips the whole load and only
        // applies the parameters below.
        if (parameters.NavigationMode == NavigationMode.Back || Initialized)
        {
            // The booking id is taken only on back navigation. It is stored on the eligibility
            // object that BookCmrAsync later passes to the coordinator.
            if (parameters.NavigationMode == NavigationMode.Back
                && parameters.TryGetValue(Constants.BookingId, out string bookingId))
            {
                CmrEligibility!.BookingId = bookingId;
            }

            // All three must hold: a ReloadData flag, a true value and a team member. Only then is
            // that member dropped from the local list, with no refetch.
            if (parameters.TryGetValue(Constants.ReloadData, out bool reload)
                && reload
                && parameters.TryGetValue(Constants.TeamMemberKey, out TeamMemberModel member))
            {
                RemoveTeamMemberFromCollection(member);
            }

            return;
        }

        await base.OnNavigatedToAsync(parameters, cancellationToken);

        try
        {
            // ProcessRequests receives functions rather than started tasks, so it decides when
            // each request runs.
            var requestsFunctions = new List<Func<Task<ResponseData>>>
            {
                () => LoadUpcomingBookings(cancellationToken),
                () => LoadRecentBookings(cancellationToken),
                () => LoadTeamAsync(cancellationToken),
                () => GetCmrEligibilityAsync(cancellationToken)
            };

            // Exactly one centre-related request is queued. Without a centre, GetCentreAsync
            // fetches it and then its images. With a centre, only the images are fetched.
            if (Centre == null)
            {
                requestsFunctions.Add(() => GetCentreAsync(cancellationToken));
            }
            else
            {
                requestsFunctions.Add(() => GetCentreImagesAsync(cancellationToken));
            }

            await ProcessRequests(null, requestsFunctions, false, true);

            // If the centre could not be loaded, the code after this point is skipped: the CMR
            // tile, the flags, the favourite lookup and telemetry. The finally block still hides
            // the loader.
            if (Centre == null)
            {
                return;
            }

            // By now CmrEligibility holds the service result if the eligibility request succeeded,
            // or else the default from initialization.
            if (CmrEligibility!.ShowCommunityMeetingRoom)
            {
                ShowCmrCtaItem();
            }

            // Setting IsHomeCentre also refreshes RecentBookingsTitle through its setter.
            IsHomeCentre = Centre.CentreNumber == UserContext.HomeLocation;
            IsCentreClosed = CheckIfCentreClosed();

            // OpenProductsAndServicesAsync reads this value; it stays null until this line runs.
            _countryCode = Centre.Address.CountryIsoCode;

            // Runs after the centre is known, because the lookup compares the favourite ids
            // against Centre.CentreNumber.
            await LoadFavouriteCentres(cancellationToken);

            AnalyticsService.CentreDetailsTelemetry(Centre.Name, Centre.CentreNumber, Centre.Address.City, Centre.Address.Country);
        }
        finally
        {
            HideLoader(showActivityIndicator: false);
        }
    }

    public override Task OnNavigatedFromAsync(INavigationParameters parameters)
    {
        // The centre number and final favourite state go back only on back navigation after at
        // least one successful toggle. Two toggles return IsFavourite to its first value, but the
        // flag stays set, so it is still reported.
        if (parameters.NavigationMode == NavigationMode.Back && _hasChangedFavorite)
        {
            parameters.Add(Constants.CentreNumber, Centre!.CentreNumber);
            parameters.Add(Constants.IsFavourite, IsFavourite);
        }

        return base.OnNavigatedFromAsync(parameters);
    }

    /// <summary>
    /// HasNoUpcomingBooking and HasNoRecentBooking both depend on IsBusy. Nothing else raises them
    /// when busy changes, so the empty-state flags stay false while a load is running.
    /// </summary>
    protected override void OnIsBusyChanged()
    {
        base.OnIsBusyChanged();

        OnPropertyChanged(nameof(HasNoUpcomingBooking));
        OnPropertyChanged(nameof(HasNoRecentBooking));
    }

    private async Task<ResponseData> GetCentreAsync(CancellationToken cancellationToken = default)
    {
        // The lookup uses _centreNumber, because this path runs only when no Centre object was
        // passed.
        ResponseData<Centre> centreResult =
            await _centreRemoteService.GetCentreByCentreNumber(_centreNumber, cancellationToken);

        // A failure or missing data returns the response unchanged. Centre stays null, and
        // OnNavigatedToAsync then stops before deriving flags.
        if (centreResult is not { IsSuccessful: true, Data: not null })
        {
            return centreResult;
        }

        Centre = centreResult.Data!;
        // Only a fetched centre replaces the constructor's translated title with its uppercased
        // name. A centre passed in by parameter leaves the default title.
        Title = Centre.Name.ToUpper();

        // The images request is chained, so this method returns the images response. A centre that
        // loads while its images fail still sets Centre but returns the images failure.
        return await GetCentreImagesAsync(cancellationToken);
    }

    private async Task<ResponseData> GetCmrEligibilityAsync(CancellationToken cancellationToken = default)
    {
        // On failure the default eligibility from InitializeAwareAsync stays in place.
        var result = await _reservationRemoteService.GetCmrEligibility(_centreNumber, cancellationToken);

        if (result is { IsSuccessful: true, Data: not null })
        {
            CmrEligibility = result.Data;
        }

        return result;
    }

    /// <summary>
    /// Asks for one item more than the page shows (4 against 3), so a fourth result reveals that a
    /// view-all link is needed. Upcoming requests bound only the start at now, and past requests
    /// bound only the end.
    /// </summary>
    private BookingSearchRequest BuildShortStayRequest(bool isUpcoming)
    {
        var request = new BookingSearchRequest
        {
            Page = 1,
            PageSize = ShortStayPageSize,
            CentreNumber = _centreNumber.ToString(),
            DateTimeKind = BookingDateTimeKind.Local
        };

        if (isUpcoming)
        {
            request.StartDate = DateTime.UtcNow;
        }
        else
        {
            request.EndDate = DateTime.UtcNow;
        }

        return request;
    }

    private async Task<ResponseData> LoadUpcomingBookings(CancellationToken cancellationToken = default)
    {
        ResponseData<IList<Booking>> result = await _bookingRemoteService
                                                    .GetUpcomingShortStayBookings(BuildShortStayRequest(true), cancellationToken);

        if (result is { IsSuccessful: true, Data: not null })
        {
            if (result.Data is not null)
            {
                IEnumerable<BookingItemModel> bookingItemModels = result.Data.ToBookingItemViewModels();

                // The properties are set on the main thread without waiting, so this method can
                // return before UpcomingBookings changes. If 4 items come back, the view-all flag
                // becomes true and 3 are shown. If 2 come back, the flag is false and both are
                // shown.
                DeviceExtensions.InvokeOnMainThreadAndForget(() =>
                {
                    ShowViewAllUpcomingBookings = bookingItemModels.Count() > OriginalPageSize;
                    UpcomingBookings = bookingItemModels.Take(OriginalPageSize);
                });
            }
        }

        return result;
    }

    private async Task<ResponseData> LoadRecentBookings(CancellationToken cancellationToken = default)
    {
        ResponseData<IList<Booking>> recentBookingResult = await _bookingRemoteService
                                                                 .GetPastShortStayBookings(BuildShortStayRequest(false), cancellationToken);

        if (recentBookingResult is { IsSuccessful: true, Data: not null })
        {
            IEnumerable<BookingItemModel> bookingItemModels = recentBookingResult.Data.ToBookingItemViewModels();

            DeviceExtensions.InvokeOnMainThreadAndForget(() =>
            {
                // Same rule as the upcoming list: more than 3 results turns on the manage link,
                // and only the first 3 are kept.
                ShowRecentManage = bookingItemModels.Count() > OriginalPageSize;
                RecentBookings = bookingItemModels.Take(OriginalPageSize);
            });
        }

        return recentBookingResult;
    }

    private async Task<ResponseData> LoadTeamAsync(CancellationToken cancellationToken = default)
    {
        // Requests 9 members but shows at most 8, so a ninth result alone turns on the view-all
        // button. For example, 9 results show 8 plus the button, and 8 results show 8 without it.
        ResponseData<PagedList<TeamMemberModel>> result = await _contactRemoteService.GetContacts(new ContactSearchRequest
        {
            Page = 1,
            PageSize = 9,
            HomeCentresNumbers = new int?[] { _centreNumber }
        }, cancellationToken);

        if (result is { IsSuccessful: true, Data: not null })
        {
            ShowViewAllMembersButton = result.Data.Results.Count() > 8;

            List<TeamMemberModel> teamMembers = result.Data.Results.Take(8).ToList();

            // Only the first eight members are searched. If the signed-in user's contact is among
            // them, it is flagged as the personal account and its details text becomes the company
            // name.
            if (UserContext.ContactId != null)
            {
                TeamMemberModel? personalAccountTeamMember = teamMembers.FirstOrDefault(tm => tm.Id.Equals(UserContext.ContactId));
                if (personalAccountTeamMember != null)
                {
                    personalAccountTeamMember.IsPersonalAccount = true;
                    personalAccountTeamMember.MemberDetails = UserContext.CompanyName;
                }
            }

            // Unlike the booking updates, this one is awaited, and it replaces the collection
            // instead of changing the existing one.
            await DeviceExtensions.InvokeOnMainThreadAsync(() => TeamMembers = new ObservableCollection<TeamMemberModel>(teamMembers));
        }

        return result;
    }

    private async Task<ResponseData> GetCentreImagesAsync(CancellationToken cancellationToken = default)
    {
        // Without a centre, no request is made and a new ResponseData is returned.
        if (Centre == null)
        {
            return new ResponseData();
        }

        ResponseData<IEnumerable<string>> result = await _centreRemoteService.GetCentreImagesByCentreNumber(Centre.CentreNumber, screenWidth, null, cancellationToken);
        // Only the first image is used. An empty or failed result leaves PrimaryImage as it was.
        if (result is { IsSuccessful:true } && result.Data is not null && result.Data.Any())
        {
            PrimaryImage = result.Data.First();
        }
        return result;
    }

    private bool CheckIfCentreClosed()
    {
        // A centre counts as closed only when DateClosed passes IsValid and lies before the
        // current UTC time.
        return Centre.DateClosed.IsValid() && Centre.DateClosed < DateTime.UtcNow;
    }

    #endregion

    #region Commands

    public IAsyncCommand OpenCentreDetailsCommand { get; }
    public IAsyncCommand<DateTime?> CtaBookMeetingRoomCommand { get; }
    public IAsyncCommand CtaBookCmrCommand { get; }
    public IAsyncCommand CtaBookOfficeCommand { get; }
    public IAsyncCommand CtaBookTrainingRoomCommand { get; }
    public IAsyncCommand CtaBookCoWorkingDeskCommand { get; }
    public IAsyncCommand CtaSubmitEnquiryCommand { get; }
    public IAsyncCommand CtaContactCentreCommand { get; }
    public IAsyncCommand CtaReportIssueCommand { get; }

    public IAsyncCommand ViewAllUpcomingBookingsCommand { get; set; }
    public IAsyncCommand ManageRecentBookingCommand { get; set; }

    public IAsyncCommand<BookingItemModel> SelectUpcomingBookingCommand { get; }

    public IAsyncCommand<BookingItemModel> SelectRecentBookingCommand { get; }

    public IAsyncCommand<BookingItemModel> RebookBookingCommand { get; }

    public IAsyncCommand OpenProductsAndServicesCommand { get; }

    public IAsyncCommand OpenBookingsCommand { get; }

    public IAsyncCommand OpenInvoicesAndTransactionsCommand { get; }

    public IAsyncCommand OpenInvoicePreferencesCommand { get; }

    public IAsyncCommand OpenDefaultPaymentMethodsCommand { get; }

    public IAsyncCommand ManageNetworkDevicesCommand { get; }

    public IAsyncCommand<TeamMemberModel> OpenTeamMemberDetailCommand { get; }

    public IAsyncCommand ManageTeamCommand { get; }

    public IAsyncCommand ManageKeyContactsCommand { get; }

    public IAsyncCommand ChangeFavoriteStatusCommand { get; set; }

    private async Task OpenCentreDetailsAsync()
    {
        var navParams = new NavigationParameters
        {
            { Constants.CentreNumber, _centreNumber }
        };

        await NavigationService.NavigateAsync<CentreDetailsPageViewModel>(navParams);
    }

    /// <summary>
    /// startDate arrives as the command parameter and may be null; it is passed on as StartDate
    /// either way.
    /// </summary>
    private async Task BookMeetingRoomAsync(DateTime? startDate = default)
    {
        var navParams = new NavigationParameters()
        {
            { Constants.RoomType, RoomType.MeetingRoomType },
            { Constants.CentreKey, Centre },
            { Constants.StartDate, startDate }
        };

        // The loader is shown only while the coordinator decides where to navigate and performs
        // it.
        ShowLoader(showActivityIndicator: false);

        await _makeBookingCoordinator.NavigateToMakeBooking(navParams);

        HideLoader(showActivityIndicator: false);
    }

    private async Task BookCmrAsync()
    {
        // Passes this page's centre and eligibility, including any BookingId set on back
        // navigation.
        await _makeBookingCoordinator.NavigateToCmrBooking(CmrEligibility, Centre);
    }

    private async Task BookOfficeAsync()
    {
        var navParams = new NavigationParameters
        {
            { Constants.RoomType, RoomType.OfficeType },
            { Constants.CentreKey, Centre }
        };

        ShowLoader(showActivityIndicator: false);

        await _makeBookingCoordinator.NavigateToMakeBooking(navParams);

        HideLoader(showActivityIndicator: false);
    }

    private async Task BookTrainingRoomAsync()
    {
        var navParams = new NavigationParameters
        {
            { Constants.RoomType, RoomType.TrainingType },
            { Constants.CentreKey, Centre }
        };

        ShowLoader(showActivityIndicator: false);

        await _makeBookingCoordinator.NavigateToMakeBooking(navParams);

        HideLoader(showActivityIndicator: false);
    }

    private async Task BookCoWorkingDeskAsync()
    {
        var navParams = new NavigationParameters
        {
            { Constants.RoomType, RoomType.CoWorkingDeskType },
            { Constants.CentreKey, Centre }
        };

        ShowLoader(showActivityIndicator: false);

        await _makeBookingCoordinator.NavigateToMakeBooking(navParams);

        HideLoader(showActivityIndicator: false);
    }

    private async Task SubmitEnquiryAsync()
    {
        var navParams = new NavigationParameters
        {
            { Constants.CentreKey, Centre! }
        };

        await NavigationService.NavigateAsync<SubmitEnquiryPageViewModel>(navParams);
    }

    private async Task ContactCentreAsync()
    {
        var navParams = new NavigationParameters
        {
            { Constants.CentreKey, Centre }
        };

        await NavigationService.NavigateAsync<ContactCentrePageViewModel>(navParams);
    }

    private async Task ReportIssueAsync()
    {
        var navParams = new NavigationParameters
        {
            { Constants.CentreKey, Centre! }
        };

        await NavigationService.NavigateAsync<ReportIssuePageViewModel>(navParams);
    }

    private async Task ViewAllUpcomingBookingsAsync()
    {
        var navParams = new NavigationParameters
        {
            { Constants.CentreKey, Centre },
            { Constants.NavigatedFromKey, ManageBookingsType.Upcoming }
        };

        // Opens the bookings list on the Home tab, filtered to this centre and marked as coming
        // from the upcoming section.
        await NavigationService.NavigateOnTabAsync<ManageBookingsPageViewModel>(navParams, TabbedPages.Home);
    }

    private async Task ManageRecentBookingAsync()
    {
        var navParams = new NavigationParameters
        {
            { Constants.CentreKey, Centre },
            { Constants.NavigatedFromKey, ManageBookingsType.Past }
        };

        // Same target and tab as the upcoming list, differing only in the Past marker.
        await NavigationService.NavigateOnTabAsync<ManageBookingsPageViewModel>(navParams, TabbedPages.Home);
    }

    private async Task SelectUpcomingBookingAsync(BookingItemModel bookingItem)
    {
        // Only the booking id is passed, so the details page loads the booking itself. The
        // recent-booking command below does the same.
        var navParams = new NavigationParameters
        {
            { Constants.BookingId, bookingItem.Id }
        };

        await NavigationService.NavigateAsync<BookingDetailsPageViewModel>(navParams);
    }

    private async Task SelectRecentBookingAsync(BookingItemModel bookingItem)
    {
        var navParams = new NavigationParameters
        {
            { Constants.BookingId, bookingItem.Id }
        };

        await NavigationService.NavigateAsync<BookingDetailsPageViewModel>(navParams);
    }

    private async Task RebookBookingAsync(BookingItemModel booking)
    {
        // Community meeting room bookings are not rebooked from the item. The coordinator's
        // CanNavigate check runs under the loader, and only a true result opens the CMR flow with
        // this page's centre and eligibility.
        if (booking.IsCommunityMeetingRoom)
        {
            ShowLoader(showActivityIndicator: false);

            bool cmrEligibilityResult = await _makeBookingCoordinator.CanNavigate();

            HideLoader(showActivityIndicator: false);

            if (cmrEligibilityResult)
            {
                await BookCmrAsync();
            }

            return;
        }

        // Other bookings pass the item, the booking's own centre rather than this page's, and a
        // rebooking flag.
        var navParams = new NavigationParameters
        {
            { Constants.BookingItemKey, booking },
            { Constants.CentreKey, booking.Centre },
            { Constants.reBooking, true }
        };

        ShowLoader(showActivityIndicator: false);

        await _makeBookingCoordinator.NavigateToMakeBooking(navParams);

        HideLoader(showActivityIndicator: false);
    }

    private async Task OpenProductsAndServicesAsync()
    {
        // _countryCode is set in OnNavigatedToAsync only after a centre loads.
        var navParams = new NavigationParameters(new Dictionary<string, object>
        {
            { Constants.DefaultCountryIsoCode, _countryCode! }
        });

        // This navigation, like invoices, payment methods and network devices, is marshalled to
        // the main thread; the others run on the calling thread.
        await DeviceExtensions.InvokeOnMainThreadAsync(async () =>
            await NavigationService.NavigateAsync<ProductsAndServicesPageViewModel>(navParams));
    }

    private async Task OpenBookingsAsync()
    {
        var navParams = new NavigationParameters
        {
            { Constants.CentreKey, Centre }
        };

        await NavigationService.NavigateAsync<ManageBookingsPageViewModel>(navParams);
    }

    private async Task OpenInvoicesAndTransactionsAsync()
    {
        var navParams = new NavigationParameters
        {
            { Constants.CentreKey, Centre }
        };

        await DeviceExtensions.InvokeOnMainThreadAsync(async () =>
            await NavigationService.NavigateAsync<InvoicesAndTransactionsDetailsPageViewModel>(navParams));
    }

    private async Task OpenInvoicePreferencesAsync()
    {
        // Only the number is passed, so the preferences page fetches its own data.
        var navParams = new NavigationParameters
        {
            { Constants.CentreNumber, Centre!.CentreNumber }
        };

        await NavigationService.NavigateAsync<ViewInvoicePreferencesViewModel>(navParams);
    }

    private async Task OpenDefaultPaymentMethodsAsync()
    {
        await DeviceExtensions.InvokeOnMainThreadAsync(async () =>
            await NavigationService.NavigateAsync<ManagePaymentMethodsPageViewModel>());
    }

    private async Task ManageNetworkDevicesAsync()
    {
        await DeviceExtensions.InvokeOnMainThreadAsync(async () =>
            await NavigationService.NavigateAsync<NetworkDevicesPageViewModel>());
    }

    private async Task OpenTeamMemberDetailAsync(TeamMemberModel member)
    {
        var navParams = new NavigationParameters
        {
            { Constants.TeamMemberKey, member }
        };

        await NavigationService.NavigateAsync<TeamMemberDetailViewModel>(navParams, false);
    }

    private async Task ManageTeamAsync()
    {
        var navParams = new NavigationParameters
        {
            { Constants.CentreNumber, Centre!.CentreNumber },
            { Constants.IsManageCentreKey, true }
        };

        await NavigationService.NavigateAsync<TeamMembersPageViewModel>(navParams);
    }

    private async Task ManageKeyContactsAsync()
    {
        var navParams = new NavigationParameters
        {
            { Constants.CentreKey, Centre! }
        };

        await NavigationService.NavigateAsync<CentreKeyContactsPageViewModel>(navParams);
    }

    private async Task ChangeFavoriteStatusAsync()
    {
        // Without the edit permission the command returns silently, with no loader and no message.
        if (!UserContext.HasPermissions(Permission.EditFavouriteCenters))
        {
            return;
        }

        ShowLoader(showActivityIndicator: true);

        Dictionary<ResponseStatus, string>? conflictMessages = null;
        // The conflict message is attached only when adding. A Conflict status while adding then
        // shows the already-in-favourites text.
        if (!IsFavourite)
        {
            conflictMessages = new Dictionary<ResponseStatus, string> { { ResponseStatus.Conflict, Translator[StringConstants.Centre_IsAlreadyInFavourites] } };
        }

        // GetThisCentreFromFavourites chooses remove or add from the current IsFavourite, so the
        // flag must not change until this call returns.
        ResponseData response = await ProcessRequest(GetThisCentreFromFavourites, conflictMessages);

        if (response.IsSuccessful)
        {
            // The state flips only on success. A failed call leaves IsFavourite and
            // _hasChangedFavorite untouched.
            IsFavourite = !IsFavourite;
            _hasChangedFavorite = true;

            AnalyticsService.FavouriteTelemetry(IsFavourite ? AnalyticsEvents.FavoriteCentreAdd : AnalyticsEvents.FavoriteCentreRemove, Centre!.Name);
        }

        HideLoader();
    }

    #endregion

    #region Helpers

    private void AddCmrCtaItem()
    {
        // A throwaway builder creates just the community meeting room tile so that it can be taken
        // out and inserted on its own.
        CtaItemBuilder ctaItemBuilder = new CtaItemBuilder(Translator).AddCMRItem(CtaBookCmrCommand);

        // The id check keeps repeated navigations from adding the tile twice. The tile goes to
        // index 0, ahead of all the others.
        if (CtaItems.All(item => item.Id != Constants.CmrCtaItemId))
        {
            CtaItems.Insert(0, ctaItemBuilder.GetFirstItemFromCollection());
        }
    }

    #endregion

    #region Centre Details

    private void RemoveTeamMemberFromCollection(TeamMemberModel member)
    {
        // A member that is not in TeamMembers, or a list never loaded, leaves nothing to remove. The
        // lookup runs on the calling thread, and the removal is queued to the main thread.
        TeamMemberModel? deletedMember = TeamMembers?.FirstOrDefault(tm => tm.Id == member.Id);
        if (deletedMember == null)
        {
            return;
        }

        DeviceExtensions.InvokeOnMainThreadAndForget(() =>
        {
            TeamMembers!.Remove(deletedMember);
            // Removing a member raises only a collection change. Raising TeamMembers when the list
            // becomes empty makes bindings that read the whole property re-evaluate.
            if (TeamMembers.Count == 0)
            {
                OnPropertyChanged(nameof(TeamMembers));
            }
        });
    }

    private void ShowCmrCtaItem()
    {
        // CtaItems is a bound ObservableCollection, so the insert is queued to the main thread
        // without waiting.
        DeviceExtensions.InvokeOnMainThreadAndForget(AddCmrCtaItem);
    }

    #endregion

    #region API

    private Task<ResponseData> GetThisCentreFromFavourites()
    {
        // A centre that is currently a favourite is removed, and any other centre is added.
        return IsFavourite ? _favouriteCentresRemoteService.RemoveCentreFromFavourites(Centre.CentreNumber) :
                   _favouriteCentresRemoteService.AddCentreToFavourites(Centre.CentreNumber);
    }

    private async Task LoadFavouriteCentres(CancellationToken cancellationToken = default)
    {
        // Without either permission the lookup is skipped and IsFavourite keeps its previous
        // value.
        if (UserContext.HasAnyPermission(Permission.ViewFavouriteCenters, Permission.EditFavouriteCenters))
        {
            ResponseData<IEnumerable<int>>? response = await _favouriteCentresRemoteService.GetFavouriteCentreIds(cancellationToken);

            // A failed response or missing data counts as not a favourite.
            IsFavourite = response is { IsSuccessful: true, Data: { } } && response.Data.Any(centreId => centreId == Centre.CentreNumber);
        }
    }

    #endregion

    #region Constructors, Properties, and Fields

    public ManageCentrePageViewModel(
        IBaseService baseService,
        ICentreRemoteService centreRemoteService,
        IBookingRemoteService bookingRemoteService,
        IContactRemoteService contactRemoteService,
        IReservationRemoteService reservationRemoteService,
        IMakeBookingCoordinator makeBookingCoordinator,
        IDisplayService displayService,
        IFavouriteCentresRemoteService favouriteCentresRemoteService) : base(baseService)
    {
        _centreRemoteService = centreRemoteService;
        _bookingRemoteService = bookingRemoteService;
        _contactRemoteService = contactRemoteService;
        _reservationRemoteService = reservationRemoteService;
        _makeBookingCoordinator = makeBookingCoordinator;
        _favouriteCentresRemoteService = favouriteCentresRemoteService;
        // The display width is read once here and later sent with every images request.
        screenWidth = Convert.ToInt32(displayService.GetDisplayInfo().Width);
        // This default title is replaced only when GetCentreAsync fetches the centre.
        Title = Translator[StringConstants.ManageCentre_Title].ToUpper();
        HasBottomNavigationBar = true;

        OpenCentreDetailsCommand = new CustomAsyncCommand(OpenCentreDetailsAsync);
        CtaBookMeetingRoomCommand = new CustomAsyncCommand<DateTime?>(BookMeetingRoomAsync);
        CtaBookCmrCommand = new CustomAsyncCommand(BookCmrAsync);
        CtaBookOfficeCommand = new CustomAsyncCommand(BookOfficeAsync);
        CtaBookCoWorkingDeskCommand = new CustomAsyncCommand(BookCoWorkingDeskAsync);
        CtaBookTrainingRoomCommand = new CustomAsyncCommand(BookTrainingRoomAsync);
        CtaSubmitEnquiryCommand = new CustomAsyncCommand(SubmitEnquiryAsync);
        CtaContactCentreCommand = new CustomAsyncCommand(ContactCentreAsync);
        CtaReportIssueCommand = new CustomAsyncCommand(ReportIssueAsync);
        OpenProductsAndServicesCommand = new CustomAsyncCommand(OpenProductsAndServicesAsync);
        OpenBookingsCommand = new CustomAsyncCommand(OpenBookingsAsync);
        OpenInvoicesAndTransactionsCommand = new CustomAsyncCommand(OpenInvoicesAndTransactionsAsync);
        OpenInvoicePreferencesCommand = new CustomAsyncCommand(OpenInvoicePreferencesAsync);
        OpenDefaultPaymentMethodsCommand = new CustomAsyncCommand(OpenDefaultPaymentMethodsAsync);
        ManageNetworkDevicesCommand = new CustomAsyncCommand(ManageNetworkDevicesAsync);
        ManageRecentBookingCommand = new CustomAsyncCommand(ManageRecentBookingAsync);
        ViewAllUpcomingBookingsCommand = new CustomAsyncCommand(ViewAllUpcomingBookingsAsync);
        SelectUpcomingBookingCommand = new CustomAsyncCommand<BookingItemModel>(SelectUpcomingBookingAsync);
        SelectRecentBookingCommand = new CustomAsyncCommand<BookingItemModel>(SelectRecentBookingAsync);
        RebookBookingCommand = new CustomAsyncCommand<BookingItemModel>(RebookBookingAsync);
        OpenTeamMemberDetailCommand = new CustomAsyncCommand<TeamMemberModel>(OpenTeamMemberDetailAsync);
        // The two team commands are the only ones built with ignoreMultipleAsyncCommandsExecution
        // set.
        ManageTeamCommand = new CustomAsyncCommand(ManageTeamAsync, ignoreMultipleAsyncCommandsExecution: true);
        ManageKeyContactsCommand = new CustomAsyncCommand(ManageKeyContactsAsync, ignoreMultipleAsyncCommandsExecution: true);
        ChangeFavoriteStatusCommand = new CustomAsyncCommand(ChangeFavoriteStatusAsync);
    }

    /// <summary>
    /// Both are false while busy, so an empty list shows no empty-state until loading ends.
    /// OnIsBusyChanged and the list setters refresh them.
    /// </summary>
    public bool HasNoUpcomingBooking => (UpcomingBookings is null || !UpcomingBookings.Any()) && !IsBusy;
    public bool HasNoRecentBooking => (RecentBookings is null || !RecentBookings.Any()) && !IsBusy;

    public Centre Centre
    {
        get => _centre;
        // The setter is private: Centre is set only from the navigation parameters or from
        // GetCentreAsync.
        private set => SetProperty(ref _centre, value);
    }

    public ObservableCollection<CtaItemModel> CtaItems
    {
        get => _cTaItems!;
        set => SetProperty(ref _cTaItems, value);
    }

    public ObservableCollection<TeamMemberModel> TeamMembers
    {
        get => _teamMembers!;
        set => SetProperty(ref _teamMembers, value);
    }

    /// <summary>
    /// These getters store nothing; the setters of the booking lists raise their change
    /// notifications.
    /// </summary>
    public bool HasUpcomingBookings => UpcomingBookings is not null && UpcomingBookings.Any();

    public bool HasRecentBookings => RecentBookings is not null && RecentBookings.Any();

    public IEnumerable<BookingItemModel> UpcomingBookings
    {
        get => _upcomingBookings!;
        set
        {
            // Raising the two derived flags keeps them in step with the list.
            SetProperty(ref _upcomingBookings, value);

            OnPropertyChanged(nameof(HasUpcomingBookings));
            OnPropertyChanged(nameof(HasNoUpcomingBooking));
        }
    }

    public bool ShowViewAllUpcomingBookings
    {
        get => _showViewAllUpcomingBookings;
        set => SetProperty(ref _showViewAllUpcomingBookings, value);
    }

    public IEnumerable<BookingItemModel> RecentBookings
    {
        get => _recentBookings!;
        set
        {
            SetProperty(ref _recentBookings, value);

            OnPropertyChanged(nameof(HasRecentBookings));
            OnPropertyChanged(nameof(HasNoRecentBooking));
        }
    }

    public bool ShowRecentManage
    {
        get => _showRecentManage;
        set => SetProperty(ref _showRecentManage, value);
    }

    public bool ShowViewAllMembersButton
    {
        get => _showViewAllMembersButton;
        set => SetProperty(ref _showViewAllMembersButton, value);
    }

    public bool IsHomeCentre
    {
        get => _isHomeCentre;
        set
        {
            // RecentBookingsTitle depends on this flag, so it is raised alongside it.
            SetProperty(ref _isHomeCentre, value);
            OnPropertyChanged(nameof(RecentBookingsTitle));
        }
    }

    public bool CanAccessManageThisCentre
    {
        get => _canAccessManageThisCentre;
        set => SetProperty(ref _canAccessManageThisCentre, value);
    }

    public bool CanManageTeamAndKeyContacts
    {
        get => _canManageTeamAndKeyContacts;
        set => SetProperty(ref _canManageTeamAndKeyContacts, value);
    }

    public bool IsCentreClosed
    {
        get => _isClosed;
        set => SetProperty(ref _isClosed, value);
    }

    public string? PrimaryImage
    {
        get => _primaryImage;
        set => SetProperty(ref _primaryImage, value);
    }

    public CmrEligibility? CmrEligibility
    {
        get => _cmrEligibility;
        set => SetProperty(ref _cmrEligibility, value);
    }

    /// <summary>
    /// The home-centre variant of the title is used only when this centre matches the user's home
    /// location.
    /// </summary>
    public string RecentBookingsTitle => IsHomeCentre ? Translator[StringConstants.ManageCentre_RecentBookingsHomeCentreTitle] : Translator[StringConstants.ManageCentre_RecentBookingsTitle];

    public bool IsFavourite
    {
        get => _isFavourite;
        set => SetProperty(ref _isFavourite, value);
    }

    /// <summary>
    /// 3 items are displayed per booking section. ShortStayPageSize is 3 + 1 = 4, so a fourth
    /// result marks that more exist.
    /// </summary>
    private const int OriginalPageSize = 3;
    private const int ShortStayPageSize = OriginalPageSize + 1;

    private readonly ICentreRemoteService _centreRemoteService;
    private readonly IBookingRemoteService _bookingRemoteService;
    private readonly IContactRemoteService _contactRemoteService;
    private readonly IReservationRemoteService _reservationRemoteService;
    private readonly IMakeBookingCoordinator _makeBookingCoordinator;
    private readonly IFavouriteCentresRemoteService _favouriteCentresRemoteService;

    /// <summary>
    /// Set from the navigation parameters. If neither key is present it stays 0, and every request
    /// is made for centre 0.
    /// </summary>
    private int _centreNumber;

    private readonly int screenWidth;

    /// <summary>
    /// Starts null despite its type. The code checks Centre == null until a centre is passed in or
    /// fetched.
    /// </summary>
    private Centre _centre = null!;
    private string? _primaryImage;
    private ObservableCollection<CtaItemModel>? _cTaItems;
    private ObservableCollection<TeamMemberModel>? _teamMembers;
    private IEnumerable<BookingItemModel>? _upcomingBookings;
    private IEnumerable<BookingItemModel>? _recentBookings;

    private bool _showViewAllUpcomingBookings;
    private bool _showRecentManage;
    private bool _showViewAllMembersButton;
    private bool _isHomeCentre;
    private bool _isClosed;
    private bool _canAccessManageThisCentre;
    private bool _canManageTeamAndKeyContacts;
    private CmrEligibility? _cmrEligibility;
    private string? _countryCode;
    private bool _isFavourite;
    /// <summary>
    /// Only a successful toggle sets this, and nothing in this class clears it.
    /// </summary>
    private bool _hasChangedFavorite = false;

    #endregion
}
