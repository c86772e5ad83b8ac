/*
 * One value, 7000, under two names; the value 0 names no purpose.
 */
namespace GalroNex.Pantheon.Models.Models.Enums
{
    public enum PhoneNumberPurposeType
    {
        MainHotline = 7000,
        Sale = MainHotline,
    }
}
