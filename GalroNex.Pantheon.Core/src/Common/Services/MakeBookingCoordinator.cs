/*
 * Decides whether and where the app may go when a user starts a room booking, a virtual office
 * purchase or an event space (community meeting room) booking, and then performs that navigation.
 * Most public entry points follow one pattern: show the loader through the ShowLoader callback,
 * run CanNavigate or CanNavigateToVo, query the centre or reservation remote services for
 * availability, and then open a page or a confirmation popup based on the result. CanNavigate and
 * CanNavigateToVo let guests through and apply account checks only to authenticated users. Two of
 * the flows also disable the tab pages through TabPageStateHelper while navigating and enable them
 * again afterwards. The review-page flow places a temporary reservation hold for guests before
 * handing off to the auth coordinator.
 */
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Core.Common.Extensions;
using GalroNex.Pantheon.Core.Common.Helpers;
using GalroNex.Pantheon.Core.Common.ViewModels.Popups;
using GalroNex.Pantheon.Core.Extensions.Extensions;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.ViewModels.Search;
using GalroNex.Pantheon.Core.ViewModels.Search.Availability;
using GalroNex.Pantheon.Core.ViewModels.Search.Booking;
using GalroNex.Pantheon.Core.ViewModels.Search.CentreDetails;
using GalroNex.Pantheon.Core.ViewModels.Search.VirtualOffice;
using GalroNex.Pantheon.Diagnostics.Abstractions;
using GalroNex.Pantheon.Models.Models.Booking;
using GalroNex.Pantheon.Models.Models.Centres;
using GalroNex.Pantheon.Models.Models.Common;
using GalroNex.Pantheon.Models.Models.Common.Extensions;
using GalroNex.Pantheon.Models.Models.Home;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Essentials.Interfaces;
using Abstractions = GalroNex.Pantheon.Core.Common.Abstractions;
using CoreAbstractions = GalroNex.Pantheon.Core.Abstractions.Base;
using GalroNex.Pantheon.Core.ViewModels;

namespace GalroNex.Pantheon.Core.Common.Services
{
    /// <summary>
    /// Holds no per-flow state. Each call reads only the services resolved in the constructor and
    /// the ShowLoader callback, so one instance can serve several pages.
    /// </summary>
    public class MakeBookingCoordinator : Abstractions.IMakeBookingCoordinator
    {
        private readonly INavigationService navigationService;
        private readonly Abstractions.IAuthCoordinator authCoordinator;
        private readonly ITemporaryReservationRemoteService temporaryReservationRemoteService;
        private readonly Abstractions.IAuthService authService;
        private readonly IPopupService popupService;
        private readonly ICentreRemoteService centreRemoteService;
        private readonly IReservationRemoteService reservationRemoteService;
        private readonly IPageTracker pageTracker;
        private readonly Abstractions.IAccountCoordinator accountCoordinator;
        private readonly IUiConfigurationRemoteService uiConfigurationRemoteService;
        private readonly ILauncher launcher;
        private const string eventSpaceNotAvailable = "event space is not available";
        private readonly IAnalyticsService analyticsService;
        /// <summary>
        /// Compared against the upper-cased three-letter country code in
        /// CheckIfEvenetSpaceAvailableAndNavigate to choose between the popup path and the external
        /// link path.
        /// </summary>
        private const string Chn = "CHN";

