/*
 * Holds the state behind a page for registering a network device by MAC address, optionally on
 * behalf of a chosen contact. A validated MAC value and, for users with the contact-search
 * permission, a selected contact decide whether the add command can run. Changes to either
 * re-evaluate that command. Saving sends a create request, then navigates back with a flag.
 * Leaving early with unsaved input asks for confirmation. The contact picker is fed three
 * callbacks that share paging counters: initial load, scroll-threshold loading and search.
 */
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Enums;
using GalroNex.Pantheon.Core.Common.Extensions;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Common.ViewModels;
using GalroNex.Pantheon.Core.Common.ViewModels.Picker;
using GalroNex.Pantheon.Core.Common.ViewModels.Popups;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.ViewModels.Help;
using GalroNex.Pantheon.Diagnostics.Monitoring.Enums;
using GalroNex.Pantheon.Models.Models.Common.View;
using GalroNex.Pantheon.Models.Models.Contacts;
using GalroNex.Pantheon.Models.Models.NetworkDevice;
using GalroNex.Pantheon.Models.Validation;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Essentials.Interfaces;
using GalroNex.Pantheon.Models.Enums;

namespace GalroNex.Pantheon.Core.ViewModels.NetworkDevices
{
    public sealed class AddNetworkDevicePageViewModel : BaseViewModel
    {
        #region Fields

        /// <summary>
        /// Opened in the device browser by OpenMacAddressTooltipUrlCommand.
        /// </summary>
        private const string _macAddressTooltipUrl = "https://www.wikihow.com/Find-the-MAC-Address-of-Your-Computer";
        private const int _needHelpHashId = 834;
        private readonly IContactRemoteService _contactRemoteService;
        private readonly INetworkDeviceRemoteService _networkDeviceRemoteService;
        private readonly IUiConfigurationRemoteService _uiConfigurationRemoteService;
        private readonly IBrowser _browser;

        private string _deviceName;
        private Contact _selectedContact;
        private bool _addNewDeviceSuccessful;
        private string _selectedContactName;
        private Validatable<string> _macAddress;
        /// <summary>
        /// Paging cursors shared by the picker callbacks. _page and _totalPages track plain
        /// browsing, while _currentPage and _toBeLoadedPage track the current search;
        /// _accountSearchTerm keeps the last non-blank term so later search calls can fetch further
        /// pages.
        /// </summary>
        private int _totalPages = 0;
        private int _page = 0;
        private int _currentPage = 0;
        private int _toBeLoadedPage;
        private string _accountSearchTerm;
        #endregion Fields

        #region Public Properties

        public bool CanExecuteAssignedContactPickerCommand
        {
            get => HasAdminPermission;
        }

        public bool CanExecuteAddNetworkDeviceCommand
        {
            // Reduces to: MAC valid, and if the user has the permission, a contact must also be
            // chosen. Without the permission the request falls back to the user's own contact id.
            get => MacAddress.IsValid && (!HasAdminPermission || (HasAdminPermission && SelectedContact != null));
        }

        public IAsyncCommand AssignedContactPickerCommand { get; }

        public IAsyncCommand AddNetworkDeviceCommand { get; }

        public IAsyncCommand OpenMacAddressTooltipUrlCommand { get; }

        public IAsyncCommand ErrorLinkCommand { get; }

        public Contact SelectedContact
        {
            get => _selectedContact;
            set => SetProperty(ref _selectedContact, value);
        }

        public string SelectedContactName
        {
            get => _selectedContactName;
            set => SetProperty(ref _selectedContactName, value);
        }

        public string DeviceName
        {
            get => _deviceName;
            set => SetProperty(ref _deviceName, value);
        }

        public Validatable<string> MacAddress
        {
            get => _macAddress;
            set => SetProperty(ref _macAddress, value);
        }

        public bool AddNewDeviceSuccessful
        {
            get => _addNewDeviceSuccessful;
            set => SetProperty(ref _addNewDeviceSuccessful, value);
        }

        /// <summary>
        /// Evaluated on every access rather than cached, so it reflects the user context at the
        /// time it is read.
        /// </summary>
        public bool HasAdminPermission => UserContext.HasPermission(Permission.ViewContactSearchComponent);

        #endregion Public Properties

