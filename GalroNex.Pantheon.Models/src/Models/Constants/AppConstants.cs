namespace GalroNex.Pantheon.Models.Constants
{
    public static class AppConstants
    {
        public const string Empty = "";

        public const string Space = " ";

        public const string SpaceAsterisk = " *";

        public const string AccountCreatePrefix = nameof(AccountCreatePrefix);

        /// <summary>
        /// The centre field the search sorts by, the same as the API's CentreFields.Name.
        /// </summary>
        public const string NameSortingKey = "Name";

        /// <summary>
        /// The team members page's filter names.
        /// </summary>
        public const string MemeberRolesFilter = nameof(MemeberRolesFilter);
        public const string MemberSubscriptionsFilter = nameof(MemberSubscriptionsFilter);
        public const string MemberDevicesFilter = nameof(MemberDevicesFilter);

        /// <summary>
        /// The secure preference key the no-internet page reads.
        /// </summary>
        public const string CurrentFinancialAccountNumber = nameof(CurrentFinancialAccountNumber);
    }
}
