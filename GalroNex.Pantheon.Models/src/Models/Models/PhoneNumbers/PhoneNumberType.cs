/*
 * Phone number kinds spaced by 1000 from Primary; Null is -1, and 0 names no member, so
 * default(PhoneNumberType) is not a listed value.
 */
namespace GalroNex.Pantheon.Models.Models.PhoneNumbers
{
    public enum PhoneNumberType
    {
        Null = -1,
        Primary = 1000,
        Secondary = 2000,
        Mobile = 3000,
        PersonalMobile = 4000,
        PersonalNumber = 5000,
        Fax = 6000,
        Landline = 7000,
        Unknown = 8000,
        Home = 9000,
        Business = 10000,
        MainNumber = 11000,
        DirectInline = 12000,
        HomeTechnician = 13000,
        OfficeTechnician = 14000
    }
}