        #region Constructors

        public AddNetworkDevicePageViewModel(IBaseService baseService,
                                             IContactRemoteService contactRemoteService,
                                             INetworkDeviceRemoteService networkDeviceRemoteService,
                                             IUiConfigurationRemoteService uiConfigurationRemoteService,
                                             IBrowser browser)
                                             : base(baseService)
        {
            _contactRemoteService = contactRemoteService;
            _networkDeviceRemoteService = networkDeviceRemoteService;
            _uiConfigurationRemoteService = uiConfigurationRemoteService;
            _browser = browser;

            // Can-execute results are only re-evaluated when RaiseCanExecuteChanged is called,
            // which happens on MAC changes and picker selection.
            AssignedContactPickerCommand = new CustomAsyncCommand(ExecuteAssignedContactPickerCommand, CanExecuteAssignedContactPicker);
            AddNetworkDeviceCommand = new CustomAsyncCommand(AddNetworkDeviceAsync, CanExecuteAddNetworkDevice);
            OpenMacAddressTooltipUrlCommand = new CustomAsyncCommand(OpenUrlAsync);
            ErrorLinkCommand = new CustomAsyncCommand(OpenRaiseQuestionPageAsync);

            AddNewDeviceSuccessful = false;

            // Setup creates MacAddress, so it must run before the ValueChanged subscription below,
            // otherwise MacAddress would still be null.
            Setup();

            MacAddress.ValueChanged += MacAddressHasChanged;

            // Users without the permission cannot pick a contact, so their own name is shown as
            // the assignee.
            if (!HasAdminPermission)
            {
                SelectedContactName = UserContext.PersonalName.ToString(GalroNex.Pantheon.Models.Models.Common.PersonName.PersonalNameFormat.Firstname_space_Lastname, Translator.CurrentCultureInfo);
            }
        }

        #endregion Constructors

        #region Lifecycle

        public override async Task<bool> CanNavigateFromAsync(INavigationParameters navigationParameters)
        {
            // && binds tighter than ||, so this means a valid MAC, or a permitted user with a
            // contact, provided nothing was saved yet. For example, a valid MAC after a successful
            // save skips the prompt.
            if ((MacAddress.IsValid || HasAdminPermission && SelectedContact != null) &&
                !AddNewDeviceSuccessful)
            {
                // Only back and tab navigation prompt; other navigation modes fall through to the
                // base check without confirmation.
                if (navigationParameters.NavigationMode is NavigationMode.Back or NavigationMode.TabSelection)
                {
                    const string confirmationMessage = "Devices not registered will be lost. Are you sure you want to leave this page?";
                    var popupParameters = new NavigationParameters
                    {
                        [ParameterKeys.PopUpMessage] = Translator[confirmationMessage]
                    };

                    // The popup's boolean result decides whether navigation proceeds.
                    return await PopupService.ShowPopupWithResult<LeaveConfirmationPopupPageViewModel, bool>(popupParameters);
                }
            }

            return await base.CanNavigateFromAsync(navigationParameters);
        }

        public override void Destroy()
        {
            base.Destroy();

            // Detaches the handler subscribed in the constructor so the MAC value no longer holds
            // a reference to this view model.
            MacAddress.ValueChanged -= MacAddressHasChanged;
        }
        #endregion Lifecycle

        #region Private Methods
        private async Task AddNetworkDeviceAsync()
        {
            // The loader is hidden before branching, so both the success and the failure paths run
            // with it dismissed.
            ShowLoader();

            var request = new CreateNetworkDeviceRequest
            {
                MacAddress = MacAddress.Value,
                DeviceName = DeviceName,
                ContactId = SelectedContact != null ? SelectedContact.ContactId : UserContext.ContactId
            };

            var result = await ProcessRequest(() => _networkDeviceRemoteService.CreateNetworkDevice(request));

            HideLoader();

            if (result.IsSuccessful)
            {
                // Set before navigating back so CanNavigateFromAsync does not show the leave
                // confirmation for this departure.
                AddNewDeviceSuccessful = true;

                AnalyticsService.AddNetworkDeviceSuccessTelemetry(ActionType.Touch);

                // The NetworkDeviceAdded flag tells the previous page that a device was created.
                await NavigationService.NavigateBackAsync(new NavigationParameters
                {
                    [ParameterKeys.NetworkDeviceAdded] = true
                });

                ToastService.Toast(null, Translator[ConfirmationMessages.MacAddressRegistrationSuccessMessage], ToastType.Success);
            }
            else
            {
                // A hash collision status gets its own message; every other failure shares the
                // generic action-failed message.
                var toastMessage = result.Status == ResponseStatus.HashCollisionOccurred
                    ? Translator[ErrorMessages.UpdateNetworkDeviceHashCollisionOccurredMessage]
                    : Translator[ErrorMessages.ActionExecutionFailedMessage];

                ToastService.Toast(string.Empty, toastMessage, ToastType.Error);
            }
        }

