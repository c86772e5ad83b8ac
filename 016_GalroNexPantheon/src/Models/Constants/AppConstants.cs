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
    }
}
