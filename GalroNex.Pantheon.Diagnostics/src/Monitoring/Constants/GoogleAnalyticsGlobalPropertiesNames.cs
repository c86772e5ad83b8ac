/*
 * Keys for user-level values such as email, profile id, brand, staff mode, contact, account, user
 * type and language. They are kept apart from the per-event keys in
 * GoogleAnalyticsPropertiesNames.
 */
namespace GalroNex.Pantheon.Diagnostics.Monitoring.Constants
{
    public static class GoogleAnalyticsGlobalPropertiesNames
    {
        public const string UserEmail = "user_email";
        public const string UserProfileId = "user_profile_id";
        public const string BrandName = "brand_name";
        public const string StaffMode = "staff_mode";
        public const string ContactId = "contact_id";
        public const string AccountId = "account_id";
        public const string UserTypeId = "user_type_id";
        /// <summary>
        /// User type comes as an id key and a value key, like the paired keys in
        /// GoogleAnalyticsPropertiesNames.
        /// </summary>
        public const string UserTypeValue = "user_type_value";
        public const string LanguageIso3 = "language_iso3";
    }
}
