/*
 * Verification methods 1 to 3, each with a Description key; the value 0 names none.
 */
namespace GalroNex.Pantheon.Models.Models.Enums
{
    using System.ComponentModel;

    public enum PreferredVerificationMethod
    {
        [Description("ORGANISATION_AND_PROFILE.SECURITY_PREFERENCES_PAGE.VERIFICATION_METHOD.EMAIL")]
        Email = 1,

        /// <summary>
        /// SMS and Social below repeat their member's key, so the Description found is the same
        /// whichever name a value reads back as.
        /// </summary>
        [Description("ORGANISATION_AND_PROFILE.SECURITY_PREFERENCES_PAGE.VERIFICATION_METHOD.PHONE")]
        Phone = 2,

        [Description("ORGANISATION_AND_PROFILE.SECURITY_PREFERENCES_PAGE.VERIFICATION_METHOD.SOCIAL_PROVIDER")]
        SocialProvider = 3,

        // The security preferences page's names of the phone and social methods.
        [Description("ORGANISATION_AND_PROFILE.SECURITY_PREFERENCES_PAGE.VERIFICATION_METHOD.PHONE")]
        SMS = Phone,

        [Description("ORGANISATION_AND_PROFILE.SECURITY_PREFERENCES_PAGE.VERIFICATION_METHOD.SOCIAL_PROVIDER")]
        Social = SocialProvider
    }
}
