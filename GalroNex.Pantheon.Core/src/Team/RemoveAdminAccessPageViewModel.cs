/*
 * Backs a confirmation popup that asks whether to take admin access away from a named contact and
 * hands the choice back as a bool result through the base popup class. Initialisation reads the
 * contact name from the navigation parameters, which raises change notices for the three
 * translated texts built from it. It then fills two lists of translated permission labels, one for
 * access that goes and one for access that stays. Nothing in this class changes permissions; the
 * two commands only set the popup's result.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Transactions;
using GalroNex.Pantheon.Core.Abstractions.Base;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Domain.Models.Permissions;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.ViewModels;

namespace GalroNex.Pantheon.Core.Team
{
    /// <summary>
    /// Popup asking whether to remove a contact's admin access; it resolves to true for remove and
    /// false for keep.
    /// </summary>
    public class RemoveAdminAccessPageViewModel : BasePopupViewModel<bool>
    {
        /// <summary>
        /// Taken from the base service once and used both by the formatted texts and by the
        /// permission mapping.
        /// </summary>
        private readonly ITranslator _translator;

        private string _contact;
        private IEnumerable<string> _removedPermissions;
        private IEnumerable<string> _keepedPersmissions;

        public RemoveAdminAccessPageViewModel(IBaseService baseService) : base(baseService)
        {
            _translator = baseService.Translator;
            // Neither command takes a parameter; each only resolves the popup.
            RemoveAdminAccessCommand = new AsyncCommand(ExecuteRemoveAdminAccessCommand);
            KeepAdminAccessCommand = new AsyncCommand(ExecuteKeepAdminAccessCommand);
        }

        public IAsyncCommand RemoveAdminAccessCommand { get; }

        public IAsyncCommand KeepAdminAccessCommand { get; }

        public string ContactName
        {
            get => _contact;
            set
            {
                // The three texts below are built from ContactName, so each needs its own notice.
                if (SetProperty(ref _contact, value))
                {
                    OnPropertyChanged(nameof(RemoveAdminString));
                    OnPropertyChanged(nameof(NoLongerKeyContactString));
                    OnPropertyChanged(nameof(RemoveAdminQuestionString));
                }
            }
        }

        /// <summary>
        /// Each format string is rebuilt on every read, with ContactName filling the {0}
        /// placeholder.
        /// </summary>
        public string RemoveAdminString => string.Format(_translator.Translate("MY_TEAM.REMOVE_ADMINISTRATOR_PERMISSIONS.REMOVE_ADMINISTRATOR_ACCESS_FOR_USER"), ContactName);

        /// <summary>
        /// Each key is looked up exactly as written, and the translated text must hold a {0}
        /// placeholder for the name to appear.
        /// </summary>
        public string NoLongerKeyContactString => string.Format(_translator.Translate("REMOVE_ADMINISTRATOR_PERMISSIONS.NO_LONGER_A_KEY_CONTACT"), ContactName);

        public string RemoveAdminQuestionString => string.Format(_translator.Translate("REMOVE_ADMINISTRATOR_PERMISSIONS.REMOVE_ADMIN_ACCESS_QUESTION"), ContactName);
        
        public IEnumerable<string> RemovedPermissions
        {
            get => _removedPermissions;
            // The setter goes through SetProperty, so a bound view picks up a new collection. A
            // plain List raises no collection notices, so items added to the same list later would
            // not be announced.
            set => SetProperty(ref _removedPermissions, value);
        }

        public IEnumerable<string> KeepedPersmissions
        {
            get => _keepedPersmissions;
            set => SetProperty(ref _keepedPersmissions, value);
        }

        private async Task ExecuteRemoveAdminAccessCommand()
        {
            // The popup's result is set here; the caller reads it when the popup closes.
            TrySetResult(true);
        }

        /// <summary>
        /// Keeping access resolves the popup to false. Both commands finish at once even though
        /// they are async, because setting the result is their only step.
        /// </summary>
        private async Task ExecuteKeepAdminAccessCommand()
        {
            TrySetResult(false);
        }
        public override async Task InitializeAwareAsync(INavigationParameters navigationParameters)
        {
            // The base initialisation runs first, so its setup is done before this page sets its
            // own values.
            await base.InitializeAwareAsync(navigationParameters);
            // If no "Contact" parameter is passed, ContactName stays null and the texts format
            // with an empty name.
            if (navigationParameters.TryGetValue("Contact", out string contactName))
            {
                // For example, a Contact value "X" makes each of the three texts the translated
                // format string with "X" in place of {0}.
                ContactName = contactName;
            }

            // The permission lists are fixed in code here, not read from a service.
            var removedPermissionsFromService = new List<Permission>()
            {
                new Permission(){Name = "canAccessBookCMR"},
                new Permission(){Name = "canAccessQuickBook"},
                new Permission(){Name = "canAccessOfficeLocations"}
            };

            // The keep list holds a single permission.
            var keepedPersmissionsFromService = new List<Permission>()
            {
                new Permission(){Name = "canAccessTeam"}
            };

            // Both lists are mapped only after ContactName is set, so the page gets its values in
            // one pass during initialisation.
            RemovedPermissions = MapPermissionsToTranslation(removedPermissionsFromService);
            // With these fixed inputs, every name matches a case, so RemovedPermissions gets three
            // labels and KeepedPersmissions gets one.
            KeepedPersmissions = MapPermissionsToTranslation(keepedPersmissionsFromService);
        }

        /// <summary>
        /// Turns permission names into translated labels in input order; unknown names are dropped
        /// silently, so the result can be shorter than the input.
        /// </summary>
        private List<string> MapPermissionsToTranslation(IEnumerable<Permission> permissionsList)
        {
            // A new list is built on each call, so the two properties never share one instance.
            var newList = new List<string>();

            foreach(var permission in permissionsList)
            {
                // A null Name matches no case and is skipped without an exception, the same as an
                // unknown name.
                switch (permission.Name)
                {
                    case "canAccessBookCMR":
                        newList.Add(_translator.Translate("PERMISSIONS.Can_Access_Book_CMR"));
                        break;
                    case "canAccessQuickBook":
                        newList.Add(_translator.Translate("PERMISSIONS.Can_Access_Quick_Book"));
                        break;
                    case "canAccessOfficeLocations":
                        newList.Add(_translator.Translate("PERMISSIONS.Can_Access_Office_Locations"));
                        break;
                    case "canAccessMemberships":
                        newList.Add(_translator.Translate("PERMISSIONS.Can_Access_Memberships"));
                        break;
                    case "canAccessCompanyDetails":
                        newList.Add(_translator.Translate("PERMISSIONS.Can_Access_Company_Details"));
                        break;
                    case "canAccessTeam":
                        newList.Add(_translator.Translate("PERMISSIONS.Can_Access_Team"));
                        break;
                    case "canAccessDocumentation":
                        newList.Add(_translator.Translate("PERMISSIONS.Can_Access_Documentation"));
                        break;
                    case "canAccessQuickBookAtFavoriteCentre":
                        newList.Add(_translator.Translate("PERMISSIONS.Can_Access_Quick_Book_At_Favorite_Centre"));
                        break;
                    case "canAccessWorkspace":
                        newList.Add(_translator.Translate("PERMISSIONS.Can_Access_Workspace"));
                        break;
                    case "canAccessStatementsAndInvoices":
                        newList.Add(_translator.Translate("PERMISSIONS.Can_Access_Statements_AndInvoices"));
                        break;
                    case "canAccessYourDetails":
                        newList.Add(_translator.Translate("PERMISSIONS.Can_Access_Your_Details"));
                        break;
                    case "canAccessAccountLinkInvitations":
                        newList.Add(_translator.Translate("PERMISSIONS.Can_Access_Account_Link_Invitations"));
                        break;
                    case "canAccessAccountLinkRequests":
                        newList.Add(_translator.Translate("PERMISSIONS.Can_Access_Account_Link_Requests"));
                        break;
                    case "canDeleteContact":
                        newList.Add(_translator.Translate("PERMISSIONS.Can_Delete_Contact"));
                        break;
                    case "canAccessCustomerPortal":
                        newList.Add(_translator.Translate("PERMISSIONS.Can_Access_Customer_Portal"));
                        break;
                    case "canAccessBillingPayments":
                        newList.Add(_translator.Translate("PERMISSIONS.Can_Access_Billing_Payments"));
                        break;
                    case "canAccessAddTeamMember":
                        newList.Add(_translator.Translate("PERMISSIONS.Can_Access_Add_TeamMember"));
                        break;
                    case "canEditAccountDetails":
                        newList.Add(_translator.Translate("PERMISSIONS.Can_Edit_Account_Details"));
                        break;
                    case "canAccessKeyContacts":
                        newList.Add(_translator.Translate("PERMISSIONS.Can_Access_Key_Contacts"));
                        break;
                    // This case starts with a capital C, unlike the others; matching is
                    // case-sensitive, so only that exact spelling is mapped.
                    case "CanUpdateKeyContacts":
                        newList.Add(_translator.Translate("PERMISSIONS.Can_Update_Key_Contacts"));
                        break;
                    case "canUpdateContactRoles":
                        newList.Add(_translator.Translate("PERMISSIONS.Can_Update_Contact_Roles"));
                        break;
                    case "canUpdateContactHomeCentre":
                        newList.Add(_translator.Translate("PERMISSIONS.Can_Update_Contact_Home_Centre"));
                        break;
                }
            }
            // Duplicates are not removed, so a name given twice yields its label twice.
            return newList;
        }
    }
}
