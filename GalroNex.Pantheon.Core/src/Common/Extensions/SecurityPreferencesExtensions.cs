/*
 * Builds the display name of a user's preferred verification method from its translated enum
 * description. When the method is a social provider and an account is linked, it appends the
 * provider's name between the bracket resources.
 */
using GalroNex.Pantheon.Core.Abstractions.Base;
using GalroNex.Pantheon.Core.Extensions.Extensions;
using GalroNex.Pantheon.Models.Models.Profile;

namespace GalroNex.Pantheon.Core.Common.Extensions
{
    public static class SecurityPreferencesExtensions
    {
        public static string GetPreferredVerificationMethodName(this SecurityPreferences securityPreferences, ITranslator translator)
        {
            // The enum value's description text serves as the translator key.
            var preferredVerificationMethod = translator[securityPreferences.PreferredVerificationMethod.GetDescription()];
            // A social-provider preference with no linked account falls back to the plain
            // translated name.
            if (securityPreferences.PreferredVerificationMethod == Models.Models.Enums.PreferredVerificationMethod.SocialProvider &&
                securityPreferences.LinkedSocialAccount != null)
            {
                return preferredVerificationMethod + PantheonResources.SpaceOpenRoundBracket +
                    securityPreferences.LinkedSocialAccount.ProviderName + PantheonResources.CloseRoundBracketDashSpace;
            }

            return preferredVerificationMethod;
        }
    }
}
