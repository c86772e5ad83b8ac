/*
 * Name formats 0 to 3; FullnameLastname (0) is the default.
 */
namespace GalroNex.Pantheon.Models.Models.Common.PersonName
{
    public enum PersonalNameOrdering
    {
        FullnameLastname = 0,
        FullnameFirstname = 1,
        Initials = 2,
        AddressName = 3,
    }
}
