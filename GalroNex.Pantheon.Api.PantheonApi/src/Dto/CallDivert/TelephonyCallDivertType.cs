/*
 * Call divert destination kinds stored in a byte, with NotDefined as 0.
 */
namespace GalroNex.Pantheon.Api.PantheonApi.Dto.CallDivert
{
    public enum TelephonyCallDivertType : byte
    {
        NotDefined,
        Internal,
        Home,
        Mobile,
        Other,
        Emergency,
        VoiceMail,
        BAS,
        WIL,
        Work,
        Fenmetor,
        /// <summary>
        /// Alias for VoiceMail, sharing value 6, so both names parse to the same value.
        /// </summary>
        Voicemail = VoiceMail
    }
}
