/*
 * Drives a screen where a team member's admin rights are ticked per centre. Navigation supplies
 * the member and an initial role list. On arrival, two remote calls load a centre role list (its
 * IsAdmin flags decide which rows can change) and the member's current roles. Both lists are
 * merged into one company group of toggle models, whose callbacks keep the group header in step
 * with its rows. Accepting compares the ticked centres with the member's admin centres, asks for
 * confirmation when rights would be removed, sends only the changed roles and returns the
 * resulting admin roles to the previous page.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Data;
using GalroNex.Pantheon.Core.Common.Extensions;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Common.ViewModels.Popups;
using GalroNex.Pantheon.Core.Domain.Models.Centres;
using GalroNex.Pantheon.Core.Domain.Models.Contacts;
using GalroNex.Pantheon.Core.Domain.RemoteServices;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.Team.Models;
using GalroNex.Pantheon.Core.ViewModels;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Forms.Internals;

namespace GalroNex.Pantheon.Core.Team
{
    /// <summary>
    /// Manage Admin Permissions page view model
    /// </summary>
    public class ManageAdminPermissionsPageViewModel : BaseViewModel
    {
        private readonly IContactRemoteService contactsRemoteService;
        /// <summary>
        /// Set only from navigation; its Id and Roles are dereferenced when loading and saving, so
        /// the TeamMember parameter must be supplied.
        /// </summary>
        private TeamMemberModel teamMember;
        /// <summary>
        /// Filled from GetCentreRoles. Only centres listed here count as current admin centres or
        /// can be added, and an entry's IsAdmin decides whether its row can change.
        /// </summary>
        private List<CentreRole> centreRoles;
        /// <summary>
        /// The member's roles: first from the SelectedCentresIds parameter, then replaced by the
        /// GetRoles result when that call succeeds with data; admin entries decide which rows start
        /// ticked.
        /// </summary>
        private List<CentreRole> selectedRoles;

        /// <summary>
        /// Set only by InitializePermissionsCollection, so it is null until loading finishes and
        /// then holds a single group.
        /// </summary>
        private ObservableCollection<GroupedObservableCollection<CompanySection, AdminPermissionModel>> companies;

        /// <summary>
        /// Initializes a new instance of the <see cref="ManageAdminPermissionsPageViewModel"/> class.
        /// </summary>
        /// <param name="baseService">The base services</param>
        /// <param name="contactsRemoteService">Contact remote service</param>
        public ManageAdminPermissionsPageViewModel(IBaseService baseService, IContactRemoteService contactsRemoteService)
            : base(baseService)
        {
            Title = Translator[LocalizationResourceKeys.ManageAdminPermissionsPageViewTitle];

            this.contactsRemoteService = contactsRemoteService;
            centreRoles = new List<CentreRole>();
            selectedRoles = new List<CentreRole>();

            AcceptPermissionsCommand = new CustomAsyncCommand(ExecuteAcceptPermissionsCommand);
            ExpandTextCommand = new CustomAsyncCommand(ExecuteExpandTextCommand);
        }

        /// <summary>
        /// Gets the accept permissions async command.
        /// </summary>
        /// <value>The accept permissions async command.</value>
        public IAsyncCommand AcceptPermissionsCommand { get; }

        /// <summary>
        /// Gets the expand text async command.
        /// </summary>
        /// <value>The expand text async command.</value>
        public IAsyncCommand ExpandTextCommand { get; }

        /// <summary>
        /// Gets a value indicating whether [Select All] column availability.
        /// </summary>
        public bool IsSelectAllAvailable => Companies?.Count > 1;

        /// <summary>
        /// Gets or sets the companies.
        /// </summary>
        /// <value>
        /// The companies.
        /// </value>
        public ObservableCollection<GroupedObservableCollection<CompanySection, AdminPermissionModel>> Companies
        {
            get => companies;
            set
            {
                SetProperty(ref companies, value);
                // Raised by hand because IsSelectAllAvailable is computed from Companies; with the
                // single group built on load it stays false.
                OnPropertyChanged(nameof(IsSelectAllAvailable));
            }
        }

        /// <inheritdoc />
        public override async Task InitializeAwareAsync(INavigationParameters navigationParameters)
        {
            await base.InitializeAwareAsync(navigationParameters);

            // Both keys are optional; a missing key leaves the field unchanged, which for
            // selectedRoles is the empty list from the constructor.
            if (navigationParameters.TryGetValue(NavigationParameterKeys.TeamMember, out TeamMemberModel member))
            {
                teamMember = member;
            }

            if (navigationParameters.TryGetValue(NavigationParameterKeys.SelectedCentresIds, out List<CentreRole> roles))
            {
                selectedRoles = roles;
            }
        }

        /// <inheritdoc />
        public override async Task OnNavigatedToAsync(INavigationParameters navigationParameters, CancellationToken cancellationToken)
        {
            await base.OnNavigatedToAsync(navigationParameters, cancellationToken);

            // The rows are built only after both loads are awaited, from whatever the lists then
            // hold, so a failed load leaves the earlier values in place.
            await ProcessRequests(null, new List<Func<Task<ResponseData>>>
            {
                () => ExpandTextAsync(cancellationToken),
                () => GetPermissionsAsync(cancellationToken)
            });

            InitializePermissionsCollection();
        }

        private async Task<ResponseData> ExpandTextAsync(CancellationToken cancellationToken = default)
        {
            var response = await this.contactsRemoteService.GetCentreRoles(true, cancellationToken);

            // The list changes only on success with data, but the raw response is returned either
            // way.
            if (response.IsSuccessful && response.Data is not null)
            {
                centreRoles = response.Data.ToList();
            }

            return response;
        }

        private async Task<ResponseData> GetPermissionsAsync(CancellationToken cancellationToken = default)
        {
            var response = await this.contactsRemoteService.GetRoles(teamMember.Id, false, cancellationToken);

            // A failed call is reported with an Ignore status instead of the failed response, and
            // selectedRoles keeps its navigation value.
            if (!response.IsSuccessful)
            {
                return new ResponseData(ResponseStatus.Ignore);
            }

            if (response.Data is not null)
            {
                selectedRoles = response.Data.ToList();
            }

            return response;
        }

        private void InitializePermissionsCollection()
        {
            var allCentres = new List<CentreRole>(centreRoles);
            // Merges by CentreNumber: every centre role, plus member roles at centres missing from
            // that list. Example: centre roles 1 and 2 with member roles 2 and 3 give rows 1, 2
            // and 3, where row 3 comes only from the member's list.
            allCentres.AddRange(selectedRoles.Where(r => !centreRoles.Any(c => c.CentreNumber == r.CentreNumber)));

            // Select is deferred, so each enumeration of roles, in the All check and in the group,
            // creates new models.
            var roles = allCentres.Select(CreatePermissionModel);

            // Id -1 matches the company id given to every row, which is how both callbacks find
            // this group. The header starts selected only when every row starts ticked.
            var companySection = new CompanySection(-1, roles.All(p => p.IsAllowed), ChangeGroupPermission)
            {
                Title = UserContext!.CompanyName
            };

            Companies = new ObservableCollection<GroupedObservableCollection<CompanySection, AdminPermissionModel>>
            {
                new(companySection, roles)
            };
        }

        private AdminPermissionModel CreatePermissionModel(CentreRole role) => CreatePermissionModel(-1, role);

        /// <summary>
        /// A row is ticked when the member has an admin role at that centre. It can change only
        /// when the centre role list has an admin entry for it. Example: row 3 above gets CanChange
        /// false and keeps its initial tick.
        /// </summary>
        private AdminPermissionModel CreatePermissionModel(int companyId, CentreRole role) =>
            new(companyId, role.CentreNumber, selectedRoles.Any(r => r.CentreNumber == role.CentreNumber && r.IsAdmin), ChangePermission)
            {
                PermissionTitle = role.CentreName,
                CanChange = centreRoles.FirstOrDefault(r => r.CentreNumber == role.CentreNumber)?.IsAdmin ?? false
            };

        private void ChangeGroupPermission(int companyId, bool isAllowed)
        {
            var group = Companies.FirstOrDefault(r => r.GroupItem.CompanyId == companyId);
            group?.GroupItems.ForEach(r =>
            {
                // Locked rows and rows already at the target value are skipped, so a group toggle
                // never alters rows without CanChange.
                if (r.CanChange && r.IsAllowed != isAllowed)
                {
                    r.IsAllowed = isAllowed;
                }
            });
        }

        private void ChangePermission(int companyId, int centreId, bool isAllowed)
        {
            var group = Companies.FirstOrDefault(c => c.GroupItem.CompanyId == companyId);

            if (group is null)
            {
                return;
            }

            // Recomputes the header from every row, locked ones included, and writes it only when
            // the value differs.
            var isAllSelected = group.GroupItems.All(p => p.IsAllowed);
            if (group.GroupItem.AreAllSelected != isAllSelected)
            {
                group.GroupItem.AreAllSelected = isAllSelected;
            }
        }

        /// <summary>
        /// Execute Accept Permissions.
        /// </summary>
        /// <returns><see cref="Task"/></returns>
        private async Task ExecuteAcceptPermissionsCommand()
        {
            var allAvailableCentres = Companies.SelectMany(c => c.GroupItems)
                .Where(p => p.IsAllowed)
                .Select(r => r.CentreNumber)
                .ToList();
            // Admin roles at centres outside the centre role list are left out here, so those
            // centres are never treated as removed.
            var allSelectedCentres = selectedRoles.Where(p => centreRoles.Any(c => c.CentreNumber == p.CentreNumber) && p.IsAdmin)
                .Select(r => r.CentreNumber)
                .ToList();

            // True when a ticked centre the current user can manage is not yet an admin centre,
            // meaning rights are being granted, or when nothing is ticked but the member holds any role.
            var isChanged = allAvailableCentres.Any(r => !allSelectedCentres.Contains(r) && centreRoles.Any(c => c.CentreNumber == r)) ||
                            (allAvailableCentres.Count == 0 && selectedRoles.Count > 0);

            // True when an existing admin centre was unticked, meaning rights are being removed;
            // that case asks for confirmation before saving. For example, selected [10, 20] and
            // ticked [10] gives true.
            var hasKeyContacts = !allSelectedCentres.All(r => allAvailableCentres.Contains(r));

            // Removal takes priority over isChanged. If the prompt is declined, nothing is sent
            // and the page stays open.
            if (hasKeyContacts)
            {
                var popupParams = new NavigationParameters
                {
                    [NavigationParameterKeys.Title] = Translator[LocalizationResourceKeys.EditPermissionsAdminRemovalPopupTitle],
                    [NavigationParameterKeys.TitleColor] = Translator[LocalizationResourceKeys.ErrorColor],
                    [NavigationParameterKeys.Message] =
                        string.Format("{0}{1}{2}",
                            Translator[LocalizationResourceKeys.EditPermissionsAdminRemovalPopupMessageFirstPart],
                            Translator[LocalizationResourceKeys.EditPermissionsAdminRemovalPopupMessageSecondPart],
                            Translator[LocalizationResourceKeys.EditPermissionsAdminRemovalPopupMessageThirdPart]),
                    [NavigationParameterKeys.MessageColor] = Translator[LocalizationResourceKeys.PopupTextColor],
                    [NavigationParameterKeys.CancelButtonText] = Translator[LocalizationResourceKeys.NoButtonText]
                };

                var result = await PopupService.ShowPopupWithResult<ConfirmationPopupPageViewModel, bool>(popupParams);

                if (result)
                {
                    await SaveAsync(allAvailableCentres, allSelectedCentres);
                }

                return;
            }

            // With nothing granted or removed, the page closes without sending or returning roles.
            // Example: ticked 10 with admin centre 10 gives false for both checks.
            if (isChanged)
            {
                await SaveAsync(allAvailableCentres, allSelectedCentres);
            }
            else
            {
                await NavigationService.NavigateBackAsync();
            }
        }

        private async Task ExecuteExpandTextCommand()
        {
            // An information popup built from two message parts; unlike the removal prompt, no
            // result is awaited.
            var popupParams = new NavigationParameters
            {
                [NavigationParameterKeys.Title] = Translator[LocalizationResourceKeys.AdminRolesPopupTitle],
                [NavigationParameterKeys.TitleColor] = Translator[LocalizationResourceKeys.PopupTextColor],
                [NavigationParameterKeys.Message] = string.Format("{0}{1}",
                    Translator[LocalizationResourceKeys.AdminRolesPopupMessageFirstPart],
                    Translator[LocalizationResourceKeys.AdminRolesPopupMessageSecondPart]),
                [NavigationParameterKeys.MessageColor] = Translator[LocalizationResourceKeys.PopupTextColor]
            };

            await PopupService.ShowPopup<ConfirmationPopupPageViewModel>(popupParams);
        }

        private async Task SaveAsync(ICollection<int> allAvailableCentres, ICollection<int> allSelectedCentres)
        {
            // Picks the member's roles at unticked centres that were counted as admin centres.
            // Example: admin centres 10 and 20 with only 10 ticked pick the role at 20.
            var centreRolesToRemove = selectedRoles.Where(r => !allAvailableCentres.Contains(r.CentreNumber) && allSelectedCentres.Contains(r.CentreNumber)).ToList();
            // A removal is blocked when the member's own role list shows key contacts at that
            // centre.
            var keyContactCentreRolesToRemove = centreRolesToRemove.Where(r => teamMember.Roles.Any(m => m.KeyContacts is not null && m.KeyContacts.Any() && m.CentreNumber == r.CentreNumber));

            // In that case an error toast is shown on the main thread and nothing is saved; the
            // page stays open.
            if (keyContactCentreRolesToRemove.Any())
            {
                await DeviceExtensions.InvokeOnMainThreadAsync(() => ToastService.Error(null, Translator[LocalizationResourceKeys.ContactBeingAddedToPautLockedPopupMessage]));
                return;
            }

            centreRolesToRemove.ForEach(r => r.IsAdmin = false);

            // Additions come from the centre role list: ticked centres that are not yet admin
            // centres. Continuing the example, ticking 30 too sends the role at 30 with IsAdmin
            // true and the role at 20 with IsAdmin false.
            var centreRolesToAdd = centreRoles.Where(r => allAvailableCentres.Contains(r.CentreNumber) && !allSelectedCentres.Contains(r.CentreNumber)).ToList();
            centreRolesToAdd.ForEach(r => r.IsAdmin = true);

            var managedRoles = centreRolesToAdd.Concat(centreRolesToRemove);
            IEnumerable<CentreRole>? updatedRoles = null;


            using (Loading())
            {
                // Only the changed roles are sent, inside the Loading scope that ends with the
                // using block.
                var updateResult = await ProcessRequest(() => contactsRemoteService.UpdateRoles(managedRoles, teamMember.Id));

                if (updateResult.IsSuccessful)
                {
                    // Only the admin roles from the response are kept; a failed update leaves
                    // updatedRoles null.
                    updatedRoles = updateResult.Data?.Where(m => m.IsAdmin);
                }

            }

            var navigationParams = new NavigationParameters
            {
                [NavigationParameterKeys.SelectedCentresIds] = updatedRoles
            };

            // The page closes after every save attempt that gets past the key-contact check,
            // passing back the admin roles, or null when the update failed or returned no data.
            _ = await NavigationService.NavigateBackAsync(navigationParams);
        }
    }
}
