/*
 * Backs a page for assigning a centre's key contacts to four roles: primary, invoice primary,
 * invoice additional and accounts payable. On navigation it takes the centre's key contacts from
 * parameters or loads them remotely, fetching each contact's full name concurrently. It then loads
 * the first page of team members and fills each role's selection and label. The picker command
 * opens a single-selection picker fed by TeamMembers, with paging and search callbacks that share
 * the page counters. Confirming a different member sends an update, then refreshes that role's
 * selection and patches AccountKeyContacts, which is handed back to the previous page on leaving.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Centres;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Contacts;
using GalroNex.Pantheon.Core.Common;
using GalroNex.Pantheon.Core.Common.Data;
using GalroNex.Pantheon.Core.Common.ViewModels.Picker;
using GalroNex.Pantheon.Core.Domain.Models.Centres;
using GalroNex.Pantheon.Core.Domain.Models.Common;
using GalroNex.Pantheon.Core.Domain.Models.Contacts;
using GalroNex.Pantheon.Core.Domain.RemoteServices;
using GalroNex.Pantheon.Core.Domain.RemoteServices.Abstractions;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.ViewModels;
using GalroNex.Pantheon.Models.Models.Accounts;
using GalroNex.Pantheon.Models.Models.Common;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Enums;
using GalroNex.Pantheon.Core.Common.Extensions;
using GalroNex.Pantheon.Core.Common.Utils;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Core.Team
{
    public class CentreKeyContactsPageViewModel : BaseViewModel
    {
        /// <summary>
        /// Remote services used here: key contact reads and updates, single contact lookups and
        /// team member pages, and centre lookups by number.
        /// </summary>
        private readonly IAccountKeyContactsRemoteService _accountKeyContactsRemoteService;
        private readonly IContactRemoteService _contactRemoteService;
        private readonly ICentreRemoteService _centreRemoteService;


        /// <summary>
        /// Built once in the constructor and exposed through ContactPickerCommand; its parameter is
        /// the role whose picker should open.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly IAsyncCommand<ContactRoleType> _contactPickerCommand;
        /// <summary>
        /// Arrives as a navigation parameter, is patched after each successful update and is passed
        /// back on navigating away.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private AccountKeyContacts _accountKeyContacts;
        #region Labels
        /// <summary>
        /// Full names shown for each role's current selection.
        /// </summary>
        private string _primaryContactSelectedLabel;
        private string _invoicePrimaryContactSelectedLabel;
        private string _invoiceAdditionalContactSelectedLabel;
        private string _accountsPayableContactSelectedLabel;
        #endregion

        #region Properties


        /// <summary>
        /// Financial account id sent with every update. It is first taken from the CentreId
        /// parameter and replaced by the id in the key contacts response when that load succeeds.
        /// </summary>
        private string _financialAccountId;

        
        /// <summary>
        /// Current selection per role. DisplayGuestPickerAsync reads these to mark the selected
        /// member and to ignore a confirmation of the same contact.
        /// </summary>
        private CompanyKeyContactModel _primaryContactSelected;
        private CompanyKeyContactModel _invoicePrimaryContactSelected;
        private CompanyKeyContactModel _invoiceAdditionalContactSelected;
        private CompanyKeyContactModel _accountsPayableContactSelected;
        /// <summary>
        /// Team members offered by the picker; GetNextTeamMembersPageAsync appends each further
        /// page to this list.
        /// </summary>
        private List<TeamMemberModel> _teamMembers;
        private List<CompanyKeyContactModel> _centreKeyContacts;
        private int _centreNumber;
        
        private Centre _centre;
        /// <summary>
        /// _totalPages and _pageIndex track the unfiltered member list. _pageIndex is the last page
        /// loaded, so the next request asks for _pageIndex + 1.
        /// </summary>
        private int _totalPages;
        private int _pageIndex;
        /// <summary>
        /// _pageSize and _currentPage drive search paging. _pageSize is the page limit checked by
        /// search and _currentPage is the last search page fetched.
        /// </summary>
        private int _pageSize;
        private int _currentPage;

        /// <summary>
        /// Last non-blank query. A later search call with a blank query leaves it unchanged and
        /// fetches the next page of the same term.
        /// </summary>
        private string _searchTerm;
        public IAsyncCommand<ContactRoleType> ContactPickerCommand => _contactPickerCommand;

        public AccountKeyContacts AccountKeyContacts { get => _accountKeyContacts; set => _accountKeyContacts = value; }
        #endregion


        public CentreKeyContactsPageViewModel(
            IBaseService baseService,
            IAccountKeyContactsRemoteService accountKeyContactsRemoteService,
            IContactRemoteService contactRemoteService,
            ICentreRemoteService centreRemoteService) : base(baseService)
        {
            _contactRemoteService = contactRemoteService;
            _centreRemoteService = centreRemoteService;
            _accountKeyContactsRemoteService = accountKeyContactsRemoteService;
            Title = Translator[StringResources.CentreTitle_AddKeyContactSelect];
            HasBottomNavigationBar = true;
            // The command parameter selects which role's current contact the picker starts from.
            _contactPickerCommand = new CustomAsyncCommand<ContactRoleType>(DisplayGuestPickerAsync);
        }

        public int CentreNumber
        {
            get => _centreNumber;
            set => SetProperty(ref _centreNumber, value);
        }
        
        public List<CompanyKeyContactModel> CentreKeyContacts
        {
            get => _centreKeyContacts;
            set => SetProperty(ref _centreKeyContacts, value);
        }

        public List<TeamMemberModel> TeamMembers
        {
            get => _teamMembers;
            set => SetProperty(ref _teamMembers, value);
        }

        public Centre Centre
        {
            get => _centre;
            set => SetProperty(ref _centre, value);
        }

        public CompanyKeyContactModel PrimaryContactSelected
        {
            get => _primaryContactSelected;
            set => SetProperty(ref _primaryContactSelected, value);
        }

        public string PrimaryContactSelectedLabel
        {
            get => _primaryContactSelectedLabel;
            set => SetProperty(ref _primaryContactSelectedLabel, value);
        }
        
        
        public CompanyKeyContactModel InvoicePrimaryContactSelected
        {
            get => _invoicePrimaryContactSelected;
            set => SetProperty(ref _invoicePrimaryContactSelected, value);
        }

        public string InvoicePrimaryContactSelectedLabel
        {
            get => _invoicePrimaryContactSelectedLabel;
            set => SetProperty(ref _invoicePrimaryContactSelectedLabel, value);
        }

        public CompanyKeyContactModel InvoiceAdditionalContactSelected
        {
            get => _invoiceAdditionalContactSelected;
            set => SetProperty(ref _invoiceAdditionalContactSelected, value);
        }

        public string InvoiceAdditionalContactSelectedLabel
        {
            get => _invoiceAdditionalContactSelectedLabel;
            set => SetProperty(ref _invoiceAdditionalContactSelectedLabel, value);
        }
        
        public CompanyKeyContactModel AccountsPayableContactSelected
        {
            get => _accountsPayableContactSelected;
            set => SetProperty(ref _accountsPayableContactSelected, value);
        }

        public string AccountsPayableContactSelectedLabel
        {
            get => _accountsPayableContactSelectedLabel;
            set => SetProperty(ref _accountsPayableContactSelectedLabel, value);
        }


        private string _imageUrl;

        public string ImageUrl { get => _imageUrl; set => SetProperty(ref _imageUrl, value); }

        /// <summary>
        /// Joins the tooltip title and seven step strings, each on its own line.
        /// </summary>
        public string GetKeyContactTooltip
        {
            get => Translator[StringResources.GlobalSearch_KeyContact_Title] +
                Environment.NewLine + Translator[StringResources.GlobalSearch_KeyContact_UserStepOne] +
                Environment.NewLine + Translator[StringResources.GlobalSearch_KeyContact_UserStepTwo] +
                Environment.NewLine + Translator[StringResources.GlobalSearch_KeyContact_UserStepThree] +
                Environment.NewLine + Translator[StringResources.GlobalSearch_KeyContact_UserStepFour] +
                Environment.NewLine + Translator[StringResources.GlobalSearch_KeyContact_UserStepFive] +
                Environment.NewLine + Translator[StringResources.GlobalSearch_KeyContact_UserStepSix] +
                Environment.NewLine + Translator[StringResources.GlobalSearch_KeyContact_UserStepSeven];

        }

        /// <summary>
        /// Runs before OnNavigatedToAsync. It takes any key contacts list and centre id passed in
        /// and shows the loader, which OnNavigatedToAsync hides on both of its branches.
        /// </summary>
        public override async Task InitializeAwareAsync(INavigationParameters navigationParameters)
        {
            if (navigationParameters != null)
            {
                // When a list is supplied here, OnNavigatedToAsync skips the remote key contacts
                // load because CentreKeyContacts is no longer null.
                if (navigationParameters.TryGetValue(NavigationParameter.PageParameter.CentreKeyContactsList,
                        out List<CompanyKeyContactModel> centreKeyContacts))
                {
                    CentreKeyContacts = centreKeyContacts;
                }

                if (navigationParameters.TryGetValue(NavigationParameter.PageParameter.CentreId,
                        out string centreId))
                {
                    // Provisional id; a successful GetCentreKeyContacts overwrites it.
                    _financialAccountId = centreId;
                }
            }

            ShowLoader();
            await base.InitializeAwareAsync(navigationParameters);
        }

        public override async Task OnNavigatedToAsync(INavigationParameters navigationParameters,
            CancellationToken cancellationToken)
        {
            await base.OnNavigatedToAsync(navigationParameters, cancellationToken);

            // Loads data on forward navigation, or on back navigation only when a Centre parameter
            // is present. A plain return from the picker keeps the current state and only hides
            // the loader.
            if (navigationParameters != null && (navigationParameters.NavigationMode != NavigationMode.Back ||
                navigationParameters.ContainsKey(NavigationParameter.PageParameter.Centre)))
            {
                try
                {
                    if (navigationParameters.TryGetValue(NavigationParameter.PageParameter.KeyContact,
                            out AccountKeyContacts accountKeyContacts))
                    {
                        AccountKeyContacts = accountKeyContacts;
                    }

                    // Loads remotely only if no list came through InitializeAwareAsync. The centre
                    // also sets CentreNumber, which the request uses.
                    if (navigationParameters.TryGetValue(NavigationParameter.PageParameter.Centre, out Centre centre) && this.CentreKeyContacts == null)
                    {
                        await GetCentreKeyContacts(centre, cancellationToken);
                    }

                    // Runs in both cases, but does nothing unless CentreKeyContacts is set.
                    await GetTeamMembersAsync(cancellationToken);
                }
                finally
                {
                    // Hides the loader from InitializeAwareAsync even if a load throws.
                    HideLoader();
                }

            }
            else
            {
                HideLoader();
            }
        }

        /// <summary>
        /// Passes the possibly edited AccountKeyContacts on to the next page, updating an existing
        /// entry or adding one, so the caller sees role changes made here.
        /// </summary>
        public override Task OnNavigatedFromAsync(INavigationParameters navigationParameters)
        {
            if (AccountKeyContacts != null)
            {
                if (navigationParameters.ContainsKey(NavigationParameter.PageParameter.KeyContact))
                {
                    navigationParameters.Update(NavigationParameter.PageParameter.KeyContact, AccountKeyContacts);
                }
                else
                {
                    navigationParameters.Add(NavigationParameter.PageParameter.KeyContact, AccountKeyContacts);
                }
            }

            return base.OnNavigatedFromAsync(navigationParameters);
        }

        /// <summary>
        /// Sets the centre first, because the request uses CentreNumber and each built model reads
        /// Centre.CentreNumber.
        /// </summary>
        private async Task GetCentreKeyContacts(Centre centre, CancellationToken cancellationToken = default)
        {
            GetCentreFromResponse(centre);
            var response = await ProcessRequest(async () =>
                await _accountKeyContactsRemoteService.GetKeyContacts(CentreNumber,
                    cancellationToken));


            // On a failed response or empty data, CentreKeyContacts stays as it was.
            if (response.IsSuccessful && response.Data != null)
            {
                _financialAccountId = response.Data.FinancialAccountId;


                // ContactRoleName is the enum name lowercased, so PRIMARY_CONTACT becomes
                // primary_contact. The translation key comes from the enum's description.
                var centreKeyContacts = response.Data.KeyContacts.Select(x =>
                    new CompanyKeyContactModel
                    {
                        CentreNumber = Centre.CentreNumber,
                        ContactId = x.ContactId,
                        UseDefaultKeyContacts = response.Data.UseDefault, 
                        ContactRoleId = x.ContactRoleId,
                        ContactRoleName = x.ContactRoleId.ToString().ToLowerInvariant(),
                        KeyContactRoleNameTranslation =
                            Translator[x.ContactRoleId.GetDescription()],

                    }).ToList();
                // Starts one GetContact request per key contact and awaits them together, so names
                // load concurrently. A contact listed under several roles gets one request per
                // listing.
                var _tasks = new List<Task<ResponseData<Contact>>>();
                foreach (var companyKeyContactModel in centreKeyContacts)
                {
                    var task = ProcessRequest(async () =>
                        await _contactRemoteService.GetContact(companyKeyContactModel.ContactId, cancellationToken));
                   
                    _tasks.Add(task);
                }
                
                await Task.WhenAll(_tasks);
              
                // Every task has already finished, so awaiting each one only unwraps its result. A
                // failed lookup leaves FullName unset for that contact.
                foreach (var task in _tasks)
                {
                    var result = await task;
                    if (result.IsSuccessful)
                    {
                        // Uses FindAll because one contact can hold several roles; each matching
                        // model receives the name.
                        var centreKeyContact  = centreKeyContacts.FindAll(x => x.ContactId == result.Data.ContactId);
                        foreach (var companyKeyContactModel in centreKeyContact)
                        {
                            companyKeyContactModel.FullName = result.Data.PersonalName.ToString(PersonalNameFormat.FullName,
                                Translator.CurrentCultureInfo);

                        }
                    }
                    
                }

                // Assigned through the property setter only after every lookup has finished and
                // the names are filled in.
                CentreKeyContacts = centreKeyContacts.ToList();
            }
        }

        /// <summary>
        /// Runs only when key contacts exist. If no centre is set, it fetches one from the first
        /// key contact's centre number, in parallel with the first team member page. It then sets
        /// each role's selection.
        /// </summary>
        private async Task GetTeamMembersAsync(CancellationToken cancellationToken = default)
        {
            if (CentreKeyContacts != null)
            {
                var _tasks = new List<Task>();
                if (Centre == null && CentreKeyContacts.Count > 0)
                {
                    // This covers key contacts that came in by parameter without a Centre
                    // parameter.
                    _tasks.Add(GetCentre(CentreKeyContacts.First().CentreNumber, cancellationToken));
                }
                // Requests page _pageIndex + 1 with no name filter; on a fresh view model that is
                // page 1.
                var teamMembersTask = _contactRemoteService.GetContacts(CreateContactSearchRequest(), cancellationToken);
                _tasks.Add(teamMembersTask);
                await Task.WhenAll(_tasks);

                // The null-conditional reads leave TeamMembers null and the counters at 0 when the
                // response has no data.
                TeamMembers = teamMembersTask.Result.Data?.Results?.ToList();
                _totalPages = teamMembersTask.Result.Data?.TotalPages ?? 0;
                // Both counters take the returned page number. For example, page 1 of 5 sets
                // _pageIndex and _pageSize to 1 and _totalPages to 5.
                _pageIndex = _pageSize = teamMembersTask.Result.Data?.Page ?? 0;

                SetDefaultContactLabels();
            }
        }


        /// <summary>
        /// Leaves Centre unchanged when the lookup fails.
        /// </summary>
        private async Task GetCentre(int centreNumber, CancellationToken cancellationToken = default)
        {
            var response = await ProcessRequest(async () =>
                await _centreRemoteService.GetCentreByCentreNumber(centreNumber, cancellationToken));
            
            if(response.IsSuccessful)
                GetCentreFromResponse(response.Data);
        }

        /// <summary>
        /// Reads the number and image from the given centre, so it expects a non-null centre.
        /// </summary>
        private void GetCentreFromResponse(Centre centre)
        {
            Centre = centre;
            CentreNumber = Centre.CentreNumber;
            ImageUrl = Centre.PrimaryImage;
        }
        
        /// <summary>
        /// Public entry point that forwards to the saving logic.
        /// </summary>
        public async Task DataSelectionConfirmedAsync(TeamMemberModel item, ContactRoleType role)
        {
            await SliderPicker_DataSelectionConfirmedAsync(item, role);
        }
        
        /// <summary>
        /// Finds the role's current selection so the picker can mark it and skip a repeat
        /// confirmation. Any other role leaves it null.
        /// </summary>
        private async Task DisplayGuestPickerAsync(ContactRoleType contactRole)
        {
            CompanyKeyContactModel currentSelectedItem = null;
            switch (contactRole)
            {
                case ContactRoleType.PRIMARY_CONTACT:
                    currentSelectedItem = PrimaryContactSelected;
                    break;
                case ContactRoleType.ADDITIONAL_CONTACT_INVOICE:
                    currentSelectedItem = InvoiceAdditionalContactSelected;
                    break;
                case ContactRoleType.CONTACT:
                    currentSelectedItem = InvoicePrimaryContactSelected;
                    break;
                case ContactRoleType.CONTACT_ACCOUNTS_PAYABLE:
                    currentSelectedItem = AccountsPayableContactSelected;
                    break;
            }

            // previosItem keeps the selection as it was when the picker opened.
            // currentSelectedItem is captured by the callbacks below and replaced as the user taps
            // items.
            var previosItem = currentSelectedItem;

            var pickerParameters = new PickerParameters
            {
                ItemsSourceFactory = () =>
                {
                    // The first items are the already loaded TeamMembers, wrapped with status 200
                    // and not fetched again. Later pages come from GetNextTeamMembersPageAsync and
                    // searches from GetTeamMemberSearching.
                    return Task.FromResult(new ResponseData<IEnumerable>(TeamMembers, 200));
                },

                ThresholdSourceLoadingFactory = GetNextTeamMembersPageAsync,
                TitleSelector = o => ((TeamMemberModel)o).PersonalName.ToString(PersonalNameFormat.FullName, Translator.CurrentCultureInfo),
                SearchFactory = async query => await GetTeamMemberSearching(query),
                ItemSelected = (o, b) =>
                {
                    // Only a selection (b true) updates the local choice; nothing is saved until
                    // the user confirms.
                    if (b)
                    {
                            var guestLocal = (TeamMemberModel)o;
                            currentSelectedItem = new CompanyKeyContactModel
                        {
                            ContactId = guestLocal.Id,
                            ContactRoleId = contactRole,
                            FullName =
                                guestLocal.PersonalName.ToString(PersonalNameFormat.FullName,
                                    Translator.CurrentCultureInfo),
                        };
                        
                    }
                },
                CheckIsSelectedFunc = o =>
                {
                    var guest = (TeamMemberModel)o;
                    if (guest == null)
                        return false;

                    // Compares ids with the local choice, so the mark follows taps before they are
                    // confirmed.
                    return guest.Id == currentSelectedItem?.ContactId;
                },
                DataSelectionConfirmed = new Command<TeamMemberModel>(async (item) =>
                {

                    // Skips null and the contact that already held the role when the picker
                    // opened. For example, if member 42 was primary and 42 is confirmed again, no
                    // update is sent.
                    if (item != null && (previosItem == null || previosItem.ContactId != item.Id))
                    {
                        await DataSelectionConfirmedAsync(item, contactRole);
                    }
                })
            };

            var navigationParameters = new NavigationParameters()
            {
                { NavigationParameter.PageParameter.PickerParameters, pickerParameters },
                { NavigationParameter.PageParameter.PickerTitle,
                    Translator[StringResources.CentreTitle_AddKeyContactSelect]},
                { NavigationParameter.ToolTip.ShowToolTip, true},
                { NavigationParameter.ToolTip.ToolTipText,Translator[StringResources.GlobalSearch_KeyContact_Tooltip]},
                { NavigationParameter.ToolTip.IsConfigured, true},
                { NavigationParameter.ToolTip.IsOnToolBar, true},

            };

            // Opens the picker page with these callbacks, its title and the key contact tooltip on
            // the toolbar.
            await NavigationService.NavigateAsync<SingleSelectionPickerViewModel>(navigationParameters);
        }


        /// <summary>
        /// Sends one update request for this centre containing only this role, with UseDefault
        /// false. Local state changes only after the request succeeds.
        /// </summary>
        private async Task SliderPicker_DataSelectionConfirmedAsync(TeamMemberModel teamMember, ContactRoleType contactRole)
        {
            var contactToAdd = new List<KeyContactDto>()
            {
                new KeyContactDto
                {
                    ContactId = teamMember.Id,
                    ContactRoleId = contactRole,
                    
                }
            };
            var keyContactUpdate = new List<CentreKeyContactsUpdateRequestDto>()
            {
                new CentreKeyContactsUpdateRequestDto()
                {
                    CentreNumber = CentreNumber,
                    FinancialAccountId = _financialAccountId,
                    ContactRoles = contactToAdd,
                    UseDefault = false
                }
            };
            
            // The loader covers only the request and is hidden before the result is checked.
            ShowLoader();
            var response = await ProcessRequest(async () => await _accountKeyContactsRemoteService
                .UpdateCentreKeyContacts(keyContactUpdate));

            HideLoader();
            if (response.IsSuccessful)
            {
                var companyKeyContactModel = new CompanyKeyContactModel()
                {
                    CentreNumber = CentreNumber,
                    ContactId = teamMember.Id,
                    ContactRoleId = contactRole,
                    FullName = teamMember.PersonalName.ToString(PersonalNameFormat.FullName,
                        Translator.CurrentCultureInfo)
                };

                // Updates the role's selection and label from the saved member.
                SetValueLabel(companyKeyContactModel, contactRole);
                
                // Keeps the shared AccountKeyContacts in step. The centre's entry for this role
                // gets the new contact id, or a new KeyContact is appended when the role had none;
                // appending copies KeyContacts to a list and reassigns it.
                if (AccountKeyContacts != null)
                {
                  var centreKeyContact =  AccountKeyContacts.CentresKeyContacts.FirstOrDefault(x => x.CentreNumber == CentreNumber);
                  var centreKeyContactToUpdate = centreKeyContact.KeyContacts.FirstOrDefault(x => x.ContactRoleId == contactRole);

                  if (centreKeyContactToUpdate == null)
                  {
                      var centreKeyContactList = centreKeyContact.KeyContacts.ToList();
                      centreKeyContactList.Add(new KeyContact
                      {
                          ContactId = teamMember.Id,
                          ContactRoleId = contactRole
                      });
                      
                      centreKeyContact.KeyContacts = centreKeyContactList;
                  }
                  else
                  {
                      centreKeyContactToUpdate.ContactId = teamMember.Id;
                  }
              
                }
               
            }
        }

        /// <summary>
        /// Roles outside these four cases change nothing.
        /// </summary>
        private void SetValueLabel(CompanyKeyContactModel companyKeyContactModel, ContactRoleType contactRole)
        {
            switch (contactRole)
            {
                case ContactRoleType.PRIMARY_CONTACT:
                    PrimaryContactSelected = companyKeyContactModel;
                    PrimaryContactSelectedLabel = companyKeyContactModel.FullName;
                    break;
                
                case ContactRoleType.ADDITIONAL_CONTACT_INVOICE:
                    InvoiceAdditionalContactSelected = companyKeyContactModel;
                    InvoiceAdditionalContactSelectedLabel = companyKeyContactModel.FullName;
                    break;
                
                case ContactRoleType.CONTACT:
                    InvoicePrimaryContactSelected = companyKeyContactModel;
                    InvoicePrimaryContactSelectedLabel = companyKeyContactModel.FullName;
                    break;
                case ContactRoleType.CONTACT_ACCOUNTS_PAYABLE:
                    AccountsPayableContactSelected = companyKeyContactModel;
                    AccountsPayableContactSelectedLabel = companyKeyContactModel.FullName;
                    break;
            }
        }
        
        /// <summary>
        /// For each of the four roles, takes the first key contact with that role. A role with no
        /// match keeps its previous selection and label.
        /// </summary>
        private void SetDefaultContactLabels()
        {
            if (CentreKeyContacts != null)
            {
                var primary = CentreKeyContacts.FirstOrDefault(x => x.ContactRoleId == ContactRoleType.PRIMARY_CONTACT);
                if (primary != null)
                {
                    PrimaryContactSelected = primary;
                    PrimaryContactSelectedLabel = primary.FullName;
                }

                var invoicePrimary = CentreKeyContacts.FirstOrDefault(x =>
                    x.ContactRoleId == ContactRoleType.CONTACT);
                if (invoicePrimary != null)
                {
                    InvoicePrimaryContactSelected = invoicePrimary;
                    InvoicePrimaryContactSelectedLabel = invoicePrimary.FullName;
                }
                var invoiceAdditional = CentreKeyContacts.FirstOrDefault(x =>
                    x.ContactRoleId == ContactRoleType.ADDITIONAL_CONTACT_INVOICE);
                if (invoiceAdditional != null)
                {
                    InvoiceAdditionalContactSelected = invoiceAdditional;
                    InvoiceAdditionalContactSelectedLabel = invoiceAdditional.FullName;
                }
                var accountsPayable = CentreKeyContacts.FirstOrDefault(x =>
                    x.ContactRoleId == ContactRoleType.CONTACT_ACCOUNTS_PAYABLE);
                if (accountsPayable != null)
                {
                    AccountsPayableContactSelected = accountsPayable;
                    AccountsPayableContactSelectedLabel = accountsPayable.FullName;
                }
   
            }
        }

        /// <summary>
        /// Returns null once the last known page is loaded, which stops further loading. For
        /// example, with _totalPages 3 and _pageIndex 3, no request is sent.
        /// </summary>
        private async Task<IEnumerable> GetNextTeamMembersPageAsync()
        {
            if (_pageIndex >= _totalPages)
                return null;

            var response =
                await _contactRemoteService.GetContacts(CreateContactSearchRequest());
            if (!response.IsSuccessful)
                return null;

            // A response without data gives an empty page and resets _pageIndex to 0, so the next
            // call asks for page 1 again.
            var result = response.Data != null ? response.Data.Results.ToList() : new List<TeamMemberModel>();

            _pageIndex = response.Data?.Page ?? 0;
            TeamMembers.AddRange(result);

            return result;
        }

        /// <summary>
        /// A non-blank query builds a name search for page _currentPage + 1; otherwise it builds an
        /// unfiltered request for page _pageIndex + 1. For example, _currentPage 2 gives search
        /// page 3.
        /// </summary>
        private ContactSearchRequest CreateContactSearchRequest(string query = null)
        {
            return !string.IsNullOrWhiteSpace(query) ? new ContactSearchRequest
            {
                ContactName = query,
                Page = _currentPage + 1,
            } : new ContactSearchRequest
            {
                Page = _pageIndex + 1
            };
            
        }

        /// <summary>
        /// A new non-blank query resets search paging: the limit becomes _totalPages and the page
        /// becomes 0, so page 1 is requested first. A blank query continues the last stored term.
        /// </summary>
        private async Task<IEnumerable> GetTeamMemberSearching(string searchValue)
        {
            if (!string.IsNullOrWhiteSpace(searchValue))
            {
                _pageSize = _totalPages;
                _currentPage = 0;
                _searchTerm = searchValue;
            }

            // Returns null once the search has reached its page limit.
            if (_currentPage >= _pageSize)
                return null;

           

            var response =
                await _contactRemoteService.GetContacts(CreateContactSearchRequest(_searchTerm));
            if (!response.IsSuccessful)
                return null;

            var result = response.Data != null ? response.Data.Results.ToList() : new List<TeamMemberModel>();

            // The counters follow the response. Without data, _currentPage becomes 0 and the limit
            // falls back to _totalPages.
            _currentPage = response.Data?.Page ?? 0;
            _pageSize = response.Data?.TotalPages ?? _totalPages;
            
            return result;
        }
    }
}
