/*
 * Extends CentreInfoDto with a non-nullable active flag and an external voicemail number string.
 */
using GalroNex.Pantheon.Api.PantheonApi.Dto.Common;

namespace GalroNex.Pantheon.Api.PantheonApi.Dto.CallDivert;

public sealed class TelephonyCallDivertCentreDto : CentreInfoDto
{
    public bool IsActive { get; set; }

    public string ExternalVoiceMailNumber { get; set; }
}
