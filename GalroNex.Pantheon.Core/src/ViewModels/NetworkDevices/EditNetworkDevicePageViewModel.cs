/*
 * A view model for editing a network device's name and its assigned contact. The device comes
 * either from a navigation parameter or, on a deep link, from a fetch by id. Its loaded values are
 * stored twice: as a baseline and as the editable current values. The edit command is enabled only
 * while the name differs from the baseline or, for users with the permission, the contact id
 * differs. The contact picker is a single-selection page fed by three paging callbacks that share
 * counters. A successful save marks the edit as done, navigates back asking the previous page to
 * reload, then shows a toast.
 */
namespace GalroNex.Pantheon.Core.ViewModels.NetworkDevices
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using System.Threading.Tasks;
    using Abstractions.Application;
    using Abstractions.Contracts.RemoteServices;
    using Abstractions.Data;
    using Common;
    using Common.Abstractions;
    using Common.Extensions;
    using Common.Utils;
    using Common.ViewModels;
    using Common.ViewModels.Picker;
    using Common.ViewModels.Popups;
    using Extensions;
    using Navigation;
    using Xamarin.CommunityToolkit.ObjectModel;
    using Models.Models.Common;
    using Models.Models.Common.View;
    using Models.Models.Contacts;
    using Models.Models.NetworkDevice;
    using Models.Validation.Abstractions;
    using Xamarin.Forms;
    using PersonName = GalroNex.Pantheon.Models.Models.Common.PersonName;

    public sealed class EditNetworkDevicePageViewModel : BaseViewModel, IDeepLinkAware
    {
        private readonly IContactRemoteService contactRemoteService;
        private readonly INetworkDeviceRemoteService networkDeviceRemoteService;

        /// <summary>
        /// Permission key passed to UserContext.HasPermission; it gates both opening the contact
        /// picker and whether a contact change counts as an edit.
        /// </summary>
        public const string CanUpdateAccountNetworkDevices = "canUpdateAccountNetworkDevices";

        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private readonly IAsyncCommand assignContactPickerCommand;


        /// <summary>
        /// Baseline values written only by InitializeEntryData; CanExecuteEditNetworkDeviceCommand
        /// and CanNavigateFromAsync compare the current DeviceName and SelectedContact against
        /// them.
        /// </summary>
        private string previousDeviceName;
        private Contact previousSelectedContact;
        private string networkDeviceId;
        private Contact selectedContact;
        private string selectedContactName;
        private string deviceName;
        private string macAddress;
        /// <summary>
        /// Set to true only after a successful update, so the back navigation that follows skips
        /// the leave-confirmation popup.
        /// </summary>
        private bool editDeviceSuccessful;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private readonly IAsyncCommand editNetworkDeviceCommand;

        /// <summary>
        /// Paging state shared by the picker callbacks: total and currentPage track the unfiltered
        /// contact list, searchTotal and searchCurrentPage track the filtered list, and
        /// currentSearch keeps the last non-blank filter.
        /// </summary>
        private int total;
        private int currentPage;
        private int searchTotal;
        private int searchCurrentPage;
        private string currentSearch;

        public EditNetworkDevicePageViewModel(IBaseService baseService,
            IContactRemoteService contactRemoteService,
            INetworkDeviceRemoteService networkDeviceRemoteService)
            : base(baseService)
        {
            this.contactRemoteService = contactRemoteService;
            this.networkDeviceRemoteService = networkDeviceRemoteService;

            // The can-execute lambdas read the properties on every query, so permission and edit
            // state are re-evaluated each time CanExecuteChanged is raised.
            assignContactPickerCommand = new CustomAsyncCommand(ExecuteAssignedContactPickerCommand, () => CanExecuteAssignedContactPickerCommand);
            editNetworkDeviceCommand = new CustomAsyncCommand(ExecuteEditNetworkDeviceCommand, () => CanExecuteEditNetworkDeviceCommand);

            EditDeviceSuccessful = false;
        }

        #region Computed Properties

        public bool CanExecuteAssignedContactPickerCommand => HasAdminPermission;

        public bool CanExecuteEditNetworkDeviceCommand
        {
            get
            {
                // Contacts are compared by ContactId only, because the baseline Contact holds
                // nothing else. Example: name unchanged, contact changed, no permission gives
                // false; with the permission it gives true.
                var result = PreviousDeviceName != DeviceName ||
                             (HasAdminPermission &&
                                     PreviousSelectedContact?.ContactId != SelectedContact?.ContactId);

                return result;
            }
        }

        public IAsyncCommand AssignedContactPickerCommand => assignContactPickerCommand;

        public IAsyncCommand EditNetworkDeviceCommand => editNetworkDeviceCommand;

        public string PreviousDeviceName
        {
            get => previousDeviceName;
            set => SetProperty(ref previousDeviceName, value);
        }

        public Contact PreviousSelectedContact
        {
            get => previousSelectedContact;
            set => SetProperty(ref previousSelectedContact, value);
        }

        public Contact SelectedContact
        {
            get => selectedContact;
            set
            {
                SetProperty(ref selectedContact, value);
                // Raised after every assignment so the save button's enabled state follows each
                // edit.
                RaiseEditNetworkDeviceCanExecuteChanged();
            }
        }

        public string SelectedContactName
        {
            get => selectedContactName;
            set => SetProperty(ref selectedContactName, value);
        }

        public string DeviceName
        {
            get => deviceName;
            set
            {
                SetProperty(ref deviceName, value);
                RaiseEditNetworkDeviceCanExecuteChanged();
            }
        }

        public string NetworkDeviceId
        {
            get => networkDeviceId;
            set => SetProperty(ref networkDeviceId, value);
        }

        public string MacAddress
        {
            get => macAddress;
            set => SetProperty(ref macAddress, value);
        }

        public bool EditDeviceSuccessful
        {
            get => editDeviceSuccessful;
            set => SetProperty(ref editDeviceSuccessful, value);
        }

        public bool HasAdminPermission => UserContext.HasPermission(CanUpdateAccountNetworkDevices);

        #endregion

        #region Navigations

        public override async Task InitializeAwareAsync(INavigationParameters navigationParameters)
        {
            await base.InitializeAwareAsync(navigationParameters);

            // When the parameter is missing or null, no fields are filled and every value stays at
            // its default.
            if (navigationParameters.TryGetValue(NavigationConstants.NetworkDevice, out NetworkDevice networkDevice) && networkDevice != null)
            {
                InitializeEntryData(networkDevice);
            }
        }

        public override async Task<bool> CanNavigateFromAsync(INavigationParameters navigationParameters)
        {
            // Same test as CanExecuteEditNetworkDeviceCommand, except that it becomes false once a
            // save has succeeded.
            var hasChanges = (PreviousDeviceName != DeviceName ||
                              (HasAdminPermission &&
                               PreviousSelectedContact?.ContactId != SelectedContact?.ContactId)) && !EditDeviceSuccessful;

            // Only back and tab-selection navigation prompt the user; every other mode, and the
            // case with no changes, falls through to the base check.
            if (hasChanges && (navigationParameters.NavigationMode == NavigationMode.Back ||
                               navigationParameters.NavigationMode == NavigationMode.TabSelection))
            {
                var parameters = new NavigationParameters
                {
                    [NavigationConstants.ConfirmationDialogMessage] = Translator[StringConstants.AreYouSureYouWantToLeave]
                };

                // The popup's boolean result is returned directly and decides whether this
                // navigation goes ahead.
                var result = await PopupService.ShowPopupWithResult<LeaveConfirmationPopupPageViewModel, bool>(parameters);

                return result;
            }

            return await base.CanNavigateFromAsync(navigationParameters);
        }

        public async Task<bool> CanPreloadDeeplinkData(INavigationParameters navigationParameters)
        {
            // Returns true only when a non-empty id is present and the fetch succeeds with a
            // device; in every other case nothing is initialized.
            if (navigationParameters.TryGetValue(nameof(ViewModelConstants.NetworkDeviceId), out string networkDeviceId) && !string.IsNullOrEmpty(networkDeviceId))
            {
                var response = await ProcessRequest<NetworkDevice>(() => networkDeviceRemoteService.GetNetworkDevice(networkDeviceId));

                if (response.IsSuccessful && response.Data != default)
                {
                    InitializeEntryData(response.Data);

                    return true;
                }
            }

            return false;
        }

        #endregion

        #region Initialization

        private void InitializeEntryData(NetworkDevice networkDevice)
        {
            PreviousDeviceName = networkDevice.DeviceName;

            // Both the baseline and the selected contact are built with only ContactId set, so
            // right after loading the ids match and the edit command stays disabled. The visible
            // name comes from ContactName instead.
            PreviousSelectedContact = new Contact
            {
                ContactId = networkDevice.ContactId
            };

            NetworkDeviceId = networkDevice.Id;
            MacAddress = networkDevice.MacAddress;
            DeviceName = networkDevice.DeviceName;
            SelectedContact = new Contact
            {
                ContactId = networkDevice.ContactId
            };
            SelectedContactName = networkDevice.ContactName;
        }

        #endregion

        #region Commands

        private async Task ExecuteAssignedContactPickerCommand()
        {
            // TitleSelector and ItemSelected read PersonalName from the Contact returned by the
            // picker. CheckIsSelectedFunc matches by ContactId, so the id-only SelectedContact
            // seeded into SelectedItems is still recognised as the matching list entry.
            var pickerParameter = new PickerParameters
            {
                ItemsSourceFactory = GetFirstPageAccountContacts,
                ThresholdSourceLoadingFactory = GetNextPageAccountContacts,
                SearchFactory = GetSearchContacts,
                TitleSelector = p => ((Contact) p).PersonalName.ToString(PersonName.PersonalNameFormat.Initial, Translator.CurrentCultureInfo),
                IdSelector = p => (p as Contact).ContactId,
                SelectedItems = new List<Contact> {SelectedContact},
                ItemSelected = (contact, isSelected) =>
                {
                    // The isSelected flag is not read. Each callback replaces the current contact
                    // and its displayed initial-format name, then refreshes the edit command
                    // directly.
                    SelectedContact = contact as Contact;
                    SelectedContactName = SelectedContact.PersonalName.ToString(PersonName.PersonalNameFormat.Initial, Translator.CurrentCultureInfo);
                    ((AsyncCommand) EditNetworkDeviceCommand).RaiseCanExecuteChanged();
                },
                CheckIsSelectedFunc = item => item is Contact contact && SelectedContact != default && contact.ContactId == SelectedContact.ContactId
            };

            var navigationParameters = new NavigationParameters
            {
                {NavigationConstants.PickerParameters, pickerParameter},
                {NavigationConstants.IsSingleSelection, true},
                {NavigationConstants.PageTitle, Translator[StringConstants.Contact]},
                {NavigationConstants.ConfirmationDialogMessage, Translator[StringConstants.AreYouSureYouWantToLeave]}
            };

            await NavigationService.NavigateAsync<SingleSelectionPickerViewModel>(navigationParameters);
        }

        private async Task ExecuteEditNetworkDeviceCommand()
        {
            ShowLoader();

            // When no contact is selected, the request falls back to the signed-in user's contact
            // id.
            var request = new UpdateNetworkDeviceRequest
            {
                NetworkDeviceId = NetworkDeviceId,
                MacAddress = MacAddress,
                DeviceName = DeviceName,
                ContactId = SelectedContact?.ContactId ?? UserContext.ContactId
            };

            var response = await ProcessRequest(() => networkDeviceRemoteService.UpdateNetworkDevice(request), null, false);

            // The loader is hidden whatever the outcome, before either the success path or the
            // failure toast runs.
            HideLoader();

            if (response.IsSuccessful)
            {
                EditDeviceSuccessful = true;

                var parameters = new NavigationParameters
                {
                    [NavigationConstants.ReloadDevices] = true,
                };

                // The ReloadDevices flag travels back to the previous page; the success toast is
                // shown only after that navigation has been awaited.
                await NavigationService.NavigateBackAsync(parameters);
                ToastService.Toast(null, Translator[StringConstants.DeviceUpdateSuccessfully], ToastType.Success);
            }
            else
            {
                ToastService.Toast(string.Empty, Translator[StringConstants.DeviceUpdateFailed], ToastType.Warning);
            }
        }

        #endregion

        #region Private Methods

        private void RaiseEditNetworkDeviceCanExecuteChanged(object sender = null, EventArgs e = null)
        {
            // The refresh is posted to the main thread through InvokeOnMainThreadAsync and is not
            // awaited, so the command's state updates after the property setter returns.
            DeviceExtensions.InvokeOnMainThreadAsync(() => ((AsyncCommand) EditNetworkDeviceCommand)?.RaiseCanExecuteChanged());
        }

        private async Task<ResponseData<IEnumerable>> GetFirstPageAccountContacts()
        {
            // With currentPage at 0, BuildPagedAccountContactRequest asks for page 1. If the call
            // fails, the counters are left as they were before it.
            currentPage = 0; // set to 0 as paging respond only reflect the total page in the interested search, hence need to reset it for new search result
            var response = await contactRemoteService.GetPagedAccountContacts(BuildPagedAccountContactRequest());
            if (response.IsSuccessful)
            {
                if (response.Data != default)
                {
                    // On success, total and currentPage take the server's paging; with no data,
                    // all three counters drop to 0, which blocks further page loads.
                    total = response.Data.TotalPages;
                    currentPage = response.Data.Page;
                    searchTotal = response.Data.Page;
                }
                else
                {
                    total = 0;
                    currentPage = 0;
                    searchTotal = 0;
                }
            }

            // The typed result is rewrapped as a non-generic list, copying the message and status
            // code, so the picker can consume it without knowing about Contact.
            var responseData = new ResponseData<IEnumerable>
            {
                Data = response.Data?.Results?.ToList(),
                Message = response.Message,
                StatusCode = response.StatusCode
            };
            return new ResponseData<IEnumerable>(responseData);
        }

        /// <summary>
        /// A non-blank filter produces a name search for the next filtered page; otherwise it
        /// produces the next unfiltered page. Example: currentPage 2 gives Page 3.
        /// </summary>
        private ContactSearchRequest BuildPagedAccountContactRequest(string filter = default)
        {
            if (!string.IsNullOrWhiteSpace(filter))
            {
                return new ContactSearchRequest
                {
                    ContactName = filter,
                    Page = searchCurrentPage + 1
                };
            }

            return new ContactSearchRequest
            {
                Page = currentPage + 1
            };
        }

        private async Task<IEnumerable> GetNextPageAccountContacts()
        {
            // Example: total 5 and currentPage 5 means no request and a null result. A failed call
            // also returns null, while a successful call without data returns an empty list and
            // leaves currentPage unchanged.
            var canMakeRequest = currentPage < total;
            if (!canMakeRequest)
            {
                return default;
            }

            var response = await contactRemoteService.GetPagedAccountContacts(BuildPagedAccountContactRequest());
            if (response.IsSuccessful)
            {
                var contactModels = new List<Contact>();
                if (response.Data != default)
                {
                    contactModels = response.Data.Results.ToList();
                    currentPage = response.Data.Page;
                }

                return contactModels;
            }

            return default;
        }

        private async Task<IEnumerable> GetSearchContacts(string filter)
        {
            // A blank filter keeps currentSearch and both search counters, so it fetches the next
            // page of the previous search.
            if (!string.IsNullOrWhiteSpace(filter))
            {
                // When filter apply, search first instead of using currentpage and total records as this will be wrong.
                // Needs to reset both searchTotal and searchCurrentPage before obtain info from paging model.
                searchTotal = total;
                searchCurrentPage = 0;
                currentSearch = filter;
            }

            // Example: total 3 and a new filter give searchTotal 3 and searchCurrentPage 0, so
            // page 1 is requested. If that reply has Page 1 and TotalPages 1, the next
            // blank-filter call sees 1 < 1 and returns null without a request.
            var canMakeRequest = searchCurrentPage < searchTotal;
            if (!canMakeRequest)
            {
                return default;
            }

            var response = await contactRemoteService.GetPagedAccountContacts(BuildPagedAccountContactRequest(currentSearch));
            if (response.IsSuccessful)
            {
                var contactModels = new List<Contact>();

                if (response.Data != default)
                {
                    contactModels = response.Data.Results.ToList();
                    // Both search counters are refreshed from the reply, so later calls stop once
                    // the last filtered page has been loaded.
                    searchCurrentPage = response.Data.Page;
                    searchTotal = response.Data.TotalPages;
                }

                return contactModels;
            }

            return default;
        }

        #endregion
    }
}
