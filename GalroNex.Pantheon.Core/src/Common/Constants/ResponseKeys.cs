// Query parameter names of the sign-in and registration redirects (as LoginService's and RegistrationService's callers read them).
namespace GalroNex.Pantheon.Core.Common.Constants
{
    /// <summary>
    /// Query parameter names the OAuth redirect carries back to the app.
    /// </summary>
    public static class ResponseKeys
    {
        /// <summary>
        /// The authorization code that is exchanged for tokens.
        /// </summary>
        public const string AUTHORIZATION_CODE = "code";
    }
}