        private async Task OpenUrlAsync()
        {
            await _browser.OpenAsync(_macAddressTooltipUrl);
        }

        private void MacAddressHasChanged(object sender, EventArgs e)
        {
            // The null-conditional covers events raised before the command exists.
            AddNetworkDeviceCommand?.RaiseCanExecuteChanged();
        }

        private void Setup()
        {
            // The rules run in order: required, general MAC format, then a pattern rejecting
            // randomized addresses. Both patterns come from the remote UI configuration.
            MacAddress = new Validatable<string>();
            MacAddress.AddRule(new RequiredValidationRule<string> { ValidationMessage = Translator[ErrorMessages.MacAddressRequiredMessage] });
            MacAddress.AddRule(new RegExValidationRule<string>(_uiConfigurationRemoteService.UiConfiguration.MacAddressRegex) { ValidationMessage = Translator[ErrorMessages.MacAddressInvalidFormatMessage] });
            MacAddress.AddRule(new RegExValidationRule<string>(_uiConfigurationRemoteService.UiConfiguration.MacAddressNotRandomizedRegex) { ValidationMessage = Translator[ErrorMessages.MacAddressRandomizedMessage] });
        }

        private ContactSearchRequest Request(string accountSearchTerm = null)
        {
            // A non-blank term builds a name search paged by _currentPage. Otherwise the browse
            // request is paged by _page. Either way the next page is requested, e.g. cursor 2 asks
            // for page 3.
            if (!string.IsNullOrWhiteSpace(accountSearchTerm))
            {
                return new ContactSearchRequest
                {
                    ContactName = accountSearchTerm,
                    Page = _currentPage + 1
                };
            }

            return new ContactSearchRequest
            {
                Page = _page + 1
            };
        }

        private async Task<ResponseData<IEnumerable>> GetItemsAsync()
        {
            // Resetting the browse cursor makes the initial load always request page 1.
            _page = 0;
            var pagedList = await _contactRemoteService.GetPagedAccountContacts(Request());

            if (pagedList.IsSuccessful)
            {
                if (pagedList.Data != null)
                {
                    // Both cursors start at the returned page. TotalPages also becomes the upper
                    // bound a new search copies into _toBeLoadedPage. On a failed call _totalPages
                    // keeps its previous value.
                    _totalPages = pagedList.Data.TotalPages;
                    _page = pagedList.Data.Page;
                    _currentPage = pagedList.Data.Page;
                }
                else
                {
                    _totalPages = 0;
                    _page = 0;
                    _currentPage = 0;
                }
            }

            // Results are materialized into a list. Data is null when the response carried no
            // data, and the status code and message are passed through.
            return new ResponseData<IEnumerable>(new ResponseData<IEnumerable>
            {
                Data = pagedList.Data?.Results?.ToList(),
                Message = pagedList.Message,
                StatusCode = pagedList.StatusCode
            });
        }

        private async Task<IEnumerable> ThresholdSourceLoadingFactory()
        {
            // Loads the next browse page while pages remain. For example, with _page 1 and
            // _totalPages 3 it requests page 2 and advances _page to 2. It returns null when
            // exhausted or on failure, and an empty list when a successful response has no data.
            if (_page < _totalPages)
            {
                var pagedList = await _contactRemoteService.GetPagedAccountContacts(Request());

                if (pagedList.IsSuccessful)
                {
                    var items = new List<Contact>();
                    if (pagedList.Data != null)
                    {
                        items = pagedList.Data.Results.ToList();
                        _page = pagedList.Data.Page;
                    }
                    return items;
                }
            }

            return null;
        }

