/*
 * Carries the email and one-time password to be validated together.
 */
using Newtonsoft.Json;

namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Authentication
{
    public class ValidateOtpDto
    {
        public string Email { get; set; }

        /// <summary>
        /// Newtonsoft.Json reads and writes this property as "otp", not by its C# name.
        /// </summary>
        [JsonProperty(PropertyName = "otp")]
        public string OneTimePassword { get; set; }
    }
}
