/*
 * Holds the PKCE verifier, challenge, challenge method and state for a login request.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Authentication
{
    public sealed class PkceRequestDto
    {
        public string CodeVerifier { get; set; }

        public string CodeChallenge { get; set; }

        /// <summary>
        /// Written as the enum name string, not its number.
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public CodeChallengeMethodDto CodeChallengeMethod { get; set; }

        public string State { get; set; }
    }
}