        private async Task<IEnumerable> SearchAsync(string term)
        {
            if (!string.IsNullOrWhiteSpace(term))
            {
                // A non-blank term starts a new search: the limit is temporarily set to the browse
                // total, the cursor restarts and the term is stored. A blank or null term
                // continues paging the stored term.
                _toBeLoadedPage = _totalPages;
                _currentPage = 0;
                _accountSearchTerm = term;
            }

            // Example: term "ab" with _totalPages 5 requests page 1. A reply of page 1 of 2 sets
            // _currentPage 1 and _toBeLoadedPage 2. A later blank call fetches page 2, and the
            // next returns null since 2 < 2 fails.
            if (_currentPage < _toBeLoadedPage)
            {
                var pagedList = await _contactRemoteService.GetPagedAccountContacts(Request(_accountSearchTerm));

                if (pagedList.IsSuccessful)
                {
                    var items = new List<Contact>();
                    if (pagedList.Data != null)
                    {
                        items = pagedList.Data.Results.ToList();
                        _currentPage = pagedList.Data.Page;
                        _toBeLoadedPage = pagedList.Data.TotalPages;
                    }
                    return items;
                }
            }

            return null;
        }

        private bool CanExecuteAssignedContactPicker()
        {
            return CanExecuteAssignedContactPickerCommand;
        }

        private bool CanExecuteAddNetworkDevice()
        {
            return CanExecuteAddNetworkDeviceCommand;
        }

        private async Task ExecuteAssignedContactPickerCommand()
        {
            var pickerParameters = new PickerParameters
            {
                ItemsSourceFactory = GetItemsAsync,
                ThresholdSourceLoadingFactory = ThresholdSourceLoadingFactory,
                SearchFactory = SearchAsync,
                TitleSelector = f => ((Contact)f).PersonalName.ToString(GalroNex.Pantheon.Models.Models.Common.PersonName.PersonalNameFormat.Firstname_space_Lastname, Translator.CurrentCultureInfo),
                IdSelector = f => (f as Contact).ContactId,
                SelectedItems = new List<Contact>
                {
                    _selectedContact
                },
                ItemSelected = OnSelectionChanged,
                CheckIsSelectedFunc = CheckIfSelected
            };
            var parameters = new NavigationParameters
            {
                { ParameterKeys.PickerParameters, pickerParameters },
                { ParameterKeys.MultiSelect, true },
                { ParameterKeys.PlaceholderSearchBarText, Translator[TranslationKeySummary.SearchContactLabelText] },
                { ParameterKeys.PopUpMessage, Translator[TranslationKeySummary.ContactPickerConfirmSelectionMessage] }
            };

            await NavigationService.NavigateAsync<SingleSelectionPickerViewModel>(parameters);
        }

        private async Task OpenRaiseQuestionPageAsync()
        {
            // Passed to the question page as the reason for the help request.
            const int needHelpHashId = 834;
            var parameters = new NavigationParameters
            {
                [ParameterKeys.NeedHelpReasonHashId] = needHelpHashId
            };
            await NavigationService.NavigateAsync<RaiseQuestionPageViewModel>(parameters);
        }

        /// <summary>
        /// isSelected is not consulted: any callback replaces the selection and refreshes the
        /// displayed name. The add command is then re-evaluated, because its can-execute depends on
        /// SelectedContact.
        /// </summary>
        private void OnSelectionChanged(object item, bool isSelected)
        {
            SelectedContact = item as Contact;
            SelectedContactName = SelectedContact.PersonalName.ToString(GalroNex.Pantheon.Models.Models.Common.PersonName.PersonalNameFormat.Firstname_space_Lastname, Translator.CurrentCultureInfo);
            AddNetworkDeviceCommand.RaiseCanExecuteChanged();
        }

        private bool CheckIfSelected(object item)
        {
            var contact = item as Contact;
            // Matches by ContactId rather than by reference, so a contact instance from a newly
            // loaded page still shows as selected. The result is false when either side is null.
            return contact != null &&
                   SelectedContact != null &&
                   contact.ContactId == SelectedContact.ContactId;
        }
        #endregion Private Methods
    }
}
