/*
 * Returns an issued token with its expiry value, login and authentication types, locale,
 * remember-me choice, enterprise activation URL, and the account and contact ids.
 */
using Xamarin.CommunityToolkit.ObjectModel;

namespace GalroNex.Pantheon.Models.Models.Authentication
{
    public sealed class TokenResponse
    {
        public string Token { get; set; }
        public int ExpiresIn { get; set; }
        public LoginType LoginType { get; set; }
        public string Locale { get; set; }
        public bool RememberMe { get; set; }
        public AuthenticationType AuthenticationType { get; set; }
        public string EnterpriseActivationUrl { get; set; }
        public string AccountId { get; set; }
        public string ContactId { get; set; }
    }
}
