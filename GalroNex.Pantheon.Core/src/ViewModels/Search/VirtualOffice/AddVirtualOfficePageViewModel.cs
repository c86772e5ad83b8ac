/*
 * View model for a page where the user picks a centre or a place and then checks whether a virtual
 * office can be bought there. The constructor hooks the search service's value and text commands
 * to handlers that track a chosen location, a chosen centre's name and number, or a resolved
 * centre, and clear stale choices as the text changes. Navigation first checks account state and
 * purchase permission, then may take a centre passed in and hide the search field. Check
 * availability fetches the centre by number if needed, builds a request location by priority, and
 * routes to the not-available, plan-selection or search-results page.
 */
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Enums.Search;
using GalroNex.Pantheon.Core.Common.Extensions;
using GalroNex.Pantheon.Core.Common.Managers;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Common.ViewModels;
using GalroNex.Pantheon.Core.Common.ViewModels.Popups;
using GalroNex.Pantheon.Core.Extensions.Extensions;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Models.Models.Centres;
using GalroNex.Pantheon.Models.Models.Common;
using GalroNex.Pantheon.Models.Models.Search;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.CommunityToolkit.ObjectModel;
using static GalroNex.Pantheon.Core.Common.Enums.Translations.TranslationKeys;
using GalroNex.Pantheon.Models.Enums;

namespace GalroNex.Pantheon.Core.ViewModels.Search.VirtualOffice
{
    public class AddVirtualOfficePageViewModel : BaseViewModel
    {
        #region Private fields
        private readonly IAccountCoordinator _accountCoordinator;
        private readonly IMakeBookingCoordinator _makeBookingCoordinator;

        private readonly ICentreRemoteService _centreRemoteService;

        private readonly List<IconLabelItem> _iconTextItems;

        /// <summary>
        /// Resolved centre. It comes from navigation parameters or a lookup by number, and is
        /// cleared whenever the user picks a suggestion or types text that no longer matches
        /// CentreName.
        /// </summary>
        private Centre _centre;
        private CentreLocation _selectedLocation;
        private string _centreName;
        /// <summary>
        /// Number of a centre picked from suggestions. It is kept so the full centre can be fetched
        /// only when availability is checked.
        /// </summary>
        private int? _centreNumber;
        private bool _isSearchFieldVisible = true;
        private Address _centreAddress;
        #endregion

        public AddVirtualOfficePageViewModel(IBaseService baseService,
            ICentresSearchService searchManager,
            IAccountCoordinator accountCoordinator,
            ICentreRemoteService centreRemoteService,
            IMakeBookingCoordinator makeBookingCoordinator) : base(baseService)
        {
            SearchWithSuggestionsContext = searchManager;

            _accountCoordinator = accountCoordinator;
            _centreRemoteService = centreRemoteService;
            _makeBookingCoordinator = makeBookingCoordinator;

            SearchWithSuggestionsContext.Placeholder = Translator[SearchPageLocationEnterLabel];

            SearchWithSuggestionsContext.ValueObtainedCommand = new CustomAsyncCommand<object>(SearchWithSuggestionsValueChangedExecute);
            SearchWithSuggestionsContext.TextChangedCommand = new CustomAsyncCommand(SearchWithSuggestionsTextChangedExecute);
            CheckAvailabilityCommand = new CustomAsyncCommand(CheckAvailabilityExecute, CanCheckAvailabilityExecute);

            // Six fixed service items, translated once here, so a language change after
            // construction is not reflected.
            _iconTextItems = new List<IconLabelItem>
            {
                new IconLabelItem
                {
                    Label = Translator[ItemsLabelLPI],
                    Icon = ItemsIconLPI
                },
                new IconLabelItem
                {
                    Label = Translator[ItemsLabelMobileOffice],
                    Icon = ItemsIconMobileOffice
                },
                new IconLabelItem
                {
                    Label = Translator[ItemsLabelPrinting],
                    Icon = ItemsIconPrinting
                },
                new IconLabelItem
                {
                    Label = Translator[ItemsLabelMailHandling],
                    Icon = ItemsIconMailHandling
                },
                new IconLabelItem
                {
                    Label = Translator[ItemsLabelPhoneAnswering],
                    Icon = ItemsIconPhoneAnswering
                },
                new IconLabelItem
                {
                    Label = Translator[ItemsLabelReceptionServices],
                    Icon = ItemsIconReceptionServices
                }
            };
        }

        #region Properties
        /// <summary>
        /// True when either the search text or CentreName has content. After a centre suggestion is
        /// picked, the command stays enabled through CentreName even if the text differs.
        /// </summary>
        public bool CanExecuteCheckAvailabilityCommand =>
            !SearchWithSuggestionsContext.Text.IsNullOrEmpty() || !CentreName.IsNullOrEmpty();

        #region BindableProperties