        /// <summary>
        /// Resolves every dependency from the wrapper once, at construction. Translator is exposed
        /// as a property so that popup texts built here and by callers use the same translator.
        /// </summary>
        public MakeBookingCoordinator(CoreAbstractions.IDependencyWrapper<Abstractions.IMakeBookingCoordinator> dependencyWrapper)
        {
            Translator = dependencyWrapper.Get<CoreAbstractions.ITranslator>();

            authCoordinator = dependencyWrapper.Get<Abstractions.IAuthCoordinator>();
            navigationService = dependencyWrapper.Get<INavigationService>();
            popupService = dependencyWrapper.Get<IPopupService>();
            authService = dependencyWrapper.Get<Abstractions.IAuthService>();
            temporaryReservationRemoteService = dependencyWrapper.Get<ITemporaryReservationRemoteService>();
            centreRemoteService = dependencyWrapper.Get<ICentreRemoteService>();
            reservationRemoteService = dependencyWrapper.Get<IReservationRemoteService>();
            pageTracker = dependencyWrapper.Get<IPageTracker>();
            accountCoordinator = dependencyWrapper.Get<Abstractions.IAccountCoordinator>();
            uiConfigurationRemoteService = dependencyWrapper.Get<IUiConfigurationRemoteService>();
            launcher = dependencyWrapper.Get<ILauncher>();
            analyticsService = dependencyWrapper.Get<IAnalyticsService>();
        }

        public CoreAbstractions.ITranslator Translator { get; }

        /// <summary>
        /// Set by the hosting page. It may be left null, because SetLoaderVisible invokes it
        /// conditionally. Within one flow it can receive false more than once, for example in
        /// NavigateToCmrAmendBooking and NavigateToCmrBooking.
        /// </summary>
        public Action<bool> ShowLoader { get; set; }

        /// <summary>
        /// Opens the make-booking page unless CanNavigate blocks the user. If it is blocked, the
        /// loader is hidden and nothing else happens.
        /// </summary>
        public async Task NavigateToMakeBooking(NavigationParameters navigationParameters)
        {
            SetLoaderVisible(true);

            var canNavigate = await CanNavigate();
            if (!canNavigate)
            {
                SetLoaderVisible(false);
                return;
            }

            // The tabs stay disabled only for as long as the navigation is awaited, so the user
            // cannot switch tabs while the page is being pushed.
            TabPageStateHelper.SetIsEnabled(pageTracker, false);
            await navigationService.NavigateAsync<MakeBookingPageViewModel>(navigationParameters);
            TabPageStateHelper.SetIsEnabled(pageTracker, true);

            SetLoaderVisible(false);
        }

        /// <summary>
        /// Checks whether a virtual office may be added, optionally for the centre found in the
        /// parameters, and then opens either the generic add page or the plan selection page for
        /// that centre.
        /// </summary>
        public async Task NavigateToAddVirtualOffice(
            NavigationParameters navigationParameters,
            bool canAddVirtualOffice)
        {
            SetLoaderVisible(true);
            // If the Centre key is missing or holds another type, centre stays null.
            // CanNavigateToVo then skips its availability check.
            navigationParameters.TryGetValue(NavigationParametersKeys.Centre, out Centre centre);
            var canNavigate = await CanNavigateToVo(canAddVirtualOffice, centre);

            if (!canNavigate)
            {
                SetLoaderVisible(false);
                return;
            }

            TabPageStateHelper.SetIsEnabled(pageTracker, false);

            // Without a centre, the caller's parameters are forwarded as they are. With a centre,
            // they are replaced by a new set holding only the centre, so any other incoming keys
            // are not passed to the plan page.
            if (centre is null)
            {
                await authCoordinator.NavigateAuthenticated<AddVirtualOfficePageViewModel>(navigationParameters);
            }
            else
            {
                navigationParameters = new NavigationParameters { { NavigationParametersKeys.Centre, centre } };
                await authCoordinator.NavigateAuthenticated<SelectVirtualOfficePlanPageViewModel>(navigationParameters);
            }

            TabPageStateHelper.SetIsEnabled(pageTracker, true);
            SetLoaderVisible(false);
        }

        /// <summary>
        /// Shown when the user is not allowed to add a virtual office, for example from
        /// CanNavigateToVo when canAddVirtualOffice is false.
        /// </summary>
        public async Task ShowNonAdminPopup()
        {
            await popupService.ShowPopup<PurchaseVirtualOfficePopupPageViewModel>(new NavigationParameters());
        }

