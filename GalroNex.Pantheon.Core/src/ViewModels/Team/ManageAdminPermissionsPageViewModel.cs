using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Extensions;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Common.ViewModels;
using GalroNex.Pantheon.Core.Common.ViewModels.Popups;
using GalroNex.Pantheon.Core.Extensions.Extensions;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Models.Models.Centres;
using GalroNex.Pantheon.Models.Models.Contacts;
using GalroNex.Pantheon.Models.Models.Team;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Abstractions.Application;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Core.Common.Resources;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Forms.Internals;

namespace GalroNex.Pantheon.Core.ViewModels.Team
{
    /// <summary>
    /// The <see cref="ManageAdminPermissionsPageViewModel"/> class.
    /// </summary>
    public sealed class ManageAdminPermissionsPageViewModel : BaseViewModel
    {
        /// <summary>
        /// The contact service containing methods and calls for the Contact Api.
        /// </summary>
        private readonly IContactRemoteService contactsRemoteService;
        /// <summary>
        /// The Team Member model.
        /// </summary>
        private TeamMemberModel memberModel;
        /// <summary>
        /// The 'GroupedObservableCollection'.
        /// </summary>
        private ObservableCollection<GroupedObservableCollection<CompanySection, AdminPermissionModel>> companies;
        /// <summary>
        /// The all centre roles
        /// </summary>
        private List<CentreRole> allCentreRoles;

        /// <summary>
        /// The centre roles of the current member.
        /// </summary>
        private List<CentreRole> memberCentreRoles;

        /// <summary>
        /// The accept permissions command.
        /// </summary>
        private readonly IAsyncCommand acceptPermissionsCommand;

        /// <summary>
        /// Gets the accept permissions command.
        /// </summary>
        public IAsyncCommand AcceptPermissionsCommand => acceptPermissionsCommand;

        /// <summary>
        /// The expand text command.
        /// </summary>
        private readonly IAsyncCommand expandTextCommand;

        /// <summary>
        /// Gets the expand text command.
        /// </summary>
        public IAsyncCommand ExpandTextCommand => expandTextCommand;

        /// <summary>
        /// Gets a value indicating whether this instance is select all available.
        /// </summary>
        public bool IsSelectAllAvailable => Companies?.Count > 1;

