/*
 * Carries the chosen verification method, which StringEnumConverter serializes as the enum
 * member's name rather than its number.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Profiles;

public class ChangeVerificationMethodRequestDto
{
    [JsonConverter(typeof(StringEnumConverter))]
    public PreferredVerificationMethodDto VerificationMethod { get; set; }
}
