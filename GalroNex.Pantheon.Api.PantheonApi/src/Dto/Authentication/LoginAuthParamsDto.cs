/*
 * Parameters for starting a login, serialized with Newtonsoft; the first five properties are given
 * snake_case JSON keys, the rest carry no attribute.
 */
using Newtonsoft.Json;

namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Authentication
{
    public sealed class LoginAuthParamsDto
    {
        [JsonProperty(PropertyName = "callback_url")]
        public string CallbackUrl { get; set; }
        
        [JsonProperty(PropertyName = "redirect_url")]
        public string RedirectUrl { get; set; }
        
        [JsonProperty(PropertyName = "login_hint")]
        public string LoginHint { get; set; }
        
        /// <summary>
        /// Nullable, so an unset value stays distinct from false.
        /// </summary>
        [JsonProperty(PropertyName = "is_employee")]
        public bool? IsEmployee { get; set; }

        [JsonProperty(PropertyName = "login_message_id")]
        public string LoginMessageId { get; set; }
        
        public string Language { get; set; }
        
        public bool PasswordlessSupported { get; set; }
        
        public string State { get; set; }
        
        public string CodeChallenge { get; set; }
        
        /// <summary>
        /// Uses the CodeChallengeMethod type with no StringEnumConverter attached, unlike
        /// PkceRequestDto.
        /// </summary>
        public CodeChallengeMethod CodeChallengeMethod { get; set; }
    }
}
