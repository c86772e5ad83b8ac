/*
 * Holds the permission keys as string constants; except for one, each value is the constant's name
 * with its first letter in lower case, and two sides must agree on the text, not on the C# name.
 */
namespace GalroNex.Pantheon.Models.Models.Permissions
{
    /// <summary>
    /// The members are const, so their text is copied at build time into each assembly that reads
    /// them; after a value changes, every project that refers to it must be rebuilt, or the old
    /// text stays in use.
    /// </summary>
    public static class PermissionsKeys
	{
		/// <summary>
		/// The capitals after the first letter stay in the key text, as in canAccessBookCMR, so
		/// only the first letter is made lower case.
		/// </summary>
		public const string CanAccessBookCMR = "canAccessBookCMR";
		public const string CanAccessQuickBook = "canAccessQuickBook";
		public const string CanAccessOfficeLocations = "canAccessOfficeLocations";
		public const string CanAccessMyMemberships = "canAccessMyMemberships";
		public const string CanAccessCompanyDetails = "canAccessCompanyDetails";
		public const string CanAccessTeam = "canAccessTeam";
		public const string CanAccessDocumentation = "canAccessDocumentation";
		/// <summary>
		/// This key spells Favorite, while the key of CanManageFavouriteCentre spells Favourite;
		/// string == is exact and case-sensitive, so the two spellings do not match.
		/// </summary>
		public const string CanAccessQuickBookAtFavoriteCentre = "canAccessQuickBookAtFavoriteCentre";
		public const string CanAccessWorkspace = "canAccessWorkspace";
		public const string CanAccessStatementsAndInvoices = "canAccessStatementsAndInvoices";
		public const string CanAccessYourDetails = "canAccessYourDetails";
		public const string CanAccessAccountLinkInvitations = "canAccessAccountLinkInvitations";
		public const string CanAccessAccountLinkRequests = "canAccessAccountLinkRequests";
		public const string CanDeleteContact = "canDeleteContact";
		/// <summary>
		/// CanAccessCustomerSearch and CanAccessCustomerSearchOnly are separate keys, and a check
		/// for one does not match the other.
		/// </summary>
		public const string CanAccessCustomerSearch = "canAccessCustomerSearch";
		public const string CanAccessCustomerPortal = "canAccessCustomerPortal";
		public const string CanAccessBillingPayments = "canAccessBillingPayments";
		public const string CanAccessProductsAndServices = "canAccessProductsAndServices";
		public const string CanEditAccountDetails = "canEditAccountDetails";
		public const string CanAccessKeyContacts = "canAccessKeyContacts";
		public const string CanUpdateKeyContacts = "canUpdateKeyContacts";
		public const string CanUpdateDefaultKeyContacts = "canUpdateDefaultKeyContacts";
		public const string CanUpdateContactRoles = "canUpdateContactRoles";
		public const string CanUpdateContactHomeCentre = "canUpdateContactHomeCentre";
		public const string CanAccessManageThisCentre = "canAccessManageThisCentre";
		public const string CanManageTeamAndKeyContacts = "canManageTeamAndKeyContacts";
		public const string CanCreateNetworkDevice = "canCreateNetworkDevice";
		/// <summary>
		/// The account-level keys are strings separate from their plain counterparts, here
		/// canCreateNetworkDevice, so each one needs its own check.
		/// </summary>
		public const string CanCreateAccountNetworkDevice = "canCreateAccountNetworkDevice";
		public const string CanUpdateNetworkDevices = "canUpdateNetworkDevices";
		public const string CanAccessDepositBalances = "canAccessDepositBalances";
		public const string CanAccessCompleteAccount = "canAccessCompleteAccount";
		/// <summary>
		/// This is the one exception to the naming pattern: the text of CanAddVirtualOffice is
		/// canBuyServices, so data that carries permissions must use that string to match this
		/// constant.
		/// </summary>
		public const string CanAddVirtualOffice = "canBuyServices";
		public const string CanEditEmailAndPassword = "canEditEmailAndPassword";
		public const string CanAccessAddTeamMember = "canAccessAddTeamMember";
		public const string CanAccessTeamPendingRequests = "canAccessTeamPendingRequests";
		public const string CanUpdateAccountNetworkDevices = "canUpdateAccountNetworkDevices";
		public const string CanAccessAccountNetworkDevices = "canAccessAccountNetworkDevices";
		public const string CanUpdateAccountMemberships = "canUpdateAccountMemberships";
		public const string CanAccessAccountMemberships = "canAccessAccountMemberships";
		public const string CanAccessTeamMenu = "canAccessTeamMenu";
		public const string CanAccessAccountMenu = "canAccessAccountMenu";
		public const string CanAccessQuickAccess = "canAccessQuickAccess";
		public const string CanSearchAccountBookings = "canSearchAccountBookings";
		/// <summary>
		/// canAccessNetworkDevices, canAccessAccountNetworkDevices and canUpdateNetworkDevices are
		/// three distinct keys; matching one of these strings matches neither of the others.
		/// </summary>
		public const string CanAccessNetworkDevices = "canAccessNetworkDevices";
		public const string CanDeleteNetworkDevice = "canDeleteNetworkDevice";
		public const string CanAccessInvoicePreferences = "canAccessInvoicePreferences";
        public const string CanUpdateInvoicePreferences = "canUpdateInvoicePreferences";
        public const string CanAccessCompanyPaymentMethods = "canAccessCompanyPaymentMethods";
		public const string CanManageFavouriteCentre = "canManageFavouriteCentre";
		public const string CanAccessServiceSettings = "canAccessServiceSettings";
		public const string CanDownloadExportedTeamMembers = "canDownloadExportedTeamMembers";
		public const string CanDownloadExportedCallLogs = "canDownloadExportedCallLogs";
		public const string CanUpdateDocumentsExternalLink = "canUpdateDocumentsExternalLink";
		public const string CanUpdateAccountPreferences = "canUpdateAccountPreferences";
		public const string CanViewAllTeamMembers = "canViewAllTeamMembers";
        public const string CanUploadFinancialDocumentation = "canUploadFinancialDocumentation";
        public const string CanAccessCustomerSearchOnly = "canAccessCustomerSearchOnly";
        public const string CanDownloadBookingsUtilisationReport = "canDownloadBookingsUtilisationReport";
        public const string CanUpdateMfaConfigurations = "canUpdateMfaConfigurations";
    }
}