        /// <summary>
        /// Routes an availability request to the next step. A fixed inventory goes straight to
        /// review. Otherwise the room type derived from the request chooses between workspace
        /// selection, review, and the virtual office pages.
        /// </summary>
        public async Task NavigateToAvailabilityPage(
            Centre centre,
            CentreAvailabilityRequest availabilityRequest,
            System.Collections.Generic.List<Helpers.ContactLanguage> contacts,
            BookingItemModel booking)
        {
            SetLoaderVisible(true);

            var canNavigate = await CanNavigate();
            if (!canNavigate)
            {
                SetLoaderVisible(false);
                return;
            }

            // A request that already names an inventory skips room-type routing, because the exact
            // space is known and can be reviewed directly.
            if (availabilityRequest.InventoryId.HasValue)
            {
                await NavigateToReviewPage(centre, availabilityRequest, contacts, booking);
                SetLoaderVisible(false);
                return;
            }

            // The room type is derived from the product type id and the room configuration id,
            // with 0 used when no configuration is set. Types not listed in the switch, such as
            // Undefined, match no case, so the method only hides the loader.
            var roomType = RoomTypeExtensions.ToRoomTypeFromId(Models.Models.Common.RoomType.Undefined, (int)availabilityRequest.ProductTypeId, availabilityRequest.RoomConfigurationId.GetValueOrDefault());

            switch (roomType)
            {
                case Models.Models.Common.RoomType.MeetingRoom:
                case Models.Models.Common.RoomType.TrainingRoom:
                case Models.Models.Common.RoomType.CoWorkingDesk:
                case Models.Models.Common.RoomType.Office:
                case Models.Models.Common.RoomType.CommunityMeetingRoomUKAndRestOfWorld:
                case Models.Models.Common.RoomType.CommunityMeetingRoomCHN:
                    await NavigateToBookCommunityMeetingRoom(centre, availabilityRequest, contacts, booking);
                    SetLoaderVisible(false);
                    break;
                case Models.Models.Common.RoomType.ManagedOffice:
                case Models.Models.Common.RoomType.PrivateOffice:
                    await NavigateToReviewPage(centre, availabilityRequest, contacts, booking);
                    SetLoaderVisible(false);
                    break;
                // Virtual offices are checked against the centre's real availability. When a
                // centre is given and its availability is provisional or cannot be fetched, the
                // user is sent to the "not available" page with the centre's country code. The
                // loader is hidden after the switch on these paths.
                case Models.Models.Common.RoomType.VirtualOffice:
                    // This starts true only when a centre is supplied. With no centre, the
                    // availability check is skipped and the plan page opens with a null Centre
                    // parameter.
                    var isCentreUnavailable = centre is not null;
                    if (isCentreUnavailable)
                    {
                        isCentreUnavailable = !await CheckIsCentreAvailableForVOPurchase(centre);
                    }
                    if (isCentreUnavailable)
                    {
                        var navigationParameters = new NavigationParameters
                        {
                            { NavigationParametersKeys.Centre, centre },
                            { NavigationParametersKeys.CountryISOCode, centre.Address.CountryIsoCode },
                            { NavigationParametersKeys.ProductType, ProductType.VirtualOffice }
                        };

                        await navigationService.NavigateAsync<AddVirtualOfficeNotAvailablePageViewModel>(navigationParameters);
                        break;
                    }
                    var vontavailabilityNavigationParameters = new NavigationParameters
                    {
                        { NavigationParametersKeys.Centre, centre }
                    };

                    await navigationService.NavigateAsync<SelectVirtualOfficePlanPageViewModel>(vontavailabilityNavigationParameters);
                    break;
            }

            SetLoaderVisible(false);
        }

        /// <summary>
        /// Returns the first workspace reported for the centre. The result is null when the call
        /// fails, when the data is null, or when the list is empty. NavigateToReviewPage then
        /// builds the reservation with no workspace and no price token.
        /// </summary>
        private async Task<WorkspaceAvailability> GetWorkspaceAvailability(int centreNumber, CentreAvailabilityRequest availabilityRequest)
        {
            WorkspaceAvailability workspaceAvailability = null;
            var response = await centreRemoteService.CheckWorkspaceAvailability(centreNumber, availabilityRequest);

            if (response.IsSuccessful && response.Data is not null)
            {
                workspaceAvailability = response.Data.FirstOrDefault();
            }

            return workspaceAvailability;
        }

