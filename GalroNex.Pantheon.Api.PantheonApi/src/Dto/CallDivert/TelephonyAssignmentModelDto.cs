/*
 * Telephony assignment for a centre, inheriting number and name from CentreInfoDto.
 */
namespace GalroNex.Pantheon.Api.PantheonApi.Dto.CallDivert
{
    public sealed class TelephonyAssignmentModelDto : CentreInfoDto
    {
        public string Extension { get; set; }
        /// <summary>
        /// Nullable, so absence stays distinct from false.
        /// </summary>
        public bool? IsVoicemailEnabled { get; set; }
        public TelephonyCallDivertVoicemailSummaryDto VoicemailSummary { get; set; }
    }
}
