/*
 * Counts of new, old and urgent voicemail messages, each nullable so a count can be absent.
 */
namespace GalroNex.Pantheon.Api.PantheonApi.Dto.CallDivert;

public sealed class TelephonyCallDivertVoicemailSummaryDto
{
    public int? NewMessages { get; set; }

    public int? OldMessages { get; set; }

    public int? UrgentMessages { get; set; }
}
