/*
 * Extension method that joins two translated strings with a space and a closing full stop to form
 * the agree-to-privacy-policy sentence.
 */
using GalroNex.Pantheon.Core.Abstractions.Base;

namespace GalroNex.Pantheon.Core.ViewModels.Search.Helpers
{
    public static class PrivacyPolicyHelper
    {
        public static string GetAgreeToPrivacyPolicyText(this ITranslator translator)
        {
            return translator["NoStandardBookingAgreeTo"] + " " + translator["NoStandardBookingPrivacyPolicy"] + ".";
        }
    }
}