        /// <summary>
        /// Guests are always allowed through. An authenticated user is allowed only when
        /// CheckIsAccountSuspendedOrBlocked returns false.
        /// </summary>
        public async Task<bool> CanNavigate()
        {
            return authService.IsAuthenticated
                ? !await accountCoordinator.CheckIsAccountSuspendedOrBlocked(true)
                : true;
        }

        /// <summary>
        /// The checks run in a fixed order, and the first one that decides returns. A guest gets
        /// true. A suspended or blocked account gets false. A non-admin sees the popup and gets
        /// false. If a centre is given and is not available, the user is navigated to the
        /// not-available page and gets false. In every other case the result is true. A false
        /// result may therefore mean the user has already been moved to another page.
        /// </summary>
        public async Task<bool> CanNavigateToVo(bool canAddVirtualOffice, Centre centre = null)
        {
            if (!authService.IsAuthenticated)
            {
                return true;
            }

            var isAccountSuspendedOrBlocked = await accountCoordinator.CheckIsAccountSuspendedOrBlocked(true);

            if (isAccountSuspendedOrBlocked)
            {
                return false;
            }

            if (!canAddVirtualOffice)
            {
                await ShowNonAdminPopup();
                return false;
            }

            // When no centre is given, the availability check is skipped and the method returns
            // true.
            var isCentreUnavailable = centre is not null;

            if (isCentreUnavailable)
            {
                isCentreUnavailable = !await CheckIsCentreAvailableForVOPurchase(centre);
            }

            if (isCentreUnavailable)
            {
                var navigationParameters = new NavigationParameters
                {
                    { NavigationParametersKeys.Centre, centre },
                    { NavigationParametersKeys.CountryISOCode, centre.Address.CountryIsoCode },
                    { NavigationParametersKeys.ProductType, ProductType.VirtualOffice }
                };

                await navigationService.NavigateAsync<AddVirtualOfficeNotAvailablePageViewModel>(navigationParameters);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Asks about virtual office availability at the current UTC instant, with From equal to
        /// To, using the centre's coordinates. The centre counts as available only when the call
        /// succeeds, returns data, and that data is not provisional. For example, a successful
        /// response with IsProvisional true yields false, and a failed call also yields false.
        /// </summary>
        public async Task<bool> CheckIsCentreAvailableForVOPurchase(Centre centre)
        {
            var availabilityRequest = new CentreAvailabilityRequest
            {
                From = DateTime.UtcNow,
                To = DateTime.UtcNow,
                ProductTypeId = ProductType.VirtualOffice,
                Location = new SearchLocation(centre.Latitude, centre.Longitude)
            };
            var response = await centreRemoteService.GetAvailabilityForCentre(centre.CentreNumber, availabilityRequest);
            return response.IsSuccessful && response.Data is not null
                ? !response.Data.IsProvisional
                : false;
        }

        /// <summary>
        /// Reopens the community meeting room booking page to amend an existing booking, provided
        /// the centre still has open slots today. Otherwise it shows the event-space-not-available
        /// popup.
        /// </summary>
        public async Task NavigateToCmrAmendBooking(BookingModel bookingModel)
        {
            SetLoaderVisible(true);

            var canNavigate = await CanNavigate();

            if (!canNavigate)
            {
                SetLoaderVisible(false);
                return;
            }

            // The window is the centre's current local calendar day, based on its UtcOffset. If it
            // is 14:30 locally, From is 00:00 of that day and To is 00:00 of the next day.
            var response = await reservationRemoteService.GetCMRInventoriesAvailabilityBreakdown(
                bookingModel.Centre.CentreNumber,
                new Models.Models.Booking.InventoryAvailability
                {
                    From = DateTime.UtcNow.ConvertToLocalDateTimeWithOffset(bookingModel.Centre.UtcOffset).Date,
                    To = DateTime.UtcNow.ConvertToLocalDateTimeWithOffset(bookingModel.Centre.UtcOffset).Date.AddDays(1),
                    InventoryTypeId = 3000
                });

            // If the call fails, the result is null and the popup path is taken. If it succeeds
            // with an empty list, FirstOrDefault also gives null.
            var availableInventories = response.IsSuccessful ? response.Data.FirstOrDefault() : null;

            // These parameters keep a reference to availableInventories. The IsAvailable flags set
            // later by GetOpenAvailabilities therefore still reach the booking page, even though
            // the parameters are built first.
            var navigationParameters = new NavigationParameters
            {
                { NavigationParametersKeys.CentreNumber, bookingModel.Centre.CentreNumber },
                { NavigationParametersKeys.Centre, bookingModel.Centre },
                { NavigationParametersKeys.SearchLocation, new SearchLocation(bookingModel.Centre.Name) },
                { NavigationParametersKeys.AnyAvailableInventory, availableInventories },
                { NavigationParametersKeys.AmendBooking, bookingModel }
            };

            // Only one open slot is needed here. Unlike
            // NavigateToEventSpaceAvailabilityOrEventSpacePage, it does not have to be available,
            // because slots inside the booking being amended are marked available by
            // GetOpenAvailabilities.
            if (availableInventories is not null && GetOpenAvailabilities(availableInventories, bookingModel).Any())
            {
                await navigationService.NavigateAsyncWithLoggedParameters<BookCommunityMeetingRoomPageViewModel>(navigationParameters);
                SetLoaderVisible(false);
            }
            else
            {
                SetLoaderVisible(false);
                await ShowEventSpaceNotAvailablePopup(bookingModel.Centre);
            }

            SetLoaderVisible(false);
        }

        /// <summary>
        /// Keeps only the open slots. When a booking is given, it also sets IsAvailable on every
        /// open slot that lies entirely within the booking's start and end, so the user's own
        /// booked time stays selectable while amending. For a booking from 10:00 to 12:00, open
        /// slots 10:00 to 11:00 and 11:00 to 12:00 are marked, and a 12:00 to 13:00 slot is left
        /// unchanged. The change is made in place on the slot objects that availableInventories
        /// also holds.
        /// </summary>
        private static IEnumerable<AvailabilityInfo> GetOpenAvailabilities(AvailableInventoryInfo availableInventories, BookingModel bookingModel)
        {
            var openAvailabilities = availableInventories.Availabilities.Where(x => x.IsOpen).ToList();

            if (bookingModel is not null)
            {
                var bookedAvailabilities = openAvailabilities.Where(x => x.From >= bookingModel.StartDate && x.To <= bookingModel.EndDate);

                foreach (var availability in bookedAvailabilities)
                {
                    availability.IsAvailable = true;
                }
            }

            return openAvailabilities;
        }

        /// <summary>
        /// Returns the first inventory from a successful response. Otherwise it returns the
        /// fallback passed in, which NavigateToCmrBooking passes as null.
        /// </summary>
        private static AvailableInventoryInfo GetAvailableInventoryInfoForCmrRoom(ResponseData<IEnumerable<AvailableInventoryInfo>> response, AvailableInventoryInfo availableInventories)
        {
            if (response.IsSuccessful)
            {
                availableInventories = response.Data.FirstOrDefault();
            }

            return availableInventories;
        }

        /// <summary>
        /// Handles the three eligibility outcomes in order: an existing booking id, no permission
        /// to book a community meeting room, and otherwise a live availability lookup for today
        /// that leads to the booking page or the not-available popup.
        /// </summary>
        public async Task NavigateToCmrBooking(CmrEligibility cmrEligibility, Centre centre)
        {
            SetLoaderVisible(true);

            var canNavigate = await CanNavigate();
            AvailableInventoryInfo availableInventories = null;

            if (!canNavigate)
            {
                SetLoaderVisible(false);
                return;
            }

            // An existing booking id takes priority over CanBookCommunityMeetingRoom. The user
            // gets a confirmation popup instead of a new booking page, and confirming it sends
            // them to the meeting room make-booking page.
            if (cmrEligibility.BookingId.IsValid())
            {
                SetLoaderVisible(false);
                var navigationParameters = new NavigationParameters
                {
                    { NavigationParametersKeys.Heading, Translator[StringResources.Availability_MakeABooking_Text] }
                };

                // The message and the upper-cased close button text are added only for
                // web-bookable centres. Otherwise the popup carries just the heading.
                if (centre.CentreOptions is not null && centre.CentreOptions.WebBookable)
                {
                    navigationParameters.Add(NavigationParametersKeys.Message, Translator[StringResources.EventSpaceNotAvailable_Text]);
                    navigationParameters.Add(ConfirmationPopupPageViewModel.ConfirmButtonTextParameterKey, Translator.Translate(StringResources.Global_Close_Button, letterCase: CoreAbstractions.LetterCase.Upper));
                }

                var onRemoveResult = await popupService.ShowPopupWithResult<ConfirmationPopupPageViewModel, bool>(navigationParameters);

                if (onRemoveResult)
                {
                    await ChangeProductTypeToMeetingRoom(centre);
                }
            }
            else if (!cmrEligibility.CanBookCommunityMeetingRoom)
            {
                SetLoaderVisible(false);
                await ShowEventSpaceNotAvailablePopup(centre);
            }
            else
            {
                // This uses the same local-day window and inventory type as the amend flow, so
                // both flows query the same slots for a centre.
                var response = await reservationRemoteService.GetCMRInventoriesAvailabilityBreakdown(
                        centre.CentreNumber,
                        new Models.Models.Booking.InventoryAvailability
                        {
                            From = DateTime.UtcNow.ConvertToLocalDateTimeWithOffset(centre.UtcOffset).Date,
                            To = DateTime.UtcNow.ConvertToLocalDateTimeWithOffset(centre.UtcOffset).Date.AddDays(1),
                            InventoryTypeId = 3000
                        });

                availableInventories = GetAvailableInventoryInfoForCmrRoom(response, availableInventories);
                await NavigateToEventSpaceAvailabilityOrEventSpacePage(centre, availableInventories);
            }

            SetLoaderVisible(false);
        }

        /// <summary>
        /// Shows the not-available confirmation, with the local-date message for web-bookable
        /// centres. If the popup returns true, the user is sent on to book a meeting room at the
        /// same centre.
        /// </summary>
        private async Task ShowEventSpaceNotAvailablePopup(Centre centre)
        {
            var navigationParameters = new NavigationParameters
            {
                { NavigationParametersKeys.Heading, Translator[StringResources.Availability_MakeABooking_Text] },
            };

            if (centre.CentreOptions is not null && centre.CentreOptions.WebBookable)
            {
                navigationParameters.Add(NavigationParametersKeys.Message, Translator[StringResources.LocalDateEventSpaceNotAvailable_Text]);
                navigationParameters.Add(ConfirmationPopupPageViewModel.ConfirmButtonTextParameterKey, Translator.Translate(StringResources.Global_Close_Button, letterCase: CoreAbstractions.LetterCase.Upper));
            }

            var onEventSpacePopup = await popupService.ShowPopupWithResult<ConfirmationPopupPageViewModel, bool>(navigationParameters);

            if (onEventSpacePopup)
            {
                await ChangeProductTypeToMeetingRoom(centre);
            }
        }

        /// <summary>
        /// This does not touch the loader. A blocked user simply stays on the current page.
        /// </summary>
        public async Task NavigateToBookDifferentRoom(Centre centre)
        {
            var canNavigate = await CanNavigate();

            if (!canNavigate)
            {
                return;
            }

            await ChangeProductTypeToMeetingRoom(centre);
        }

        /// <summary>
        /// Opens the make-booking page preset to the community meeting room type, this centre, and
        /// the centre's current local date. The time part is removed with Date.
        /// </summary>
        private async Task ChangeProductTypeToMeetingRoom(Centre centre)
        {
            var navigationParameters = new NavigationParameters
            {
                { NavigationParametersKeys.RoomType, Models.Models.Common.RoomType.CommunityMeetingRoomUKAndRestOfWorld },
                { NavigationParametersKeys.Centre, centre },
                { NavigationParametersKeys.SelectedDate, DateTime.UtcNow.ConvertToLocalDateTimeWithOffset(centre.UtcOffset).Date }
            };

            await navigationService.NavigateAsyncWithLoggedParameters<MakeBookingPageViewModel>(navigationParameters);
        }

        /// <summary>
        /// Uses the country resolved from IP. When its three-letter code upper-cases to the Chn
        /// constant, a localized popup with a substituted value is shown. Any other country, a null
        /// country, or a null code falls through to opening the configured event space link in the
        /// external launcher. Both paths record tile-click telemetry against the current page type
        /// name.
        /// </summary>
        public async Task CheckIfEvenetSpaceAvailableAndNavigate(CountryFromIp country)
        {
            if (country?.IsoCodeThreeLetter?.ToUpperInvariant() == Chn)
            {
                var message = Translator[StringResources.Chn_Eventspace_Popup_Message].Interpolate(new System.Collections.Generic.Dictionary<string, string> { { StringResources.Chn_Eventspace_Popup_Message_Substitution_Valued, Translator[StringResources.Chn_Eventspace_Popup_Message_Substitution_Value] } });
                var parameters = new NavigationParameters
                {
                    { NavigationParametersKeys.Message, message },
                    { ConfirmationPopupPageViewModel.ConfirmButtonTextParameterKey, Translator[StringResources.Chn_Eventspace_Popup_Close_Button_Text] },
                    { NavigationParametersKeys.IsForGenericError, false }
                };

                analyticsService.TileClickSuccessTelemetry(pageTracker.CurrentPage.GetType().Name, StringResources.ConfirmationPopup_Close_Telemetry);
                await popupService.ShowPopup<ConfirmationPopupPageViewModel>(parameters);
                return;
            }

            // Replace is ordinal and case-sensitive, so only the lower-case "/chn/" segment is
            // swapped for the current culture name. With culture en-GB, ".../chn/events" becomes
            // ".../en-GB/events". A link without that segment opens unchanged.
            var url = uiConfigurationRemoteService.UiConfiguration.EventSpaceLink.Replace("/chn/", $"/{Translator.CurrentCultureInfo.Name}/");
            analyticsService.TileClickSuccessTelemetry(pageTracker.CurrentPage.GetType().Name, url);
            await launcher.OpenAsync(url);
        }

        /// <summary>
        /// Navigates to the booking page only when at least one slot is both open and available. A
        /// null inventory, or one with no such slot, leads to the not-available popup, and the
        /// loader is hidden before the popup is awaited.
        /// </summary>
        private async Task NavigateToEventSpaceAvailabilityOrEventSpacePage(Centre centre, AvailableInventoryInfo availableInventories)
        {
            if (availableInventories is not null && availableInventories.Availabilities.Any(x => x.IsOpen && x.IsAvailable))
            {
                var navigationParameters = new NavigationParameters
                {
                    { NavigationParametersKeys.CentreNumber, centre.CentreNumber },
                    { NavigationParametersKeys.Centre, centre },
                    { NavigationParametersKeys.SearchLocation, new SearchLocation(centre.Name) },
                    { NavigationParametersKeys.AnyAvailableInventory, availableInventories }
                };

                await navigationService.NavigateAsyncWithLoggedParameters<BookCommunityMeetingRoomPageViewModel>(navigationParameters);
                SetLoaderVisible(false);
            }
            else
            {
                SetLoaderVisible(false);
                await ShowEventSpaceNotAvailablePopup(centre);
            }
        }

        /// <summary>
        /// Opens the workspace selection page, forwarding the centre, the request, the contacts and
        /// the booking item as given. It is used for every room type in the first case group of
        /// NavigateToAvailabilityPage.
        /// </summary>
        private async Task NavigateToBookCommunityMeetingRoom(
            Centre centre,
            CentreAvailabilityRequest availabilityRequest,
            System.Collections.Generic.List<Helpers.ContactLanguage> contacts,
            BookingItemModel booking)
        {
            var navigationParameters = new NavigationParameters
            {
                { NavigationParametersKeys.Centre, centre },
                { NavigationParametersKeys.AvailabilityRequest, availabilityRequest },
                { KeyConstants.ContactLanguages, contacts },
                { NavigationParametersKeys.BookingItem, booking }
            };

            await navigationService.NavigateAsync<SelectWorkspaceViewModel>(navigationParameters);
        }

        /// <summary>
        /// Builds a reservation from the request and a workspace availability, which is fetched
        /// when none is supplied, and opens the review page through the auth coordinator. Start and
        /// end times have their seconds trimmed before they are stored.
        /// </summary>
        public async Task NavigateToReviewPage(
            Centre centre,
            CentreAvailabilityRequest availabilityRequest,
            System.Collections.Generic.List<Helpers.ContactLanguage> contacts,
            BookingItemModel booking,
            WorkspaceAvailability workspaceAvailability = null)
        {
            var availability = workspaceAvailability;

            if (availability is null)
            {
                availability = await GetWorkspaceAvailability(centre.CentreNumber, availabilityRequest);
            }

            var reservation = new ReservationModel
            {
                Centre = centre,
                Workspace = availability,
                RoomConfigurationId = availabilityRequest.RoomConfigurationId,
                MeetingRoomTypeId = (int)availabilityRequest.ProductTypeId,
                NumberOfPeople = availabilityRequest.NumberOfPeople.GetValueOrDefault(),
                StartDate = availabilityRequest.From.TrimSeconds(),
                EndDate = availabilityRequest.To.TrimSeconds(),
                InventoryId = availabilityRequest.InventoryId
            };

            var navigationParameters = new NavigationParameters
            {
                { NavigationParametersKeys.Reservation, reservation },
                { NavigationParametersKeys.Contacts, contacts },
                { NavigationParametersKeys.BookingItem, booking }
            };

            // Guests get a temporary hold on the space before review. IsPlaceHoldReservation is
            // added even when the hold call fails, but TemporaryReservation is added only when it
            // succeeds, so the review page can see a hold request with no hold data.
            if (!authService.IsAuthenticated)
            {
                var temporaryReservation = await temporaryReservationRemoteService.MakeReservation(new Models.Models.TemporaryReservation.MakeTemporaryReservationRequest
                {
                    CentreNumber = reservation.Centre.CentreNumber,
                    WorkspaceTypeId = reservation.MeetingRoomTypeId.GetValueOrDefault(),
                    RoomConfigurationId = reservation.RoomConfigurationId,
                    NumberOfPeople = reservation.NumberOfPeople,
                    From = reservation.StartDate.WithTime(reservation.StartDate),
                    To = reservation.EndDate.WithTime(reservation.EndDate),
                    SpacePriceRefToken = reservation.Workspace?.WorkspacePriceReferenceToken,
                    InventoryId = reservation.InventoryId
                });

                if (temporaryReservation.IsSuccessful)
                {
                    navigationParameters.Add(NavigationParametersKeys.TemporaryReservation, temporaryReservation.Data);
                }

                navigationParameters.Add(NavigationParametersKeys.IsPlaceHoldReservation, true);
            }

            // Passes null and the ManageCentre and CentreDetails page model types through to
            // NavigateAuthenticated, along with the parameters.
            await authCoordinator.NavigateAuthenticated<ReviewBookingPageViewModel>(navigationParameters, null,
                new[] { typeof(ManageCentrePageViewModel),
                typeof(CentreDetailsPageViewModel) });
        }

        /// <summary>
        /// Every loader change in this class goes through this method, so a missing ShowLoader
        /// callback is never invoked.
        /// </summary>
        private void SetLoaderVisible(bool isVisible)
        {
            ShowLoader?.Invoke(isVisible);
        }
    }
}
