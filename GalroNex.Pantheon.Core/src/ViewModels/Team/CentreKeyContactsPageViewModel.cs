/*
 * Backs a page that shows and changes four key contact roles of one centre: primary, invoice
 * primary, invoice additional and accounts payable. InitializeAwareAsync takes any contacts and
 * account id passed in, and OnNavigatedToAsync fetches the centre's key contacts when none were
 * passed. LoadDataAsync then loads the first page of team members and fills the four role
 * selections. ContactPickerCommand opens a picker fed from TeamMembers, with paging and search
 * driven by the shared page counters. Confirming a different member sends an update and, on
 * success, refreshes the selection and the AccountKeyContacts model, which OnNavigatedFromAsync
 * hands back to the previous page.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

using GalroNex.Pantheon.Api.PantheonApi.Dto.Centres;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Contacts;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Common.ViewModels;
using GalroNex.Pantheon.Core.Common.ViewModels.Picker;
using GalroNex.Pantheon.Core.Extensions.Extensions;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Models.Models.Accounts;
using GalroNex.Pantheon.Models.Models.Centres;
using GalroNex.Pantheon.Models.Models.Common;
using GalroNex.Pantheon.Models.Models.Contacts;

namespace GalroNex.Pantheon.Core.ViewModels.Team
{
    /// <summary>
    /// Each role has a selected model and a separate label holding that model's FullName; the label
    /// is what changes when a role is reassigned.
    /// </summary>
    public sealed class CentreKeyContactsPageViewModel : BaseViewModel
    {
        /// <summary>
        /// Used both to fetch a centre's key contacts and to send role changes.
        /// </summary>
        private readonly IAccountKeyContactsRemoteService accountKeyContactsRemoteService;

        /// <summary>
        /// Used for the pageable team member list and to fetch single contacts by id.
        /// </summary>
        private readonly IContactRemoteService contactRemoteService;

        private readonly ICentreRemoteService centreRemoteService;

        /// <summary>
        /// Holds the display name for the primary role; it is set together with
        /// primaryContactSelected.
        /// </summary>
        private string primaryContactSelectedLabel;

        private string invoicePrimaryContactSelectedLabel;

        private string invoiceAdditionalContactSelectedLabel;

        private string accountsPayableContactSelectedLabel;

        private string imageUrl;

        /// <summary>
        /// Also read by OpenContactPickerAsync to mark the current holder in the picker.
        /// </summary>
        private CompanyKeyContactModel primaryContactSelected;

        private CompanyKeyContactModel invoicePrimaryContactSelected;

        private CompanyKeyContactModel invoiceAdditionalContactSelected;

        private CompanyKeyContactModel accountsPayableContactSelected;

        /// <summary>
        /// Grows as the picker pulls more pages through LoadNextContactsPageAsync, and is the list
        /// the picker shows.
        /// </summary>
        private List<TeamMemberModel> teamMembers;

        /// <summary>
        /// Passed in by navigation, or built by LoadCentreKeyContactsAsync; a null value means
        /// nothing has been loaded yet.
        /// </summary>
        private List<CompanyKeyContactModel> centreKeyContacts;

        private int centreNumber;

        /// <summary>
        /// Comes from the CompanyId parameter or from the key contacts response, and is sent with
        /// every update request.
        /// </summary>
        private string financialAccountId;

        private GalroNex.Pantheon.Models.Models.Centres.Centre centre;

        /// <summary>
        /// Page counters for the unfiltered list; pages are 1-based and currentPage 0 means nothing
        /// fetched yet.
        /// </summary>
        private int totalPages;

        private int currentPage;

        /// <summary>
        /// Page counters for the current search term, kept apart so searching does not disturb the
        /// unfiltered paging.
        /// </summary>
        private int searchTotalPages;

        private int searchCurrentPage;

        /// <summary>
        /// Kept so that a call with a blank term can continue paging the last search.
        /// </summary>
        private string searchTerm;

        public CentreKeyContactsPageViewModel(
            IBaseService baseService,
            IAccountKeyContactsRemoteService accountKeyContactsRemoteService,
            IContactRemoteService contactRemoteService,
            ICentreRemoteService centreRemoteService) : base(baseService)
        {
            this.contactRemoteService = contactRemoteService;
            this.centreRemoteService = centreRemoteService;
            this.accountKeyContactsRemoteService = accountKeyContactsRemoteService;

            Title = this.Translator[TranslationKey.CenterKeyContactsPageTitle];

            HasBottomNavigationBar = true;

            // The bound role tells OpenContactPickerAsync which of the four selections to edit.
            ContactPickerCommand = new CustomAsyncCommand<ContactRoleType>(role => OpenContactPickerAsync(role));
        }

        public Xamarin.CommunityToolkit.ObjectModel.IAsyncCommand<GalroNex.Pantheon.Models.Models.Contacts.ContactRoleType> ContactPickerCommand { get; }

        /// <summary>
        /// Received from the SelectedCentre caller, patched in place after each successful update,
        /// and returned on navigating away.
        /// </summary>
        public AccountKeyContacts AccountKeyContacts { get; set; }

        public int CentreNumber
        {
            get => centreNumber;
            set => this.SetProperty(ref centreNumber, value);
        }

        public List<CompanyKeyContactModel> CentreKeyContacts
        {
            get => centreKeyContacts;
            set => this.SetProperty(ref centreKeyContacts, value);
        }

        public List<TeamMemberModel> TeamMembers
        {
            get => teamMembers;
            set => this.SetProperty(ref teamMembers, value);
        }

        public GalroNex.Pantheon.Models.Models.Centres.Centre Centre
        {
            get => centre;
            set => this.SetProperty(ref centre, value);
        }

        public CompanyKeyContactModel PrimaryContactSelected
        {
            get => primaryContactSelected;
            set => this.SetProperty(ref primaryContactSelected, value);
        }

        public string PrimaryContactSelectedLabel
        {
            get => primaryContactSelectedLabel;
            set => this.SetProperty(ref primaryContactSelectedLabel, value);
        }

        public CompanyKeyContactModel InvoicePrimaryContactSelected
        {
            get => invoicePrimaryContactSelected;
            set => this.SetProperty(ref invoicePrimaryContactSelected, value);
        }

        public string InvoicePrimaryContactSelectedLabel
        {
            get => invoicePrimaryContactSelectedLabel;
            set => this.SetProperty(ref invoicePrimaryContactSelectedLabel, value);
        }

        public CompanyKeyContactModel InvoiceAdditionalContactSelected
        {
            get => invoiceAdditionalContactSelected;
            set => this.SetProperty(ref invoiceAdditionalContactSelected, value);
        }

        public string InvoiceAdditionalContactSelectedLabel
        {
            get => invoiceAdditionalContactSelectedLabel;
            set => this.SetProperty(ref invoiceAdditionalContactSelectedLabel, value);
        }

        public CompanyKeyContactModel AccountsPayableContactSelected
        {
            get => accountsPayableContactSelected;
            set => this.SetProperty(ref accountsPayableContactSelected, value);
        }

        public string AccountsPayableContactSelectedLabel
        {
            get => accountsPayableContactSelectedLabel;
            set => this.SetProperty(ref accountsPayableContactSelectedLabel, value);
        }

        public string ImageUrl
        {
            get => imageUrl;
            set => this.SetProperty(ref imageUrl, value);
        }

        /// <summary>
        /// Joins seven translated lines with Environment.NewLine into one tooltip text.
        /// </summary>
        public string GetKeyContactTooltip
        {
            get
            {
                return this.Translator[TranslationKey.KeyContactPageGetKeyContactInfo1]
                    + Environment.NewLine
                    + this.Translator[TranslationKey.KeyContactPageGetKeyContactInfo2]
                    + Environment.NewLine
                    + this.Translator[TranslationKey.KeyContactPageGetKeyContactInfo3]
                    + Environment.NewLine
                    + this.Translator[TranslationKey.KeyContactPageGetKeyContactInfo4]
                    + Environment.NewLine
                    + this.Translator[TranslationKey.KeyContactPageGetKeyContactInfo5]
                    + Environment.NewLine
                    + this.Translator[TranslationKey.KeyContactPageGetKeyContactInfo6]
                    + Environment.NewLine
                    + this.Translator[TranslationKey.KeyContactPageGetKeyContactInfo7];
            }
        }

        /// <summary>
        /// Only records what the caller passed; the actual loading happens in OnNavigatedToAsync.
        /// </summary>
        public override async Task InitializeAwareAsync(INavigationParameters navigationParameters)
        {
            if (navigationParameters != null)
            {
                // Contacts given here make OnNavigatedToAsync skip fetching them again.
                if (navigationParameters.TryGetValue(NavigationParameter.CentreKeyContacts, out List<CompanyKeyContactModel> contacts))
                {
                    this.CentreKeyContacts = contacts;
                }

                if (navigationParameters.TryGetValue(NavigationParameter.CompanyId, out string companyId))
                {
                    this.financialAccountId = companyId;
                }
            }

            // The loader shown here is hidden by OnNavigatedToAsync, on both its early return and
            // its normal path.
            this.ShowLoader(false);

            await base.InitializeAwareAsync(navigationParameters);
        }

        public override async Task OnNavigatedToAsync(INavigationParameters navigationParameters, CancellationToken cancellationToken)
        {
            await base.OnNavigatedToAsync(navigationParameters, cancellationToken);

            // Coming back to this page, or returning with a centre listing result, keeps the
            // current state and only hides the loader.
            if (navigationParameters == null
                || navigationParameters.NavigationMode == NavigationMode.Back
                || navigationParameters.ContainsKey(NavigationParameter.CentreListingResult))
            {
                this.HideLoader(false);
                return;
            }

            // The finally block hides the loader even if a load throws or is cancelled.
            try
            {
                if (navigationParameters.TryGetValue(NavigationParameter.AccountKeyContacts, out AccountKeyContacts accountKeyContacts))
                {
                    this.AccountKeyContacts = accountKeyContacts;
                }

                if (navigationParameters.TryGetValue(NavigationParameter.SelectedCentre, out Centre selectedCentre))
                {
                    // Fetching is skipped when contacts were already supplied; if no centre and no
                    // contacts are given, LoadDataAsync finds CentreKeyContacts null and does
                    // nothing.
                    if (this.CentreKeyContacts == null)
                    {
                        await LoadCentreKeyContactsAsync(selectedCentre, cancellationToken);
                    }
                }

                await LoadDataAsync(cancellationToken);
            }
            finally
            {
                this.HideLoader(false);
            }
        }

        /// <summary>
        /// Puts the possibly changed AccountKeyContacts into the outgoing parameters, so the page
        /// navigated to can read the updated roles.
        /// </summary>
        public override Task OnNavigatedFromAsync(INavigationParameters navigationParameters)
        {
            if (AccountKeyContacts != null)
            {
                // Update is used when the key is already there and Add when it is not.
                if (navigationParameters.ContainsKey(NavigationParameter.AccountKeyContacts))
                {
                    navigationParameters.Update(NavigationParameter.AccountKeyContacts, AccountKeyContacts);
                }
                else
                {
                    navigationParameters.Add(NavigationParameter.AccountKeyContacts, AccountKeyContacts);
                }
            }

            return base.OnNavigatedFromAsync(navigationParameters);
        }

        /// <summary>
        /// Does nothing when CentreKeyContacts is null, so TeamMembers and the selections stay
        /// empty.
        /// </summary>
        private async Task LoadDataAsync(CancellationToken cancellationToken = default)
        {
            if (CentreKeyContacts != null)
            {
                List<Task> tasks = new();

                if (Centre == null && CentreKeyContacts.Count > 0)
                {
                    // Needed when the contacts were passed in without a centre. The centre number
                    // is taken from the first entry, which assumes every entry belongs to the same
                    // centre. An empty list leaves Centre unset.
                    tasks.Add(LoadCentreAsync(CentreKeyContacts.First().CentreNumber, cancellationToken));
                }

                // Runs at the same time as the optional centre load; with currentPage 0 at first
                // load this requests page 1.
                Task<ResponseData<PagedList<TeamMemberModel>>> contactsResponse = this.contactRemoteService.GetContacts(this.CreateContactSearchRequest(), cancellationToken);
                tasks.Add(contactsResponse);

                // Both tasks must finish before Result is read, so reading it below does not
                // block.
                await Task.WhenAll(tasks);

                // When the response has no Data, TeamMembers becomes null and totalPages 0, which
                // stops further page loads.
                this.TeamMembers = contactsResponse.Result.Data?.Results?.ToList();
                this.totalPages = contactsResponse.Result.Data?.TotalPages ?? 0;
                this.currentPage = this.searchTotalPages = contactsResponse.Result.Data?.Page ?? 0;

                // Runs last, so the role labels use the FullName values already on the contacts.
                this.SetSelectedContacts();
            }
        }

        /// <summary>
        /// On a failed response Centre stays as it was, and SetCentre is not called.
        /// </summary>
        private async Task LoadCentreAsync(int centreNumberToLoad, CancellationToken cancellationToken = default)
        {
            ResponseData<GalroNex.Pantheon.Models.Models.Centres.Centre> response = await base.ProcessRequest(() => this.centreRemoteService.GetCentreByCentreNumber(centreNumberToLoad, cancellationToken));

            if (response.IsSuccessful)
            {
                SetCentre(response.Data);
            }
        }

        /// <summary>
        /// Needs a non-null centre, because SetCentre reads its CentreNumber and image straight
        /// away.
        /// </summary>
        private async Task LoadCentreKeyContactsAsync(GalroNex.Pantheon.Models.Models.Centres.Centre selectedCentre, CancellationToken cancellationToken = default)
        {
            // Must come first: the request below uses CentreNumber, and the mapping reads
            // Centre.CentreNumber.
            this.SetCentre(selectedCentre);

            ResponseData<CentreKeyContacts> response = await base.ProcessRequest(() => accountKeyContactsRemoteService.GetKeyContacts(CentreNumber, cancellationToken));

            if (response.IsSuccessful && response.Data != null)
            {
                CentreKeyContacts centreKeyContacts = response.Data;
                this.financialAccountId = centreKeyContacts.FinancialAccountId;

                // Turns each returned role into a page model. ContactRoleName is the lowercase
                // enum name, so Primary becomes "primary", and the translation key comes from the
                // enum's description. FullName is left empty here and filled from the contact
                // lookups below.
                List<CompanyKeyContactModel> keyContacts
                = centreKeyContacts.KeyContacts.Select(keyContact => new CompanyKeyContactModel
                {
                    CentreNumber = Centre.CentreNumber,
                    ContactId = keyContact.ContactId,
                    UseDefaultKeyContacts = centreKeyContacts.UseDefault,
                    ContactRoleId = keyContact.ContactRoleId,
                    ContactRoleName = keyContact.ContactRoleId.ToString().ToLowerInvariant(),
                    KeyContactRoleNameTranslation = this.Translator[keyContact.ContactRoleId.GetDescription()],
                }).ToList();

                // Starts one GetContact request per key contact entry, and all of them run at the
                // same time.
                List<Task<ResponseData<Contact>>> tasks = new();

                foreach (var companyKeyContactModel in keyContacts)
                {
                    var contactTask
                    = base.ProcessRequest(
                        () => this.contactRemoteService.GetContact(companyKeyContactModel.ContactId, cancellationToken));
                    tasks.Add(contactTask);
                }

                await Task.WhenAll(tasks);

                foreach (var responseDataTask in tasks)
                {
                    // Every task has already finished, so awaiting it only takes its result.
                    ResponseData<Contact> r = await responseDataTask;

                    // A failed lookup is skipped, and that contact keeps an empty FullName.
                    if (!r.IsSuccessful)
                    {
                        continue;
                    }

                    // FindAll is used because one contact can hold several roles, and each entry
                    // with that id gets the name.
                    List<CompanyKeyContactModel> models
                    = keyContacts.FindAll(f => f.ContactId == r.Data.ContactId);

                    foreach (CompanyKeyContactModel model in models)
                    {
                        model.FullName = r.Data.PersonalName.ToString(Models.Models.Common.PersonName.PersonalNameFormat.LastFirst, this.Translator.CurrentCultureInfo);
                    }
                }

                // Assigning the property raises change notification with the finished list.
                this.CentreKeyContacts = keyContacts.ToList();
            }
        }

        /// <summary>
        /// Keeps Centre, CentreNumber and ImageUrl in step; a null centre throws when CentreNumber
        /// is read.
        /// </summary>
        private void SetCentre(Centre selectedCentre)
        {
            Centre = selectedCentre;
            CentreNumber = Centre.CentreNumber;
            ImageUrl = Centre.PrimaryImage;
        }

        /// <summary>
        /// Entry point for a confirmed picker choice; it forwards to UpdateKeyContactAsync.
        /// </summary>
        public async Task DataSelectionConfirmedAsync(
            TeamMemberModel item,
            ContactRoleType role)
        {
            await this.UpdateKeyContactAsync(item, role);
        }

        /// <summary>
        /// Updates both the model and the label of one role; roles other than the four handled here
        /// are ignored.
        /// </summary>
        private void SetSelectedContact(CompanyKeyContactModel companyKeyContactModel, ContactRoleType contactRoleType)
        {
            switch (contactRoleType)
            {
                case ContactRoleType.Primary:
                    this.PrimaryContactSelected = companyKeyContactModel;
                    this.PrimaryContactSelectedLabel = companyKeyContactModel.FullName;
                    break;
                case ContactRoleType.InvoiceAdditionalContact:
                    this.InvoiceAdditionalContactSelected = companyKeyContactModel;
                    this.InvoiceAdditionalContactSelectedLabel = companyKeyContactModel.FullName;
                    break;
                case ContactRoleType.InvoicePrimaryContact:
                    this.InvoicePrimaryContactSelected = companyKeyContactModel;
                    this.InvoicePrimaryContactSelectedLabel = companyKeyContactModel.FullName;
                    break;
                case ContactRoleType.AccountPayableContact:
                    this.AccountsPayableContactSelected = companyKeyContactModel;
                    this.AccountsPayableContactSelectedLabel = companyKeyContactModel.FullName;
                    break;
            }
        }

        /// <summary>
        /// Opens the picker for one role. model starts as the role's current holder and is replaced
        /// by ItemSelected, so the highlight follows the latest tap. currentModel keeps the holder
        /// from when the picker opened, and confirming is checked against it.
        /// </summary>
        private async Task OpenContactPickerAsync(ContactRoleType role)
        {
            CompanyKeyContactModel model = null;
            ContactRoleType roleType = role;
            switch (roleType)
            {
                case ContactRoleType.Primary:
                    model = this.PrimaryContactSelected;
                    break;
                case ContactRoleType.InvoiceAdditionalContact:
                    model = this.InvoiceAdditionalContactSelected;
                    break;
                case ContactRoleType.InvoicePrimaryContact:
                    model = this.InvoicePrimaryContactSelected;
                    break;
                case ContactRoleType.AccountPayableContact:
                    model = this.AccountsPayableContactSelected;
                    break;
            }

            var currentModel = model;

            var parameters
            = new PickerParameters
            {
                ItemsSourceFactory = () =>
                {
                    // Hands back the TeamMembers list already loaded, wrapped as a response with
                    // status 200, without calling the service.
                    return Task.FromResult(new ResponseData<IEnumerable>(TeamMembers, 200));
                },
                ThresholdSourceLoadingFactory = LoadNextContactsPageAsync,
                SearchFactory = SearchContactsAsync,
                IdSelector = (item) =>
                {
                    return (item as TeamMemberModel).Id;
                },
                TitleSelector = (item) =>
                {
                    return (item as TeamMemberModel).PersonalName.ToString(Pantheon.Models.Models.Common.PersonName.PersonalNameFormat.LastFirst, this.Translator.CurrentCultureInfo);
                },
                ItemSelected = (item, isSelected) =>
                {
                    // Deselecting does not clear model, so the last picked member stays
                    // highlighted.
                    if (isSelected)
                    {
                        var teamMemberModel = (TeamMemberModel)item;
                        // The new model has no CentreNumber; it is only used to compare ids for
                        // selection.
                        model = new CompanyKeyContactModel
                        {
                            ContactId = teamMemberModel.Id,
                            ContactRoleId = roleType,
                            FullName = teamMemberModel.PersonalName.ToString(Pantheon.Models.Models.Common.PersonName.PersonalNameFormat.LastFirst, this.Translator.CurrentCultureInfo),
                        };
                    }
                },
                CheckIsSelectedFunc = (item) =>
                {
                    var teamMember = (TeamMemberModel)item;

                    if (teamMember is null)
                    {
                        return false;
                    }

                    // Only the most recent pick, or the holder at open if nothing was picked, is
                    // shown as selected.
                    return teamMember.Id == model?.ContactId;
                },
                DataSelectionConfirmed = new Xamarin.Forms.Command<TeamMemberModel>(async (item) =>
                {
                    // No request is sent when nothing was chosen or when the chosen member already
                    // held the role.
                    if (item is not null && (currentModel is null || currentModel.ContactId != item.Id))
                    {
                        await DataSelectionConfirmedAsync(item, roleType);
                    }
                })
            };

            var navigationParameters = new NavigationParameters
            {
                { PickerConstants.PickerParameters, parameters },
                { PickerConstants.PlaceholderText, Translator[TranslationKey.OthersContactFullName] },
                { PickerConstants.UseThresholdLoading, true },
                { PickerConstants.TitleText, Translator[TranslationKey.ChangeKeyContactPickerTitle] },
                { PickerConstants.Searchable, true },
                { PickerConstants.IsMultiSelection, true },
            };

            await NavigationService.NavigateAsync<SingleSelectionPickerViewModel>(navigationParameters);
        }

        /// <summary>
        /// Sends a request for this centre only, with one role change and UseDefault false. The
        /// cast to ContactRoleTypeDto works by underlying numeric value, so both enums must keep
        /// matching values.
        /// </summary>
        private async Task UpdateKeyContactAsync(TeamMemberModel item, ContactRoleType roleType)
        {
            #region Key Contact Request

            List<KeyContactDto> keyContacts = new()
            {
                new()
                {
                    ContactId = item.Id,
                    ContactRoleId = (ContactRoleTypeDto)roleType
                }
            };

            List<CentreKeyContactsUpdateRequestDto> keyContactsRequest = new()
            {
                new()
                {
                    CentreNumber = CentreNumber,
                    FinancialAccountId = financialAccountId,
                    ContactRoles = keyContacts,
                    UseDefault = false
                }
            };

            #endregion

            // The loader covers only the update call, and it is hidden again before the result is
            // checked.
            this.ShowLoader(false);

            ResponseData<AccountKeyContacts> responseData
            = await base.ProcessRequest(() => accountKeyContactsRemoteService.UpdateCentreKeyContacts(keyContactsRequest));

            this.HideLoader(false);

            // On failure no local state changes and the old selection stays shown.
            if (responseData.IsSuccessful)
            {
                // Built from the picked member, so the label shows the new name without reloading
                // contacts.
                CompanyKeyContactModel companyKeyContact
                = new()
                {
                    CentreNumber = CentreNumber,
                    ContactId = item.Id,
                    ContactRoleId = roleType,
                    FullName = item.PersonalName.ToString(Models.Models.Common.PersonName.PersonalNameFormat.LastFirst, this.Translator.CurrentCultureInfo)
                };
                SetSelectedContact(companyKeyContact, roleType);

                //Update Account Model
                if (AccountKeyContacts != null)
                {
                    // If AccountKeyContacts has no entry for this centre, or that entry has no
                    // KeyContacts, the account model is left as it is.
                    CentreKeyContacts correspondingCentreKeyContacts
                    = AccountKeyContacts.CentresKeyContacts.FirstOrDefault(elm => elm.CentreNumber == CentreNumber);

                    KeyContact correspondingKeyContact
                    = correspondingCentreKeyContacts?.KeyContacts?.FirstOrDefault(elm => elm.ContactRoleId == roleType);

                    // An existing entry for the role gets the new contact id; otherwise a new
                    // entry for the role is appended.
                    if (correspondingKeyContact is not null)
                    {
                        correspondingKeyContact.ContactId = item.Id;
                    }
                    else
                    {
                        if (correspondingCentreKeyContacts?.KeyContacts != null)
                        {
                            // The collection is copied to a list, the new entry is added, and the
                            // copy is put back on KeyContacts.
                            List<KeyContact> l = correspondingCentreKeyContacts.KeyContacts.ToList();

                            l.Add(new KeyContact
                            {
                                ContactId = item.Id,
                                ContactRoleId = roleType
                            });

                            correspondingCentreKeyContacts.KeyContacts = l;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Find takes the first contact for each role. A role missing from the list keeps its
        /// earlier selection and label and is not cleared.
        /// </summary>
        private void SetSelectedContacts()
        {
            if (CentreKeyContacts != null)
            {
                CompanyKeyContactModel primary = CentreKeyContacts.Find(contact => contact.ContactRoleId == ContactRoleType.Primary);
                if (primary != null)
                {
                    PrimaryContactSelected = primary;
                    PrimaryContactSelectedLabel = primary.FullName;
                }

                CompanyKeyContactModel invoicePrimary = CentreKeyContacts.Find(contact => contact.ContactRoleId == ContactRoleType.InvoicePrimaryContact);
                if (invoicePrimary != null)
                {
                    InvoicePrimaryContactSelected = invoicePrimary;
                    InvoicePrimaryContactSelectedLabel = invoicePrimary.FullName;
                }

                CompanyKeyContactModel invoiceAdditional = CentreKeyContacts.Find(contact => contact.ContactRoleId == ContactRoleType.InvoiceAdditionalContact);
                if (invoiceAdditional != null)
                {
                    InvoiceAdditionalContactSelected = invoiceAdditional;
                    InvoiceAdditionalContactSelectedLabel = invoiceAdditional.FullName;
                }

                CompanyKeyContactModel accountsPayable = CentreKeyContacts.Find(contact => contact.ContactRoleId == ContactRoleType.AccountPayableContact);
                if (accountsPayable != null)
                {
                    AccountsPayableContactSelected = accountsPayable;
                    AccountsPayableContactSelectedLabel = accountsPayable.FullName;
                }
            }
        }

        /// <summary>
        /// Returns null when every page is loaded or the call fails; otherwise it returns the new
        /// page and also adds it to TeamMembers. For example, with currentPage 1 and totalPages 3
        /// it requests page 2 and sets currentPage to the page that comes back.
        /// </summary>
        private async Task<IEnumerable> LoadNextContactsPageAsync()
        {
            if (currentPage < totalPages)
            {
                ResponseData<PagedList<TeamMemberModel>> result = await this.contactRemoteService.GetContacts(this.CreateContactSearchRequest());

                if (result.IsSuccessful)
                {
                    // A successful response with no Data gives an empty page.
                    List<TeamMemberModel> collection = result.Data != null ? result.Data.Results.ToList() : new();
                    this.currentPage = result.Data?.Page ?? 0;
                    this.TeamMembers.AddRange(collection);
                    return collection;
                }
            }

            return null;
        }

        /// <summary>
        /// A non-blank term starts a new search from page 1, using totalPages as a first guess for
        /// its page count. A blank term continues the stored searchTerm. For example, "ann"
        /// requests page 1; if the response has page 1 of 2, the next blank call requests page 2,
        /// and the call after that returns null.
        /// </summary>
        private async Task<IEnumerable> SearchContactsAsync(string term)
        {
            if (!string.IsNullOrWhiteSpace(term))
            {
                searchTotalPages = totalPages;
                searchCurrentPage = 0;
                searchTerm = term;
            }

            if (searchCurrentPage < searchTotalPages)
            {
                ResponseData<PagedList<TeamMemberModel>> result = await this.contactRemoteService.GetContacts(this.CreateContactSearchRequest(searchTerm));

                if (result.IsSuccessful)
                {
                    var collection = result.Data != null ? result.Data.Results.ToList() : new();
                    this.searchCurrentPage = result.Data?.Page ?? 0;
                    // When the response has no Data, the page count falls back to the unfiltered
                    // totalPages.
                    this.searchTotalPages = result.Data?.TotalPages ?? totalPages;

                    return collection;
                }
            }

            return null;
        }

        /// <summary>
        /// A non-blank name builds a filtered request from the search counter; otherwise it uses
        /// the unfiltered counter. Both ask for the page after the last one fetched.
        /// </summary>
        private ContactSearchRequest CreateContactSearchRequest(string name = null)
        {
            if (!string.IsNullOrWhiteSpace(name))
            {
                return new ContactSearchRequest
                {
                    ContactName = name,
                    Page = this.searchCurrentPage + 1
                };
            }

            return new ContactSearchRequest
            {
                Page = this.currentPage + 1
            };
        }
    }
}
