/*
 * Backs the detail screen for one team member. The member arrives as a TeamMemberModel in the
 * navigation parameters, or is fetched by contact id when a deep link is preloaded. On the first
 * appearance it loads the contact, roles and account key contacts, plus memberships if permitted,
 * and awaits them together. It then loads the account and network devices, which need the
 * contact's data, and fills display strings that start as the translated None. Manage commands
 * open other pages, and the roles, key contacts or refresh flag those pages send back are applied
 * in OnNavigatedToAsync. The shared teamMember is changed by home centre edits and returned roles,
 * then handed back on back navigation unless the member was deleted.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Essentials;
using Xamarin.Forms;
using GalroNex.Pantheon.Core.Abstractions.Application;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Extensions;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Common.ViewModels;
using GalroNex.Pantheon.Core.Common.ViewModels.Picker;
using GalroNex.Pantheon.Core.Common.ViewModels.Popups;
using GalroNex.Pantheon.Core.Domain.Mappers;
using GalroNex.Pantheon.Core.Extensions.Extensions;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.ViewModels.Accounts;
using GalroNex.Pantheon.Core.ViewModels.Accounts.Utils;
using GalroNex.Pantheon.Core.ViewModels.Filters.Sort;
using GalroNex.Pantheon.Core.ViewModels.NetworkDevices;
using GalroNex.Pantheon.Core.ViewModels.OrganisationAndProfile;
using GalroNex.Pantheon.Diagnostics.Monitoring.Enums;
using GalroNex.Pantheon.Models.Models.Accounts;
using GalroNex.Pantheon.Models.Models.Centres;
using GalroNex.Pantheon.Models.Models.Common.PersonName;
using GalroNex.Pantheon.Models.Models.Contacts;
using GalroNex.Pantheon.Models.Models.Membership;
using GalroNex.Pantheon.Models.Models.NetworkDevice;

namespace GalroNex.Pantheon.Core.ViewModels.Team;

/// <summary>
/// Implements IDeepLinkAware through CanPreloadDeeplinkData, which can fill teamMember before
/// navigation so the normal load path finds it already set.
/// </summary>
public sealed class TeamMemberDetailViewModel : BaseViewModel, IDeepLinkAware
{
    private readonly IContactRemoteService contactsRemoteService;
    private readonly IAccountRemoteService accountsRemoteService;
    private readonly IMembershipRemoteService membershipsRemoteService;
    private readonly IAccountKeyContactsRemoteService accountKeyContactsRemoteService;
    private readonly INetworkDeviceRemoteService networkDeviceRemoteService;
    /// <summary>
    /// Used only to turn the fetched memberships into the subscription label.
    /// </summary>
    private readonly MembershipDataHelper membershipDataHelper;

    private bool isCurrentUser;
    /// <summary>
    /// Becomes true only after a successful delete, so OnNavigatedFromAsync stops returning the
    /// member as updated.
    /// </summary>
    private bool isDeleted;
    /// <summary>
    /// Set at the end of a full LoadTeamMemberAsync run; it blocks later reloads and enables the
    /// network device refresh in ViewModelToAppearingAsync.
    /// </summary>
    private bool isLoaded;
    /// <summary>
    /// Null until the contact request succeeds; network device navigation, the device request and
    /// the refresh check all read it.
    /// </summary>
    private string contactId;
    private TeamMemberModel teamMember;
    private ImageSource profileImage;
    private string name;
    private string initials;
    private string email;
    private string phone;
    private string company;
    /// <summary>
    /// Kept in step with teamMember.HomeCentre and read by the picker to mark the current centre.
    /// </summary>
    private Centre homeLocation;
    private string homeLocationLabel;
    private string adminPermissions;
    private string membershipSubscription;
    private string networkDevice;
    private string designatedAsAKeyContact;
    /// <summary>
    /// True when at least one of the four mapped key contact roles is found for this member;
    /// DeleteUserAsync uses it to refuse deleting an admin.
    /// </summary>
    private bool showKeyContactDetails;
    private bool hasKeyContactsDetail;
    private ObservableCollection<KeyContactDetail> keyContacts;
    /// <summary>
    /// Key contact data for the whole account, from the load or as returned by the key contacts
    /// page; GetKeyContactByRole filters it to this member.
    /// </summary>
    private AccountKeyContacts accountKeyContacts;

    public TeamMemberDetailViewModel(
        IBaseService baseService,
        IContactRemoteService contactsRemoteService,
        IAccountRemoteService accountsRemoteService,
        IMembershipRemoteService membershipsRemoteService,
        IAccountKeyContactsRemoteService accountKeyContactsRemoteService,
        INetworkDeviceRemoteService networkDeviceRemoteService,
        IFlowDirectionHelper flowDirectionHelper) : base(baseService)
    {
        this.contactsRemoteService = contactsRemoteService;
        this.accountsRemoteService = accountsRemoteService;
        this.membershipsRemoteService = membershipsRemoteService;
        this.accountKeyContactsRemoteService = accountKeyContactsRemoteService;
        this.networkDeviceRemoteService = networkDeviceRemoteService;
        // Built here from the base service's translator instead of being injected.
        this.membershipDataHelper = new MembershipDataHelper(baseService.Translator, flowDirectionHelper);

        HasBottomNavigationBar = true;
        // These labels start as the translated None and stay that way if their request fails,
        // because the setter methods below only overwrite on success.
        Company = Translator[StringConstants.None];
        HomeLocationLabel = Translator[StringConstants.None];
        AdministratorPermissions = Translator[StringConstants.None];
        MembershipSubscription = Translator[StringConstants.None];
        NetworkDevices = Translator[StringConstants.None];

        MyProfileCommand = new CustomAsyncCommand(MyProfileAsync);
        ManageHomeLocationCommand = new CustomAsyncCommand(ManageHomeLocation);
        ManageAdminPermissionsCommand = new CustomAsyncCommand(ManageAdminPermissionsAsync);
        ManageKeyContactsCommand = new CustomAsyncCommand(ManageKeyContactsAsync);
        ManageMembershipSubscriptionCommand = new CustomAsyncCommand(ManageMembershipSubscriptionAsync);
        ManageNetworkDevicesCommand = new CustomAsyncCommand(ManageNetworkDevicesAsync);
        // Disabled while IsBusy; OnIsBusyChanged raises CanExecuteChanged so the button follows
        // the busy state.
        DeleteUserCommand = new CustomAsyncCommand(DeleteUserAsync, () => !IsBusy);
    }

    #region Commands

    public ICommand MyProfileCommand { get; }

    public ICommand ManageHomeLocationCommand { get; }

    public IAsyncCommand ManageAdminPermissionsCommand { get; }

    public ICommand ManageKeyContactsCommand { get; }

    public ICommand ManageMembershipSubscriptionCommand { get; }

    public IAsyncCommand ManageNetworkDevicesCommand { get; }

    public IAsyncCommand DeleteUserCommand { get; }

    #endregion

    #region permissions

    /// <summary>
    /// These are computed on each read rather than stored, so anything they depend on must raise
    /// change notifications for them, as the IsCurrentUser setter does.
    /// </summary>
    public bool HasAccessKeyContactsPermission => UserContext.HasPermission(Features.ViewTeamKeyContacts);

    /// <summary>
    /// A user can always see their own network devices, even without the feature permission.
    /// </summary>
    public bool HasAccessContactNetworkDevicesPermission => UserContext.HasPermission(Features.ViewContactsNetworkDevices) || IsCurrentUser;

    /// <summary>
    /// As with devices, a user's own memberships are visible regardless of permission.
    /// </summary>
    public bool HasAccessContactsMembershipsPermission => UserContext.HasPermission(Features.ViewContactsMemberships) || IsCurrentUser;

    public bool HasUpdateKeyContactsPermission => UserContext.HasPermission(Features.EditTeamKeyContacts);

    /// <summary>
    /// A user may never edit their own admin roles.
    /// </summary>
    public bool HasUpdateContactRolesPermission => UserContext.HasPermission(Features.EditContactsAdminPermissions) && !IsCurrentUser;

    public bool HasUpdateContactHomeCentrePermission => UserContext.HasPermission(Features.EditContactsHomeLocation);

    public bool HasUpdateCompanyMembershipsPermission => UserContext.HasPermission(Features.EditContactsMembershipSubscription);

    /// <summary>
    /// A user may never delete themself.
    /// </summary>
    public bool HasDeleteContactPermission => UserContext.HasPermission(Features.Delete) && !IsCurrentUser;

    #endregion

    #region properties

    public bool IsCurrentUser
    {
        get => isCurrentUser;
        set
        {
            // After storing the value, notifications are raised for every computed property that
            // reads IsCurrentUser, even if the value did not change.
            SetProperty(ref isCurrentUser, value);
            
            OnPropertyChanged(nameof(HasUpdateContactRolesPermission));
            OnPropertyChanged(nameof(HasDeleteContactPermission));
            OnPropertyChanged(nameof(HomeLocationLabel));
            OnPropertyChanged(nameof(HasAccessContactsMembershipsPermission));
            OnPropertyChanged(nameof(HasAccessContactNetworkDevicesPermission));
        }
    }

    public ImageSource ProfileImage
    {
        get => profileImage;
        set => SetProperty(ref profileImage, value);
    }

    public string Name
    {
        get => name;
        set => SetProperty(ref name, value);
    }

    public string Initials
    {
        get => initials;
        set => SetProperty(ref initials, value);
    }

    public string Email
    {
        get => email;
        set => SetProperty(ref email, value);
    }

    public string Phone
    {
        get => phone;
        set
        {
            SetProperty(ref phone, value);
            // ShowPhone is derived from Phone, so the view is told to re-read it.
            OnPropertyChanged(nameof(ShowPhone));
        }
    }

    public string Company
    {
        get => company;
        set => SetProperty(ref company, value);
    }

    public string HomeLocationLabel
    {
        get => homeLocationLabel;
        set => SetProperty(ref homeLocationLabel, value);
    }

    public string AdministratorPermissions
    {
        get => adminPermissions;
        set => SetProperty(ref adminPermissions, value);
    }

    public string MembershipSubscription
    {
        get => membershipSubscription;
        set => SetProperty(ref membershipSubscription, value);
    }

    public string NetworkDevices
    {
        get => networkDevice;
        set => SetProperty(ref networkDevice, value);
    }

    public string DesignatedAsAKeyContact
    {
        get => designatedAsAKeyContact;
        set => SetProperty(ref designatedAsAKeyContact, value);
    }

    public bool HasKeyContactsDetail
    {
        get => hasKeyContactsDetail;
        set => SetProperty(ref hasKeyContactsDetail, value);
    }

    public ObservableCollection<KeyContactDetail> KeyContacts
    {
        get => keyContacts;
        set => SetProperty(ref keyContacts, value);
    }

    /// <summary>
    /// Hides the phone row when the number fails the validity check, including when the contact has
    /// no primary phone.
    /// </summary>
    public bool ShowPhone => PhoneNumberExtensions.CheckPhoneNumberValidity(Phone);

    #endregion

    #region ViewModel life cycle

    /// <summary>
    /// Forwards to the overload that takes parameters; a second overload with the same name takes a
    /// CancellationToken and rebuilds key contacts.
    /// </summary>
    public override Task InitializeAwareAsync(INavigationParameters navigationParameters)
        => ViewModelLoadingAsync(navigationParameters);

    public override Task OnNavigatedToAsync(INavigationParameters navigationParameters, CancellationToken cancellationToken)
        => ViewModelToAppearingAsync(navigationParameters, cancellationToken);

    public override Task OnNavigatedFromAsync(INavigationParameters navigationParameters)
    {
        // Only a back navigation returns the member, possibly changed here, under MemberUpdated.
        // After a delete, DeleteUserAsync has already sent MemberDeleted, so this is skipped.
        if (navigationParameters.NavigationMode == NavigationMode.Back && isDeleted is false)
        {
            navigationParameters.Add(StringConstants.MemberUpdated, teamMember);
        }

        return base.OnNavigatedFromAsync(navigationParameters);
    }

    #endregion

    /// <summary>
    /// Serves as the picker's ItemsSourceFactory. It copies the typed response's data, message and
    /// status code into an untyped ResponseData&lt;IEnumerable&gt; that the generic picker can
    /// consume.
    /// </summary>
    public async Task<ResponseData<IEnumerable>> GetHomeCentres()
    {
        var response = await accountsRemoteService.GetCentres(1, 10, true);
        return new ResponseData<IEnumerable>
        {
            Data = response.Data,
            Message = response.Message,
            StatusCode = response.StatusCode
        };
    }

    /// <summary>
    /// Requires a ContactId parameter and returns true only when the contact comes back with data.
    /// Unlike the normal path, which reads IsPersonalAccount, here the current user is found by
    /// comparing the member's id with the context's ContactId.
    /// </summary>
    public async Task<bool> CanPreloadDeeplinkData(INavigationParameters navigationParameters)
    {
        if (navigationParameters.TryGetValue(StringConstants.ContactId, out string contactId) is false)
        {
            return false;
        }

        var response = await ProcessRequest(() => contactsRemoteService.GetContact(contactId), null, false);
        if (response.IsSuccessful && response.Data is not null)
        {
            teamMember = response.Data.ToTeamMemberModel();
            
            IsCurrentUser = teamMember.Id == UserContext.ContactId;
            return true;
        }

        return false;
    }

    #region private methods

    private async Task MyProfileAsync()
    {
        // Own profile opens as a modal page.
        var parameters = new NavigationParameters
        {
            NavigationMode = NavigationMode.PushModal
        };
        await NavigationService.NavigateAsync<MyProfilePageViewModel>(parameters);
    }

    private async Task ManageNetworkDevicesAsync()
    {
        // contactId is null until LoadTeamMemberAsync has fetched the contact, so this relies on
        // the load having finished.
        var paramaters = new NavigationParameters
        {
            { StringConstants.ContactId, contactId },
        };
        await NavigationService.NavigateAsync<NetworkDevicesPageViewModel>(paramaters);
    }

    private async Task ManageMembershipSubscriptionAsync()
    {
        var paramaters = new NavigationParameters
        {
            { StringConstants.ContactId, contactId },
        };
        await NavigationService.NavigateAsync<MembershipsPageViewModel>(paramaters);
    }

    private async Task ManageHomeLocation()
    {
        // TitleSelector casts every non-string item to Centre. HasNoneOption adds the none entry,
        // which HomeCentreSelectionConfirmed receives as a string.
        var pickerParameters = new PickerParameters
        {
            ItemsSourceFactory = GetHomeCentres,
            TitleSelector = static n => ((Centre) n).Name,
            CheckIsSelectedFunc = n =>
            {
                if (n is string)
                {
                    return string.IsNullOrEmpty(n as string);
                }
                // Centres are matched by CentreNumber rather than by reference, because the
                // picker's items are fresh objects from GetHomeCentres.
                return homeLocation is not null && (n as Centre) is not null && homeLocation.CentreNumber == (n as Centre).CentreNumber;
            },
            DataSelectionConfirmed = new CustomAsyncCommand<object>(HomeCentreSelectionConfirmed),
            HasNoneOption = true
        };
        var navigationParameters = new NavigationParameters
        {
            { StringConstants.PickerSourceParameter, pickerParameters },
            { StringConstants.PageTitle, Translator[StringConstants.ManageHomeLocation] }
        };
        await NavigationService.NavigateAsync<SingleSelectionPickerViewModel>(navigationParameters, true, false);
    }

    /// <summary>
    /// Confirmed picker choice. The label, homeLocation and teamMember.HomeCentre are all changed
    /// before the server call; the response from ProcessRequest is not inspected here.
    /// </summary>
    public async Task HomeCentreSelectionConfirmed(object item)
    {
        if (item is string)
        {
            HomeLocationLabel = Translator[StringConstants.None];
            homeLocation = null;

            teamMember.HomeCentre = null;

            await ProcessRequest(() => contactsRemoteService.UpdateContactHomecentre(teamMember.Id, null));
        }
        else if (item is Centre centre)
        {
            HomeLocationLabel = centre.Name;
            homeLocation = centre;

            teamMember.HomeCentre = centre;

            await ProcessRequest(() => contactsRemoteService.UpdateContactHomecentre(teamMember.Id, centre.CentreNumber));
        }
    }

    private async Task ManageAdminPermissionsAsync()
    {
        var navigationParameters = new NavigationParameters
        {
            { StringConstants.TeamMember, teamMember }
        };
        await NavigationService.NavigateAsync<ManageAdminPermissionsPageViewModel>(navigationParameters);
    }

    /// <summary>
    /// The key contacts page returns its data as AccountKeyContacts, which rebuilds the key contact
    /// rows on return.
    /// </summary>
    private async Task ManageKeyContactsAsync()
        => await NavigationService.NavigateAsync<TeamKeyContactsPageViewModel>();

    private async Task<ResponseData> DeleteContact()
        => await contactsRemoteService.DeleteContact(teamMember.Id);

    /// <summary>
    /// Flow: first the admin key contact guard, then the confirmation popup, then the delete
    /// request under a processing message. On success it records telemetry, navigates back and
    /// shows a toast. IsLoading is cleared whether or not the delete succeeded.
    /// </summary>
    private async Task DeleteUserAsync()
    {
        // showKeyContactDetails reflects the last key contact mapping, so an admin who holds any
        // of the four roles cannot be deleted from here.
        if (teamMember.IsAdmin && showKeyContactDetails)
        {
            await DeviceExtensions.InvokeOnMainThreadAsync(() => ToastService.Error(null, Translator[StringConstants.WarningToDeleteAdminWithKeyContacts]));

            return;
        }

        var confirmationPopupParameters = new NavigationParameters
        {
            { PopupPageParameter.Title, Translator[StringConstants.DeleteConfirmation] },
            { PopupPageParameter.Message, Translator[StringConstants.DeleteUserConfirmationMessage] },
            { PopupPageParameter.Description, Translator[StringConstants.YouCannotReverseThis] },
            { PopupPageParameter.CancelButtonText, Translator[StringConstants.No] },
            { PopupPageParameter.ConfirmationButtonText, Translator[StringConstants.Yes] }
        };
        bool confirmed = await PopupService.ShowPopupWithResult<ConfirmationPopupPageViewModel, bool>(confirmationPopupParameters);
        if (confirmed is false)
        {
            return;
        }

        // ProcessRequest receives the translated Processing text keyed by ResponseStatus.None.
        var processingPopupParameters = new Dictionary<ResponseStatus, string>
        {
            { ResponseStatus.None, Translator[StringConstants.Processing] }
        };
        IsLoading = true;
        var response = await ProcessRequest(DeleteContact, processingPopupParameters);
        if (response.IsSuccessful)
        {
            // Set before navigating back so OnNavigatedFromAsync does not also add MemberUpdated.
            isDeleted = true;
            AnalyticsService.MemberDeletionSuccessTelemetry(UserContext.AccountId, UserContext.CompanyName, teamMember.IsAdmin, UploadType.Manual);

            var navigationParameters = new NavigationParameters
            {
                { StringConstants.MemberDeleted, true },
                { StringConstants.TeamMember, teamMember }
            };
            await NavigationService.NavigateBackAsync(navigationParameters);
            
            // The toast is shown after the back navigation, naming the member in first and last
            // name format.
            ToastService.Success(null, Translator[StringConstants.UserDeleted].Interpolate(new Dictionary<string, string>
            {
                [StringConstants.ContactName] = teamMember.PersonalName.ToString(PersonalNameFormat.FirstAndLastNames, Translator.CurrentCultureInfo)
            }));
        }

        IsLoading = false;
    }

    protected override void OnIsBusyChanged()
    {
        base.OnIsBusyChanged();
        // Busy changes can arrive off the UI thread, so the command refresh is posted to the main
        // thread and not awaited.
        DeviceExtensions.InvokeOnMainThreadAndForget(RefreshCommands);
    }

    private void RefreshCommands()
    {
        (DeleteUserCommand as CustomAsyncCommand)?.RaiseCanExecuteChanged();
    }

    /// <summary>
    /// Ops centre roles show the translated OpsCentre text, then Ordinal, the country name and
    /// RightCurlyBracket. Other roles show just the centre name; for example, a role with
    /// IsOpsCentre false and CentreName "North" yields "North".
    /// </summary>
    private string SetRoleName(CentreRole role)
        => role.IsOpsCentre
            ? Translator[StringConstants.OpsCentre] + StringConstants.Ordinal + role.CountryName + StringConstants.RightCurlyBracket
            : role.CentreName;

    private async Task ViewModelLoadingAsync(INavigationParameters parameters)
    {
        await base.InitializeAwareAsync(parameters);

        // Without a TeamMember parameter teamMember stays null (unless a deep link preload set
        // it), and LoadTeamMemberAsync then returns without loading.
        if (parameters.TryGetValue(StringConstants.TeamMember, out TeamMemberModel result) is true)
        {
            this.teamMember = result;
            IsCurrentUser = this.teamMember.IsPersonalAccount;
        }
    }

    /// <summary>
    /// Runs on every appearance. The order is: refresh devices if requested, make the first full
    /// load (a no-op afterwards), then apply any roles or key contacts sent back by a child page.
    /// </summary>
    private async Task ViewModelToAppearingAsync(INavigationParameters parameters, CancellationToken cancellationToken)
    {
        await base.OnNavigatedToAsync(parameters, cancellationToken);

        // The device refresh runs only after a completed load, with a known contactId, when the
        // returning page passes RolesRequest.
        if (isLoaded && string.IsNullOrWhiteSpace(contactId) is false && parameters.ContainsKey(StringConstants.RolesRequest))
        {
            ShowLoader();
            // Requests the first page of 20 devices in ascending order. Without the permission no
            // request is made and a new empty ResponseData is passed to SetNetworkDevices.
            var response = HasAccessContactNetworkDevicesPermission
                ? await ProcessRequest(() => networkDeviceRemoteService.GetFilteredNetworkDevices(
                    new NetworkDevicesRequest
                    {
                        ContactId = contactId,
                        PageSize = 20,
                        SortDirection = SortDirection.Ascending.Value
                    }, cancellationToken))
                : new ResponseData<NetworkDevicesResponse>();
            SetNetworkDevices(response);
            HideLoader();
        }

        await LoadTeamMemberAsync(cancellationToken);

        if (parameters.TryGetValue(StringConstants.Roles, out IEnumerable<CentreRole> roles))
        {
            // Returned roles are copied into CentreKeyContacts entries on the model so they travel
            // back with MemberUpdated.
            teamMember.Roles = roles.Select(n => new CentreKeyContacts
            {
                CentreName = n.CentreName,
                CentreNumber = n.CentreNumber,
                CountryIsoCode = n.CountryIsoCode,
                IsOpsCentre = n.IsOpsCentre
            }).ToList();

            // For example, two returned roles give both names joined by Separator and IsAdmin
            // true, while an empty list gives None and IsAdmin false.
            AdministratorPermissions = teamMember.Roles.Any()
                ? string.Join(StringConstants.Separator, roles.Select(n => SetRoleName(n)))
                : Translator[StringConstants.None];

            teamMember.IsAdmin = teamMember.Roles.Any();
        }

        if (parameters.TryGetValue(StringConstants.AccountKeyContacts, out AccountKeyContacts updatedKeyContacts))
        {
            accountKeyContacts = updatedKeyContacts;
            // Calls the CancellationToken overload, which rebuilds the key contact rows from the
            // returned data.
            await ViewModelLoadingAsync(cancellationToken);
        }
    }

    /// <summary>
    /// Builds the full screen once. The guard stops it after a completed load, and also when there
    /// is no member or member id to query.
    /// </summary>
    private async Task LoadTeamMemberAsync(CancellationToken cancellationToken)
    {
        if (isLoaded is true || teamMember is null || string.IsNullOrEmpty(teamMember.Id))
        {
            return;
        }

        try
        {
            ShowLoader();

            // Name and initials come from the passed model first so the header fills before any
            // request returns.
            Name = teamMember.PersonalName.ToString(PersonalNameFormat.FirstAndLastNames, Translator.CurrentCultureInfo);
            Initials = teamMember.PersonalName.ToString(PersonalNameFormat.InitialsWithLastName, Translator.CurrentCultureInfo);
            var contactTask = ProcessRequest(() => contactsRemoteService.GetContact(teamMember.Id, cancellationToken));
            var rolesTask = ProcessRequest(() => contactsRemoteService.GetRoles(teamMember.Id, true, cancellationToken));
            var accountKeyContactsTask = ProcessRequest(() => accountKeyContactsRemoteService.GetMyAccountKeyContacts(cancellationToken));
            // Stays null without the memberships permission; SetMembershipDetails checks for that.
            Task<ResponseData<IEnumerable<MembershipModel>>> membershipsTask = null;
            if (HasAccessContactsMembershipsPermission)
            {
                membershipsTask = ProcessRequest(() => membershipsRemoteService.GetMemberships(teamMember.Id, cancellationToken));
                await Task.WhenAll(contactTask, rolesTask, membershipsTask, accountKeyContactsTask);
            }
            else
            {
                await Task.WhenAll(contactTask, rolesTask, accountKeyContactsTask);
            }

            // The second stage needs the contact: the account id for the company and the contactId
            // for devices. If the contact fails, Email, Phone, company and devices keep their
            // current values and contactId stays null.
            if (contactTask.Result is { IsSuccessful: true } && contactTask.Result.Data is { })
            {
                Name = contactTask.Result.Data.PersonalName.ToString(PersonalNameFormat.FirstAndLastNames, Translator.CurrentCultureInfo);
                Email = contactTask.Result.Data.EmailAddress;
                Phone = contactTask.Result.Data.PrimaryPhoneNumber?.TelephoneNumber;
                contactId = contactTask.Result.Data.ContactId;

                var accountTask = ProcessRequest(() => accountsRemoteService.GetAccount(contactTask.Result.Data.AccountId, cancellationToken));
                var networkDevicesTask = HasAccessContactNetworkDevicesPermission
                    ? ProcessRequest(() => networkDeviceRemoteService.GetFilteredNetworkDevices(
                        new NetworkDevicesRequest
                        {
                            ContactId = contactId,
                            PageSize = 20,
                            SortDirection = SortDirection.Ascending.Value
                        }, cancellationToken))
                    : Task.FromResult(new ResponseData<NetworkDevicesResponse>());
                await Task.WhenAll(accountTask, networkDevicesTask);
                
                SetCompany(accountTask);
                SetNetworkDevices(networkDevicesTask.Result);
            }

            // Roles, memberships and key contacts are read from results awaited above. The home
            // centre comes from the passed model, not from the fetched contact.
            SetRoles(rolesTask);
            SetMembershipDetails(membershipsTask);
            SetHomeCentre();
            SetKeyContacts(accountKeyContactsTask);

            await ViewModelLoadingAsync(cancellationToken);

            // Reached only when nothing above threw. After an exception or cancellation isLoaded
            // stays false, so the next appearance tries the full load again.
            isLoaded = true;
        }
        finally
        {
            // Hides the loader even when a request throws or is cancelled.
            HideLoader();
        }
    }

    private async Task ViewModelLoadingAsync(CancellationToken cancellationToken)
    {
        // Key contact data counts as present when either the centre list or the default list is
        // non-empty.
        var accountKeyContactsUpdated = accountKeyContacts is { } keyContacts &&
                                        (keyContacts.CentresKeyContacts is not null && keyContacts.CentresKeyContacts.IsNullOrEmpty() is false ||
                                         keyContacts.DefaultKeyContacts is not null && keyContacts.DefaultKeyContacts.IsNullOrEmpty() is false);

        if (teamMember is not null && accountKeyContactsUpdated)
        {
            var mappedKeyContacts = new List<KeyContactDetail>();
            // Reset before mapping so a flag from earlier data cannot outlive a reload.
            showKeyContactDetails = false;
            // The rows are built in this fixed role order, and a role with no match adds no row.
            ContactRoleType[] contactRoles =
            {
                ContactRoleType.FrontOfHouse, ContactRoleType.HeadOfSite, ContactRoleType.HeadOfSiteLicensee,
                ContactRoleType.Commissionaire
            };
            foreach (var contactRole in contactRoles)
            {
                var keyContactRole = GetKeyContactByRole(contactRole);
                if (keyContactRole is not null)
                {
                    mappedKeyContacts.Add(keyContactRole);
                    showKeyContactDetails = true;
                }
            }
            
            // The collection and labels are posted to the main thread without waiting, so
            // ViewModelLoadingTask below may start before they are applied.
            DeviceExtensions.InvokeOnMainThreadAndForget(() =>
            {
                KeyContacts = new ObservableCollection<KeyContactDetail>(mappedKeyContacts);
                if (KeyContacts.IsNullOrEmpty())
                {
                    DesignatedAsAKeyContact = Translator[StringConstants.None];
                    HasKeyContactsDetail = false;
                    return;
                }
                DesignatedAsAKeyContact = StringConstants.Designated;
                HasKeyContactsDetail = true;
            });

            // When the member holds a key contact role, their roles are fetched again to refresh
            // the admin permissions label.
            if (showKeyContactDetails)
            {
                await ViewModelLoadingTask(cancellationToken);
            }
        }
        else
        {
            // With no key contact data the labels are set directly on the calling thread, and
            // showKeyContactDetails keeps its previous value.
            DesignatedAsAKeyContact = Translator[StringConstants.None];
            HasKeyContactsDetail = false;
        }
    }

    /// <summary>
    /// Only replaces the admin label when at least one role comes back; IsAdmin is left as it is.
    /// </summary>
    private async Task ViewModelLoadingTask(CancellationToken cancellationToken)
    {
        ShowLoader();
        var response = await ProcessRequest(() => contactsRemoteService.GetRoles(teamMember.Id, true, cancellationToken));
        if (response.IsSuccessful && response.Data.Any())
        {
            AdministratorPermissions = string.Join(StringConstants.Separator, response.Data.Select(n => SetRoleName(n)));
        }
        HideLoader();
    }

    /// <summary>
    /// Reading Result here does not block because the task was already awaited in
    /// LoadTeamMemberAsync. On failure Company keeps its earlier value.
    /// </summary>
    private void SetCompany(Task<ResponseData<Account>> accountTask)
    {
        if (accountTask.Result is { } && accountTask.Result.IsSuccessful && accountTask.Result.Data is { })
        {
            Company = accountTask.Result.Data.Name;
        }
    }

    /// <summary>
    /// The label comes from the fetched roles, but IsAdmin is computed from the model's own Roles
    /// list. When no roles are fetched, neither value changes.
    /// </summary>
    private void SetRoles(Task<ResponseData<IEnumerable<CentreRole>>> rolesTask)
    {
        if (rolesTask.Result.IsSuccessful && rolesTask.Result.Data.Any())
        {
            AdministratorPermissions = string.Join(StringConstants.Separator, rolesTask.Result.Data.Select(n => SetRoleName(n)));

            teamMember.IsAdmin = teamMember.Roles?.Any() ?? false;
        }
    }

    /// <summary>
    /// Keeps homeLocation, which the picker reads, and the visible label in step with the model.
    /// </summary>
    private void SetHomeCentre()
    {
        if (teamMember.HomeCentre is not null)
        {
            homeLocation = teamMember.HomeCentre;
            HomeLocationLabel = teamMember.HomeCentre.Name;
        }
        else
        {
            homeLocation = null;
            HomeLocationLabel = Translator[StringConstants.None];
        }
    }

    /// <summary>
    /// Without permission the task is null and the label stays None. A helper result that is empty
    /// also falls back to None.
    /// </summary>
    private void SetMembershipDetails(Task<ResponseData<IEnumerable<MembershipModel>>> membershipsTask)
    {
        if (membershipsTask is not null && membershipsTask.Result.IsSuccessful && !membershipsTask.Result.Data.IsNullOrEmpty())
        {
            MembershipSubscription = membershipDataHelper.GetFullSubscriptionTitle(membershipsTask.Result.Data);
            if (MembershipSubscription.IsNullOrEmpty())
            {
                MembershipSubscription = Translator[StringConstants.None];
            }
        }
    }

    private void SetKeyContacts(Task<ResponseData<AccountKeyContacts>> accountKeyContactsTask)
    {
        // Earlier data is only replaced on success, so a failed request keeps whatever key
        // contacts were already held.
        if (accountKeyContactsTask.Result.IsSuccessful && accountKeyContactsTask.Result.Data is not null)
        {
            accountKeyContacts = accountKeyContactsTask.Result.Data;
        }
    }
    
    /// <summary>
    /// A device with a name shows the name, Ordinal, MAC address and RightCurlyBracket; an unnamed
    /// one shows the MAC constant, the address and RightCurlyBracket. Entries are joined by
    /// Separator, and an unsuccessful or empty response gives None.
    /// </summary>
    private void SetNetworkDevices(ResponseData<NetworkDevicesResponse> networkDevicesResponse)
    {
        if (networkDevicesResponse.IsSuccessful && !networkDevicesResponse.Data.NetworkDevices.IsNullOrEmpty())
        {
            NetworkDevices = string.Join(StringConstants.Separator, networkDevicesResponse.Data.NetworkDevices.Select(n => string.IsNullOrWhiteSpace(n.DeviceName)
                ? StringConstants.MAC + n.MacAddress + StringConstants.RightCurlyBracket
                : n.DeviceName + StringConstants.Ordinal + n.MacAddress + StringConstants.RightCurlyBracket));
        }
        else
        {
            NetworkDevices = Translator[StringConstants.None];
        }
    }

    /// <summary>
    /// Counts this member's default (account-wide) entries for the role, and the centres where any
    /// key contact entry matches the member in that role. For example, one default entry plus three
    /// centres gives CountSelectedMultiplePlaces with Count "3". No default entry and one centre
    /// gives CountPlace with "1". A default entry and no centres gives Selected, and no matches
    /// give null, so no row is added.
    /// </summary>
    private KeyContactDetail GetKeyContactByRole(ContactRoleType roleType)
    {
        var totalCountOfKeyContactsForContact = accountKeyContacts?.DefaultKeyContacts?.Count(n => n.ContactRoleId == roleType && teamMember.Id == n.ContactId) ?? 0;
        var totalCountOfKeyCenters = accountKeyContacts?.CentresKeyContacts?.Count(x => x.KeyContacts.Any(n => n.ContactRoleId == roleType && teamMember.Id == n.ContactId)) ?? 0;

        switch (totalCountOfKeyContactsForContact)
        {
            case > 0 when totalCountOfKeyCenters > 0:
                return new KeyContactDetail { Type = roleType, Label = Translator.Translate(totalCountOfKeyCenters > 1
                    ? StringConstants.CountSelectedMultiplePlaces
                    : StringConstants.CountSelectedPlace).Interpolate(new Dictionary<string, string> { [StringConstants.Count] = totalCountOfKeyCenters.ToString() }) };
            // Counts cannot be negative, so this case means there is no default entry, only centre
            // matches.
            case <= 0 when totalCountOfKeyCenters > 0:
                return new KeyContactDetail { Type = roleType, Label = Translator.Translate(totalCountOfKeyCenters > 1
                        ? StringConstants.CountMultiplePlaces
                        : StringConstants.CountPlace).Interpolate(new Dictionary<string, string> { [StringConstants.Count] = totalCountOfKeyCenters.ToString() }) };
            case > 0:
                return new KeyContactDetail { Type = roleType, Label = Translator.Translate(StringConstants.Selected) };
            default:
                return null;
        }
    }

    #endregion
}
