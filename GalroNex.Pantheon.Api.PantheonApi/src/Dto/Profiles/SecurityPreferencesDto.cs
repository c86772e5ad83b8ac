/*
 * Account security settings: contact emails and phone, the preferred verification method, first
 * and last sign-in times, and any linked social account.
 */
using System;

namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Profiles
{
    public class SecurityPreferencesDto
    {
        public string PrimaryEmail { get; set; }
        public string PhoneNumber { get; set; }
        public string RecoveryEmail { get; set; }
        public PreferredVerificationMethodDto PreferredVerificationMethod { get; set; }
        /// <summary>
        /// Both login dates are nullable, so either may be unset.
        /// </summary>
        public DateTime? FirstLoggedInDate { get; set; }
        public DateTime? LastLoggedInDate { get; set; }
        public SocialAccountDto LinkedSocialAccount { get; set; }
    }
}