        /// <summary>
        /// Gets or sets whether the search field is visible on the screen or not
        /// </summary>
        public bool IsSearchFieldVisible
        {
            get => _isSearchFieldVisible;
            set => SetProperty(ref _isSearchFieldVisible, value);
        }

        public string CentreName
        {
            get => _centreName;
            set => SetProperty(ref _centreName, value);
        }

        public Address CentreAddress
        {
            get => _centreAddress;
            set => SetProperty(ref _centreAddress, value);
        }
        #endregion

        #region Bindable Commands

        public ICentresSearchService SearchWithSuggestionsContext { get; }

        /// <summary>
        /// Gets the Check Availability command
        /// </summary>
        public IAsyncCommand CheckAvailabilityCommand { get; }

        /// <summary>
        /// Gets the List of icon label items
        /// </summary>
        public List<IconLabelItem> IconLabelItems => _iconTextItems;

        #endregion

        #endregion

        #region Methods
        public override async Task InitializeAwareAsync(INavigationParameters navigationParameters)
        {
            await base.InitializeAwareAsync(navigationParameters);
            // The loader shown here is hidden near the end of OnNavigatedToAsync, after permission
            // checks and any suggestion loading.
            ShowLoader();
        }

        public override async Task OnNavigatedToAsync(INavigationParameters navigationParameters, CancellationToken cancellationToken)
        {
            // A fresh arrival runs the suspension check and may show a popup and return to root.
            // Coming back from a later page only re-checks access and leaves the page if access
            // was lost.
            if (navigationParameters.NavigationMode != NavigationMode.Back)
            {
                await HandleUserChangeAsync();
            }
            else if (navigationParameters.NavigationMode == NavigationMode.Back)
            {
                await GetPurchasedVirtualOffices();
            }

            // A centre passed in takes over the page: its name and address are shown and the
            // search field is hidden.
            if (navigationParameters.TryGetValue(CentreKey, out Centre selectedCentre))
            {
                _centre = selectedCentre;
                CentreName = _centre.Name;
                CentreAddress = _centre.Address;
                IsSearchFieldVisible = false;
            }

            // With no centre name from parameters or an earlier pick, the search field is shown
            // again and suggestions are loaded for the user to choose from.
            if (CentreName.IsNullOrEmpty())
            {
                IsSearchFieldVisible = true;

                await SearchWithSuggestionsContext.LoadSuggestionsAsync(cancellationToken);
            }

            HideLoader(false);

            // Call the base method at the end
            await base.OnNavigatedToAsync(navigationParameters, cancellationToken);
        }

        private async Task CheckAvailabilityExecute()
        {
            ShowLoader();

            var request = new CentreAvailabilityRequest
            {
                From = DateTime.UtcNow,
                To = DateTime.UtcNow,
                ProductTypeId = ProductType.VirtualOffices
            };

            // This must run before SetCentreAvailabilityRequest so a centre fetched by number
            // supplies coordinates. It must also run before the parameters below capture _centre.
            await GetCentreByCentreNumber();

            SetCentreAvailabilityRequest(request);

            var navigationParameters = new NavigationParameters
            {
                { PreviousNavigationKey, PreviousNavigation.Search },
                { CentreAvailabilityRequestKey, request },
                { CentreKey, _centre },
                { SelectedProductType, ProductType.VirtualOffices },
            };

            // A resolved centre leads to the centre-specific flows. Without one, the request's
            // location drives a general inventory search.
            var hasCheckedVO = _centre != null;

            if (hasCheckedVO)
            {
                var isCentreAvailableForVoPurchase = await _makeBookingCoordinator.CheckIsCentreAvailableForVOPurchase(_centre);

                if (!isCentreAvailableForVoPurchase)
                {
                    // The not-available page receives the centre's country ISO code in addition to
                    // the common parameters.
                    navigationParameters.Add(VOCentre, _centre.Address.CountryIsoCode);

                    await NavigationService.NavigateAsync<AddVirtualOfficeNotAvailablePageViewModel>(navigationParameters);

                    HideLoader();
                }
                else
                {
                    await NavigationService.NavigateAsync<SelectVirtualOfficePlanPageViewModel>(navigationParameters);

                    HideLoader();
                }
            }
            else
            {
                await NavigationService.NavigateAsyncWithLoggedParameters<InventorySearchResultsPageViewModel>(navigationParameters);

                HideLoader();
            }
        }

        #region Private methods

        private async Task HandleUserChangeAsync()
        {
            await CheckPurchasePermissionAsync();
        }

        private async Task GetPurchasedVirtualOffices()
        {
            await CheckAccountAccessAsync();
        }