        /// <summary>
        /// Gets or sets the companies.
        /// </summary>
        public ObservableCollection<GroupedObservableCollection<CompanySection, AdminPermissionModel>> Companies
        {
            get => companies;
            set
            {
                SetProperty(ref companies, value);
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ManageAdminPermissionsPageViewModel"/> class.
        /// </summary>
        /// <param name="baseService">The base service.</param>
        /// <param name="contactsRemoteService">The contacts remote service.</param>
        public ManageAdminPermissionsPageViewModel(IBaseService baseService,
            IContactRemoteService contactsRemoteService)
            : base(baseService)
        {
            Title = Translator[PantheonTranslateConstants.CentreRoles];
            this.contactsRemoteService = contactsRemoteService;
            allCentreRoles = new List<CentreRole>();
            memberCentreRoles = new List<CentreRole>();

            acceptPermissionsCommand = new CustomAsyncCommand(UpdateRoles);

            expandTextCommand = new CustomAsyncCommand(DisplayMessage);
        }

        /// <summary>
        ///     Event Handler for Initialized - Performs the logic to be executed for the event.
        /// </summary>
        /// <param name="navigationParameters">The navigation parameters.</param>
        /// <returns>The Task to be Awaited.</returns>
        public override async Task InitializeAwareAsync(INavigationParameters navigationParameters)
        {
            await base.InitializeAwareAsync(navigationParameters);

            if (navigationParameters.TryGetValue(PantheonConstants.TeamMemberModel, out TeamMemberModel model))
                memberModel = model;

            if (navigationParameters.TryGetValue(PantheonConstants.CentreRoles, out List<CentreRole> centreRoles))
                memberCentreRoles = centreRoles;
        }
        
        /// <summary>
        /// Event Handler for OnNavigatedTo - Performs the logic to be executed for the event.
        /// The <see cref="OnNavigatedToAsync"/> event will be executed after
        /// the <see cref="BaseViewModel.InitializeAwareAsync"/> event.
        /// </summary>
        /// <param name="navigationParameters">The navigation parameters.</param>
        /// <param name="cancellationToken"></param>
        /// <returns>The Task to be Awaited.</returns>
        public override async Task OnNavigatedToAsync(INavigationParameters navigationParameters, CancellationToken cancellationToken)
        {
            await base.OnNavigatedToAsync(navigationParameters, cancellationToken);

            await ProcessRequests(null,
                new List<Func<Task<ResponseData>>> { () => GetAllRoles(cancellationToken), () => LoadRoles(cancellationToken) },
                true, true);

            // Runs only after both requests in ProcessRequests have completed, so allCentreRoles
            // and memberCentreRoles hold the fetched data (or their earlier values if a call
            // failed).
            LoadSummaryRoles();
        }

        /// <summary>
        /// Loads the roles.
        /// </summary>
        /// <param name="cancellationToken"></param>
        /// <returns></returns>
        private async Task<ResponseData> GetAllRoles(CancellationToken cancellationToken = default)
        {
            ResponseData<IEnumerable<CentreRole>> responseData = await contactsRemoteService.GetCentreRoles(true, cancellationToken);

            if (responseData.IsSuccessful)
                allCentreRoles = responseData.Data.ToList();

            return responseData;
        }

        /// <summary>
        /// Loads the roles.
        /// </summary>
        /// <param name="cancellationToken"></param>
        /// <returns></returns>
        private async Task<ResponseData> LoadRoles(CancellationToken cancellationToken = default)
        {
            ResponseData<IEnumerable<CentreRole>> responseData = await contactsRemoteService.GetRoles(memberModel.Id, false, cancellationToken);
            
            if (responseData.IsSuccessful)
                memberCentreRoles = responseData.Data.ToList();
            else
                return new ResponseData();
            
            return responseData;
        }

        /// <summary>
        /// Loads the summary roles.
        /// </summary>
        private void LoadSummaryRoles()
        {
            // Starts from every centre under the company, then appends the member's roles whose
            // centre is missing from that list, so no existing role of the member disappears from
            // the page.
            List<CentreRole> roles = new List<CentreRole>(allCentreRoles);
            
            // Appended centres are not in allCentreRoles, so AdminPermissionModel gives them
            // CanChange false and they only show their current state.
            roles.AddRange(memberCentreRoles.Where(AreNotAdminCentreRolesExist));
            
            IEnumerable<AdminPermissionModel> adminPermissionModels =
                roles.Select(permission => AdminPermissionModel(-1, permission));
            
            // The single company section uses id -1, matching the -1 given to every permission
            // model, so the lookups by id in CompanyPermissionChanging and PermissionChanging find
            // this one section.
            CompanySection companySection = new CompanySection(-1, adminPermissionModels.All(_ => _.IsAllowed),
                    (_, b) => CompanyPermissionChanging(_, b)) {
                Title = UserContext.CompanyName
            };
            // adminPermissionModels is a deferred query; it is enumerated here by All and again by
            // the grouped collection.
            ObservableCollection<GroupedObservableCollection<CompanySection, AdminPermissionModel>> companies =
                new ObservableCollection<GroupedObservableCollection<CompanySection, AdminPermissionModel>> {
                    new GroupedObservableCollection<CompanySection, AdminPermissionModel>(companySection, adminPermissionModels)
            };

            Companies = companies;
        }

        private AdminPermissionModel AdminPermissionModel(int idx, CentreRole centreRole)
        {
            // IsAllowed is true only when the member already has an admin role for this centre
            // number; CanChange comes from the matching entry in allCentreRoles and is false when
            // none matches.
            return new AdminPermissionModel(idx, centreRole.CentreNumber,
                        memberCentreRoles.Exists(permission => permission.CentreNumber == centreRole.CentreNumber && permission.IsAdmin),
                        PermissionChanging) {
                PermissionTitle = centreRole.CentreName,
                CanChange = allCentreRoles.Find(_ => _.CentreNumber == centreRole.CentreNumber)?.IsAdmin ?? false
            };
        }

        /// <summary>
        /// Companies the permission changing.
        /// </summary>
        /// <param name="companyId">The company identifier.</param>
        /// <param name="isAllowed">If set to <c>true</c> [is allowed].</param>
        private void CompanyPermissionChanging(int companyId, bool isAllowed)
        {
            GroupedObservableCollection<CompanySection, AdminPermissionModel> company =
                Companies.FirstOrDefault(_ => _.GroupItem.CompanyId.Equals(companyId));

            // Toggling the section only touches entries that can change and whose state differs,
            // so locked centres keep their value and unchanged entries raise no change.
            company?.GroupItems.ForEach(adminPermissionModel =>
            {
                // Setting IsAllowed presumably fires PermissionChanging, which resyncs
                // AreAllSelected after each item.
                if (adminPermissionModel.CanChange && adminPermissionModel.IsAllowed != isAllowed)
                    adminPermissionModel.IsAllowed = isAllowed;
            });
        }

        /// <summary>
        /// Permissions the changing.
        /// </summary>
        /// <param name="centreId">The centre identifier.</param>
        /// <param name="siteId">The site identifier.</param>
        /// <param name="isAllowed">If set to <c>true</c> [is allowed].</param>
        private void PermissionChanging(int centreId, int siteId, bool isAllowed)
        {
            // centreId receives the model's first constructor argument, which is the section id
            // -1, so this matches the company section and not a centre number.
            GroupedObservableCollection<CompanySection, AdminPermissionModel> company =
                Companies.FirstOrDefault(_ => _.GroupItem.CompanyId.Equals(centreId));

            if (company == null) return;

            bool isAllSelected = company.GroupItems.All(_ => _.IsAllowed);

            // Only writes when the value differs, so the section checkbox follows the items
            // without reapplying itself to them through CompanyPermissionChanging.
            if (company.GroupItem.AreAllSelected != isAllSelected)
                company.GroupItem.AreAllSelected = isAllSelected;
        }

        /// <summary>
        /// Updates the roles.
        /// </summary>
        /// <returns>The Task to be Awaited.</returns>
        private async Task UpdateRoles()
        {
            // Every centre ticked on the page, including locked entries that were already allowed.
            List<int> modelSelectedCentres = Companies
                .SelectMany(_ => _.GroupItems)
                .Where(_ => _.IsAllowed)
                .Select(_ => _.CentreNumber)
                .ToList();
            // Every admin role of the member counts as a current right, including centres not
            // listed in allCentreRoles, which stay ticked and locked on the page.
            List<int> memberAdminCentres = memberCentreRoles
                .Where(role => role.IsAdmin)
                .Select(_ => _.CentreNumber)
                .ToList();

            // Removal is detected when a current admin centre is no longer ticked, or when nothing
            // is ticked while the member has any role at all. For current {3, 5} and ticked {5},
            // centre 3 makes this true.
            bool hasRemovedRoles =
                !memberAdminCentres.All(modelSelectedCentres.Contains) ||
                modelSelectedCentres.Count == 0 && memberCentreRoles.Count > 0;

            // For current {5} and ticked {5, 7}, centre 7 is new, so the confirmation popup is
            // shown.
            bool hasNewEditRights = modelSelectedCentres.Exists(_ => !memberAdminCentres.Contains(_) && allCentreRoles.Exists(role => role.CentreNumber == _));

            // Granting rights always needs confirmation, even if rights are removed in the same
            // save; declining leaves the page open and sends nothing.
            if (hasNewEditRights)
            {
                NavigationParameters navigationParameters = new NavigationParameters
                {
                    [PantheonConstants.Title] = Translator[PantheonTranslateConstants.EditingRights],
                    [PantheonConstants.MessageHeading] = Translator[PantheonTranslateConstants.CentreRoles],
                    [PantheonConstants.MessageText] = string.Format(
                        Translator[PantheonTranslateConstants.ThisWillShareTheSameInformationWithTheSelectedSitesLetterTheUserGainsEditingRights],
                        Translator[PantheonTranslateConstants.This], Translator[PantheonTranslateConstants.TeamMember]),
                    [PantheonConstants.AcceptButtonText] = Translator[PantheonTranslateConstants.Yes],
                    [PantheonConstants.RejectButtonText] = Translator[PantheonTranslateConstants.No]
                };

                if (await PopupService
                        .ShowPopupWithResult<ConfirmationPopupPageViewModel, bool>(navigationParameters))
                {
                    await PutRequest(modelSelectedCentres, memberAdminCentres);
                }
            }
            else if (hasRemovedRoles)
            {
                await PutRequest(modelSelectedCentres, memberAdminCentres);
            }
            else
                await NavigationService.NavigateBackAsync();
        }
        
        /// <summary>
        /// The popup window showing informations about roles and sites, where it appears.
        /// </summary>
        /// <returns></returns>
        private async Task DisplayMessage()
        {
            NavigationParameters navigationParameters = new NavigationParameters
            {
                [PantheonConstants.Title] = Translator[PantheonTranslateConstants.SharedInformations],
                [PantheonConstants.MessageHeading] = Translator[PantheonTranslateConstants.TeamMember],
                [PantheonConstants.MessageText] = string.Format(
                    Translator[PantheonTranslateConstants.TheTeamMemberWillHaveAdministratorAccessTheseWillApplyTo]),
                [PantheonConstants.AcceptButtonText] = Translator[PantheonTranslateConstants.Ok]
            };

            await PopupService.ShowPopup<ConfirmationPopupPageViewModel>(navigationParameters);
        }
        
        /// <summary>
        /// Updates the roles.
        /// </summary>
        /// <param name="modelSelectedCentres"></param>
        /// <param name="memberAdminCentres"></param>
        /// <returns>The Task to be Awaited.</returns>
        private async Task PutRequest(ICollection<int> modelSelectedCentres, ICollection<int> memberAdminCentres)
        {
            // Roles to be demoted are the member's current admin centres that are no longer
            // ticked.
            List<CentreRole> leavingRoles = memberCentreRoles
                .Where(_ => !modelSelectedCentres.Contains(_.CentreNumber) && memberAdminCentres.Contains(_.CentreNumber))
                .ToList();

            // A centre where the member's team roles list key contacts cannot lose admin rights;
            // one such centre blocks the whole save.
            IEnumerable<CentreRole> keyContactRoles = leavingRoles.Where(role =>
                memberModel.Roles.Exists(_ => !_.KeyContacts.IsNullOrEmpty() && _.CentreNumber == role.CentreNumber));

            // On a block only the error toast is shown and the page stays open with the selections
            // unchanged.
            if (keyContactRoles.Any())
                await DeviceExtensions.InvokeOnMainThreadAsync(() =>
                    ToastService.Error(null,
                        Translator[PantheonTranslateConstants.SelectedCentreRoleCannotBeUpdatedSuccessfully]));
            else
            {
                // Flags are set on the role objects held in memberCentreRoles, so they change in
                // memory before the request is sent.
                leavingRoles.ForEach(_ => _.IsAdmin = false);

                // Joining roles come from allCentreRoles, so only centres listed there can be
                // granted; their objects are marked admin in place.
                List<CentreRole> joiningRoles = allCentreRoles
                    .Where(_ => modelSelectedCentres.Contains(_.CentreNumber) &&
                                !memberAdminCentres.Contains(_.CentreNumber))
                    .ToList();
                joiningRoles.ForEach(_ => _.IsAdmin = true);

                // Only the changed roles are sent, joining first then leaving; unchanged roles are
                // not included.
                IEnumerable<CentreRole> updatedCentreRoles = joiningRoles.Concat(leavingRoles);

                // Stays null when the update fails, and null is still passed back to the previous
                // page.
                IEnumerable<CentreRole> roles = null;

                // The loading indicator is scoped to the request alone; navigation back happens
                // after it has been released.
                using (Loading(false))
                {
                    ResponseData<IEnumerable<CentreRole>> responseData = await ProcessRequest(
                        () => contactsRemoteService.UpdateRoles(updatedCentreRoles, memberModel.Id, null));

                    if (responseData.IsSuccessful)
                        roles = responseData.Data.Where(_ => _.IsAdmin);
                }

                NavigationParameters navigationParameters = new NavigationParameters {
                    [PantheonConstants.CentreRoles] = roles
                };

                // Navigation back happens whether or not the update succeeded.
                await NavigationService.NavigateBackAsync(navigationParameters);
            }
        }

        /// <summary>
        /// Determines whether the specified member role is missing from all centre roles.
        /// </summary>
        /// <param name="permission"></param>
        /// <returns>
        ///   <c>true</c> if the centre of the specified permission is not among all centre roles; otherwise, <c>false</c>.
        /// </returns>
        private bool AreNotAdminCentreRolesExist(CentreRole permission)
        {
            // True for a member role whose centre number is absent from allCentreRoles; used to
            // keep such roles visible in the list.
            return !allCentreRoles.Exists(role => role.CentreNumber == permission.CentreNumber);
        }
    }
}
