/*
 * Extends CentreInfoDto with an optional active flag, a selected divert type and divert numbers.
 */
using System.Collections.Generic;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Common;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace GalroNex.Pantheon.Api.PantheonApi.Dto.CallDivert;

public sealed class TelephonyCallDivertSettingsDto : CentreInfoDto
{
    public bool? IsActive { get; set; }

    /// <summary>
    /// Newtonsoft.Json writes and reads this enum by name, not number.
    /// </summary>
    [JsonConverter(typeof(StringEnumConverter))]
    public TelephonyCallDivertType? Selected { get; set; }

    public IEnumerable<CallDivertNumberDto> Diverts { get; set; }
}