        private async Task CheckPurchasePermissionAsync()
        {
            // The account is checked for suspension or blocking before the purchase permission
            // below.
            await _accountCoordinator.CheckIsAccountSuspendedOrBlocked(true, false, true);

            // Without ViewPurchaseOrder the user is told through a popup and sent back to the root
            // page, so the rest of OnNavigatedToAsync still runs afterwards.
            if (!UserContext.HasPermission(Permission.ViewPurchaseOrder))
            {
                await PopupService.ShowPopup<PurchaseVirtualOfficePopupPageViewModel>(new NavigationParameters());
                await NavigationService.NavigateBackToRootAsync();
            }
        }

        private async Task CheckAccountAccessAsync()
        {
            // Unlike CheckPurchasePermissionAsync, no popup is shown: losing access simply pops
            // this page.
            var isAccountSuspendedOrBlocked = await _accountCoordinator.IsAccountSuspendedOrBlocked();
            var hasPermission = UserContext.HasPermission(Permission.ViewPurchaseOrder);

            if (isAccountSuspendedOrBlocked || !hasPermission)
            {
                await NavigationService.NavigateBackAsync();
            }
        }

        /// <summary>
        /// Location is chosen by priority: resolved centre coordinates, then free search text, then
        /// a picked location's coordinates, then the centre name. For example, a centre suggestion
        /// whose lookup failed still has its name in the text, so the text branch is used. If
        /// nothing matches, Location stays unset.
        /// </summary>
        private void SetCentreAvailabilityRequest(CentreAvailabilityRequest request)
        {
            if (_centre != null)
            {
                request.Location = new SearchLocation(_centre.Latitude, _centre.Longitude);
            }
            else if (!SearchWithSuggestionsContext.Text.IsNullOrEmpty())
            {
                //Search In This Area
                request.Location = new SearchLocation(SearchWithSuggestionsContext.Text);
            }
            else if (_selectedLocation != null)
            {
                //Suggestion Selected By The User
                request.Location = new SearchLocation(_selectedLocation.Latitude, _selectedLocation.Longitude);
            }
            else if (CentreName != null)
            {
                //Center Searched By Name
                request.Location = new SearchLocation(CentreName);
            }
        }

        /// <summary>
        /// Every pick drops the resolved centre, so a centre from earlier navigation or lookup
        /// never outlives a new choice. Items of any other type change nothing else.
        /// </summary>
        private Task SearchWithSuggestionsValueChangedExecute(object suggestionItem)
        {
            _centre = null;

            // A picked place uses the current search text as the name and forgets any centre
            // number, so no centre lookup happens later.
            if (suggestionItem is CentreLocation suggestedLocation)
            {
                _selectedLocation = suggestedLocation;
                CentreName = SearchWithSuggestionsContext.Text;
                _centreNumber = null;
            }

            // A picked centre keeps its number for the lookup in GetCentreByCentreNumber and
            // forgets any picked place.
            if (suggestionItem is CentreSuggestion suggestedCentre)
            {
                CentreName = suggestedCentre.CentreName;
                _centreNumber = suggestedCentre.CentreNumber;
                _selectedLocation = null;
            }

            // CentreName feeds the can-execute check, so the button state is refreshed after each
            // pick.
            CheckAvailabilityCommand.RaiseCanExecuteChanged();

            return Task.CompletedTask;
        }

        /// <summary>
        /// Text is compared to CentreName to detect edits. For example, picking centre "X" sets
        /// CentreName to "X". Typing "Xy" then drops the number and centre, but _selectedLocation
        /// is not cleared here.
        /// </summary>
        private Task SearchWithSuggestionsTextChangedExecute()
        {
            // Emptied text also clears the shown name and address. When Text is null, CentreName
            // becomes null too, so the comparison below finds them equal and keeps _centre and
            // _centreNumber.
            if (SearchWithSuggestionsContext.Text.IsNullOrEmpty())
            {
                CentreName = null;
                CentreAddress = null;
            }

            // Text that no longer matches the chosen centre name drops the chosen centre.
            if (SearchWithSuggestionsContext.Text != CentreName)
            {
                _centreNumber = null;
                _centre = null;
            }

            CheckAvailabilityCommand.RaiseCanExecuteChanged();

            return Task.CompletedTask;
        }

        private async Task GetCentreByCentreNumber()
        {
            // The lookup runs only when no centre is already resolved and a number was picked. On
            // failure _centre stays null, so availability falls back to the search-results page.
            if (_centre == null && _centreNumber.HasValue)
            {
                var getCentreResult = await ProcessRequest(() => _centreRemoteService.GetCentreByCentreNumber(_centreNumber.Value));
                if (getCentreResult.IsSuccessful)
                {
                    _centre = getCentreResult.Data;
                }
            }
        }

        /// <summary>
        /// The command's can-execute simply defers to the property, so RaiseCanExecuteChanged after
        /// each name change keeps the button in step.
        /// </summary>
        private bool CanCheckAvailabilityExecute() => CanExecuteCheckAvailabilityCommand;

        #endregion

        #endregion
    }
}
