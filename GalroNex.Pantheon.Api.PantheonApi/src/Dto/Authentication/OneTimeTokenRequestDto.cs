/*
 * Request for logging in with an email and one-time token, optionally passwordless and with PKCE
 * data.
 */
namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Authentication
{
    public sealed class OneTimeTokenRequestDto
    {
        public string Email { get; set; }

        public string OneTimeToken { get; set; }

        public string RedirectUrl { get; set; }

        public string PreferredLanguageCode { get; set; }
        
        /// <summary>
        /// Null means not specified.
        /// </summary>
        public bool? PasswordlessLogin { get; set; }

        public PkceRequestDto PkceRequest { get; set; }
    }
}
