/*
 * Loads and refreshes the booking page's state when the page is navigated to.
 * ProcessNavigatedToAsync copies navigation parameters into shared fields (centre, centre number,
 * room type, booking item, languages, rebook flag, initial tour date) and then calls LoadAsync,
 * which reads those fields. LoadAsync loads regions and, when allowed, preferences in parallel,
 * then runs fixed setup steps in sequence and finally fetches duration, inventory and centre
 * details together when a centre is known. The availability helpers build request models from the
 * same fields (room type, StartTime, EndTime, NumberOfPeople, booking item, rebook flag).
 * ParameterName holds the string keys used to read those parameters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices.ComTypes;
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Api.Dapper.IService;
using GalroNex.Pantheon.Core.Abstractions.Available;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Core.Abstractions.Exceptions;
using GalroNex.Pantheon.Core.Abstractions.Models.UI;
using GalroNex.Pantheon.Core.Common;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Helpers;
using GalroNex.Pantheon.Core.Common.ViewModels;
using GalroNex.Pantheon.Core.Extensions;
using GalroNex.Pantheon.Core.Extensions.Extensions;
using GalroNex.Pantheon.Core.Models;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.Services.Available;
using GalroNex.Pantheon.Core.Services.Request;
using GalroNex.Pantheon.Core.Validatable;
using GalroNex.Pantheon.Core.ViewModels.Dialog;
using GalroNex.Pantheon.Models.Models.Booking;
using GalroNex.Pantheon.Models.Models.Centres;
using GalroNex.Pantheon.Models.Models.Common;
using GalroNex.Pantheon.Models.Models.Home;
using GalroNex.Pantheon.Models.Models.Offer;
using GalroNex.Pantheon.Models.Models.Profiles;
using GalroNex.Pantheon.Models.Models.Request;
using GalroNex.Pantheon.Models.Models.Room;
using Xamarin.Forms.GoogleMaps;
using static GalroNex.Pantheon.Core.Navigation.NavigationServiceExtensions;
using GalroNex.Pantheon.Api.Models.Centres;
using NLog;
using Xamarin.Essentials;
using Centre = GalroNex.Pantheon.Models.Models.Centres.Centre;
using Location = Xamarin.Essentials.Location;
using Plugin.Calendars.Abstractions;
using GalroNex.Pantheon.Core.Abstractions.Authentication.UserService;
using GalroNex.Pantheon.Core.Abstractions.Environment;
using GalroNex.Pantheon.Core.Abstractions.Roaming.Cache;
using GalroNex.Pantheon.Core.Abstractions.Roaming.Cache.Keys;
using GalroNex.Pantheon.Core.Abstractions.Roaming.Keys;
using GalroNex.Pantheon.Core.Abstractions.Search;
using GalroNex.Pantheon.Core.Abstractions.Table;
using GalroNex.Pantheon.Core.Common.Helpers.Contact;
using GalroNex.Pantheon.Core.Common.Request;
using GalroNex.Pantheon.Core.Common.UI.Image;
using GalroNex.Pantheon.Core.Common.UI.Validation;
using GalroNex.Pantheon.Core.Common.ViewModels.Base;
using GalroNex.Pantheon.Core.Extensions.Converters.NotationEnum;
using GalroNex.Pantheon.Core.Extensions.Converters;
using GalroNex.Pantheon.Core.Extensions.ModelExtensions;
using GalroNex.Pantheon.Core.Extensions.Models;
using GalroNex.Pantheon.Core.Managers.Intent;
using GalroNex.Pantheon.Core.Managers.Popup;
using GalroNex.Pantheon.Core.Managers.Roaming;
using GalroNex.Pantheon.Core.Models.Base;
using GalroNex.Pantheon.Core.Models.Base.Request;
using GalroNex.Pantheon.Core.Models.Book.ConfirmBook;
using GalroNex.Pantheon.Core.Models.Book.ConfirmBook.CentreAccess;
using GalroNex.Pantheon.Core.Models.Centres.Source;
using GalroNex.Pantheon.Core.Models.Converters;
using GalroNex.Pantheon.Core.Models.Inventory;
using GalroNex.Pantheon.Core.Models.List;
using GalroNex.Pantheon.Core.Services.Booking;
using GalroNex.Pantheon.Core.Services.Contact;
using GalroNex.Pantheon.Core.Services.Location;
using GalroNex.Pantheon.Core.Services.Profile;
using GalroNex.Pantheon.Core.Services.Search;
using GalroNex.Pantheon.Core.Services.UI.Dialog;
using GalroNex.Pantheon.Core.Services.UI.Image;
using GalroNex.Pantheon.Core.Services.User.Managers;
using GalroNex.Pantheon.Core.ViewModels.Search.Add_Ons;
using GalroNex.Pantheon.Core.ViewModels.Search.Item;
using GalroNex.Pantheon.Models.Models.Benefits;
using GalroNex.Pantheon.Models.Models.Booking.Response;
using Xamarin.Forms;
using static GalroNex.Pantheon.Core.Abstractions.Common.DeepLinkingConstants;
using static GalroNex.Pantheon.Core.Abstractions.Roaming.Keys.CacheKeys;
using static GalroNex.Pantheon.Core.ViewModels.Search.ParameterName;
using DeviceLocation = GalroNex.Pantheon.Core.Services.Location.DeviceLocation;

namespace GalroNex.Pantheon.Core.ViewModels.Search
{
    public sealed partial class MakeBookingPageViewModel : BaseViewModel, IDeepLinkAware, IResumable
    {
        #region People

        /// <summary>
        /// Keeps only office-type entries in _cachedFreeVisits; if the request is not successful
        /// the previously cached list is left untouched.
        /// </summary>
        private async Task PopulateFreeVisitsAsync(CancellationToken cancellationToken)
        {
            var result = await ProcessRequest(() => _userDetailService.GetFreeVisitAsync(cancellationToken));

            if (result.IsSuccessful)
            {
                // Compares each InventoryTypeId with the integer value of RoomType.Office, so
                // every other inventory type is dropped from the cache.
                _cachedFreeVisits = result.Data.Where(x => x.InventoryTypeId == (int)RoomType.Office).ToList();
            }
        }

        #endregion People

        /// <summary>
        /// Returns null for Benefit and OutOfOfficeBenefit room types and when no centre number can
        /// be found. Otherwise it returns a list that starts with _inventoryAvailability, followed
        /// by the mapped add-ons. If the add-on request fails or returns no data, the list holds
        /// only that first item.
        /// </summary>
        private async Task<List<InventoryAvailability>> GetAddOnAvailabilitiesAsync(CancellationToken cancellationToken)
        {            
            if (_roomType == RoomType.Benefit || _roomType == RoomType.OutOfOfficeBenefit)
            {
                return null;
            }
            var inventoryType = _roomType.ToIdFromRoomType();
            var roomConfigurationTypeId = GetRoomConfigurationTypeId();
            // BookingId is sent only when an existing booking is being changed rather than
            // rebooked, so a rebook is priced as a new booking; the item's Id is converted to int.
            var availableInventoryInfoRequestModel = new InventoryAvailabilityRequest 
                {
                    InventoryTypeId = inventoryType,
                    RoomConfigurationId = roomConfigurationTypeId,
                    NumberOfPeople = NumberOfPeople,
                    From = StartTime,
                    To = EndTime,
                    BookingId = (_bookingItem != null && !_isRebook)? Convert.ToInt32(_bookingItem.Id) : null
                };
            // The main inventory is put in the list before the request, so it stays at index 0
            // whatever the add-on call returns.
            var inventories = new List<InventoryAvailability> { _inventoryAvailability };
            // The selected centre's number wins over the _centreNumber field. For example, with no
            // selected centre and _centreNumber 42, add-ons are requested for centre 42.
            var centreNumber = _selectedCentre?.CentreNumber ?? _centreNumber;
            if (!centreNumber.HasValue)
            {
                return null;
            }

            var addOnAvailabilityResult = await ProcessRequest(() => _availabilityService
                .GetAddOnAvailabilitiesAsync(centreNumber.Value, availableInventoryInfoRequestModel, cancellationToken)
            );
            
            if (addOnAvailabilityResult.IsSuccessful && addOnAvailabilityResult.Data != null)
            {   
                inventories.AddRange(addOnAvailabilityResult.Data.Select(x => _availabilityMapper.Map(x)));
            }
            return inventories;            

        }

        /// <summary>
        /// Unlike the add-on lookup, this call is addressed by SelectedCentreUrl rather than a
        /// centre number, and it is not given a cancellation token.
        /// </summary>
        private async Task<List<WorkspaceAvailability>> GetCentreAvailabilitiesAsync()
        {
            var roomType = _roomType.ToIdFromRoomType();
            var roomConfigurationTypeId = GetRoomConfigurationTypeId();
            // The room type id is cast straight to ProductType, so the two enums must share the
            // same numeric values for the request to mean the same product.
            var centreAvailabilityRequestModel = new CentreAvailabilityRequest
                {
                    ProductTypeId = (ProductType)roomType,
                    RoomConfigurationId = roomConfigurationTypeId,
                    NumberOfPeople = NumberOfPeople,
                    From = StartTime,
                    To = EndTime,
                    BookingId = (_bookingItem != null && !_isRebook)? Convert.ToInt32(_bookingItem.Id) : null
                };

            var workspaceAvailabilityResult = await ProcessRequest(() 
                => _availabilityService.GetWorkspaceAvailabilitiesAsync(SelectedCentreUrl, centreAvailabilityRequestModel)
            );

            // A failed or empty response becomes an empty list, so callers never get null from
            // this method.
            var workspaceAvailabilities = workspaceAvailabilityResult.Data ?? new List<WorkspaceAvailability>();
            return workspaceAvailabilities;
        }

        /// <summary>
        /// Back navigation to a page that is already initialized only refreshes suggestions (when
        /// there is no search text) and skips the full reload. Back navigation to a page that is
        /// not yet initialized shows the loader and falls through to a full load.
        /// </summary>
        private async Task ProcessNavigatedToAsync(INavigationParameters parameters, CancellationToken cancellationToken)
        {
            await ApplyNavigationParametersAsync(parameters);

            if (parameters.NavigationMode == NavigationMode.Back)
            {
                if (Initialized)
                {
                    if (_searchText.IsNullOrEmpty())
                    {
                        await SearchWithSuggestionsContext.LoadSuggestionsAsync(cancellationToken);
                    }
                    return;
                }

                ShowLoader(false, null, false);
            }

            try
            {
                // A Centre parameter fills the display fields. A BookingItemModel read later
                // replaces _selectedCentre but not CentreInformation or CentreAddress.
                if (parameters.TryGetValue(NavigationParametersKey.Centre, out Centre centre))
                {
                    _selectedCentre = centre;
                    CentreInformation = centre.Name;
                    CentreAddress = centre.Address;
                }

                if (_searchText.IsNullOrEmpty())
                {
                    await SearchWithSuggestionsContext.LoadSuggestionsAsync(cancellationToken);
                }

                if (parameters.TryGetValue(CentreNumberKey, out int centreNumber))
                {
                    _centreNumber = centreNumber;
                }

                if (parameters.TryGetValue(RoomTypeKey, out string roomType))
                {
                    // Enum.Parse throws if the string names no RoomType member. The finally block
                    // still hides the loader, but the exception escapes and the search-location
                    // step is skipped.
                    _roomType = Enum.Parse<RoomType>(roomType);
                    // The backing field is set directly, so the change to RoomType must be raised
                    // by hand for bindings to update.
                    OnPropertyChanged(nameof(RoomType));
                }

                if (parameters.TryGetValue(BookingItemModelKey, out BookingItemModel bookingItem))
                {
                    _bookingItem = bookingItem;
                    _selectedCentre = bookingItem.Centre;
                }

                if (parameters.TryGetValue(ContactLanguagesKey, out List<ContactLanguage> contactLanguages))
                {
                    _languagesSpoken = contactLanguages;
                }

                if (parameters.TryGetValue(IsRebookKey, out bool isRebook))
                {
                    IsRebook = isRebook;
                }

                //Retrieve availability date if exist
                if (parameters.TryGetValue(InitialTourDateKey, out DateTime? date))
                {
                    _initialTourDate = date;
                }

                // Runs only after every parameter has been copied, because LoadAsync reads
                // _centreNumber, _selectedCentre, _initialTourDate and the booking fields.
                await LoadAsync(cancellationToken);
            }
            finally
            {
                HideLoader(false);
                // The warning shows whenever a booking item was passed in, whether to change it or
                // to rebook it, and also when loading threw.
                IsWarningVisible = _bookingItem != null;
            }

            // Sits outside the try, so it runs only if loading finished without an exception.
            await ProcessNavigatedToSearchLocationAsync(parameters, cancellationToken);
        }

        /// <summary>
        /// Regions always load; preferences load only for an authenticated user whose company setup
        /// is complete. Both are awaited together before the sequential steps that follow.
        /// </summary>
        public async Task LoadAsync(CancellationToken cancellationToken)
        {
            var tasks = new List<Task> { PopulateRegionsAsync(cancellationToken) };

            if (_userProvider.IsAuthenticated && UserContext.IsCompanySetupCompleted)
            {
                tasks.Add(PopulatePreferencesAsync(cancellationToken));
            }

            await Task.WhenAll(tasks);

            InitializeAvailabilityDate(_initialTourDate);
            RetrieveCache();
            await SetPickerPropertiesGenerateSourceAsync(cancellationToken);
            CreateCentreSearch();
            GenerateTimeSource();
            DisablePeopleCriteriaOption();
            HandleMinimumPeopleNoValidation();

            // Needs a known centre and a valid time. Centre details use _centreNumber first, which
            // is the reverse of the add-on lookup: with _centreNumber 7 and a selected centre
            // numbered 9, details load for 7 while add-ons are requested for 9.
            if ((_selectedCentre != null || _centreNumber.HasValue) && IsTimeValid)
            {
                await Task.WhenAll(
                    TrySetInitialDurationAsync(cancellationToken),
                    NavigateToInventoryCommandAsync(cancellationToken),
                    PopulateCentreDetailsAsync(_centreNumber ?? _selectedCentre.CentreNumber)
                );
            }
            else
            {
                // With no usable centre or time, the page skips the availability fetches and only
                // checks for a scheduled benefit.
                await CheckScheduledBenefitAsync();
            }

            // The search field is shown only while there is no search text, and the
            // check-availability state is recomputed once loading has finished.
            IsSearchFieldVisible = _searchText.IsNullOrEmpty();
            IsCheckAvailabilityEnabled = CanExecuteCheckAvailabilityCommand();
            StateHasChanged();
        }
    }

    /// <summary>
    /// String keys for the navigation parameters read in ProcessNavigatedToAsync; the page that
    /// navigates here must store values under these exact strings and with matching types.
    /// </summary>
    public static class ParameterName
    {
        public const string CentreNumberKey = "centreNumber";
        public const string RoomTypeKey = "roomType";
        public const string BookingItemModelKey = "bookingItemModel";
        public const string ContactLanguagesKey = "contactLanguages";
        public const string IsRebookKey = "isRebook";
        public const string InitialTourDateKey = "InitialTourDate";
    }
}
