// Query parameter names of the sign-in and registration redirects (written from LoginService's and RegistrationService's callers).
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
