/*
 * Divert targets 0 to 9; NoCallDivert (0) is the default, and NoSelection shares its value.
 */
namespace GalroNex.Pantheon.Models.Models.CallDivert
{
    public enum CallDivertPhoneType
    {
        NoCallDivert = 0,
        Mobile = 1,
        Home = 2,
        Other = 3,
        Emergency = 4,
        Voicemail = 5,
        Internal = 6,
        BAS = 7,
        WIL = 8,
        Fenmetor = 9,
        NoSelection = NoCallDivert
    }
}
