/*
 * Picks a person-name layout from four base codes, 0 to 3. The other sixteen names are aliases, so
 * a value read back as a name may give any alias rather than the base name.
 */
namespace GalroNex.Pantheon.Models.Models.Common.PersonName
{
    /// <summary>
    /// FullName is zero, so an unset format reads as FullName.
    /// </summary>
    public enum PersonalNameFormat
    {
        FullName = 0,
        ShortName = 1,
        Initials = 2,
        AddressName = 3,
        Full = FullName,
        LastFirstMiddleSalutation = FullName,
        LastFirst = ShortName,
        Firstname_space_Lastname = ShortName,
        FirstNameLastName = ShortName,
        FullNameDisplayOrder = FullName,
        GivenFamilyInformal = ShortName,
        FirstLast = ShortName,
        LastNameThenFirstName = FullName,
        FirstAndLastNames = FullName,
        InitialsWithLastName = Initials,
        /// <summary>
        /// LastnameFirstnameTitle, MR_LAST_NAME and Formal all equal AddressName, 3.
        /// </summary>
        LastnameFirstnameTitle = AddressName,
        Initial = Initials,
        MR_LAST_NAME = AddressName,
        Formal = AddressName,
        FirstnameSurname = FullName
    }
}
