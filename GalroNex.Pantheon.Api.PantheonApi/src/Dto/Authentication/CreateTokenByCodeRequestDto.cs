/*
 * Request for exchanging an authorization code and its PKCE verifier for a token.
 */
using Refit;

namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Authentication
{
    public sealed class CreateTokenByCodeRequestDto
    {
        /// <summary>
        /// AliasAs sets the snake_case names Refit sends for these three fields.
        /// </summary>
        [AliasAs("code")]
        public string Code { get; set; }
        
        [AliasAs("code_verifier")]
        public string CodeVerifier { get; set; }
        
        [AliasAs("redirect_url")]
        public string RedirectUrl { get; set; }

        /// <summary>
        /// No AliasAs here, so this goes out under its property name.
        /// </summary>
        public string PreferredContactId { get; set; }

        public bool IsEmployee { get; set; }
    }
}
