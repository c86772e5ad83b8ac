/*
 * Parameters for starting registration: callback and redirect URLs, language, and PKCE challenge
 * with state.
 */
namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Authentication
{
    public sealed class RegistrationParamsRequestDto
    {
        public string CallbackUrl { get; set; }
        
        public string RedirectUrl { get; set; }

        public string Language { get; set; }
        
        public string State { get; set; }
        
        public string CodeChallenge { get; set; }
        
        /// <summary>
        /// Same CodeChallengeMethod type as LoginAuthParamsDto, not CodeChallengeMethodDto.
        /// </summary>
        public CodeChallengeMethod CodeChallengeMethod { get; set; }
    }
}
