/*
 * Sets how a tax number field behaves, using base codes 0 to 11. NotSet, Plain,
 * ValidatedByExternalSource, WithCheckDigit and Mandatory alias codes 0 to 4.
 */
namespace GalroNex.Pantheon.Models.Models.Common
{
    /// <summary>
    /// None is zero, so an unset setting reads as None.
    /// </summary>
    public enum TaxNumberSetting
    {
        None = 0,
        Invisible = 1,
        VisibleButOptional = 2,
        VisibleAndMandatory = 3,
        VisibleMandatoryCanOptOut = 4,
        Required = 5,
        ClientModifiableAndMandatory = 6,
        AlwaysUseDefault = 7,
        OptionalIfDefaultAvailable = 8,
        ClientModifiableAndOptional = 9,
        NotSet = None,
        Plain = Invisible,
        ValidatedByExternalSource = VisibleButOptional,
        WithCheckDigit = VisibleAndMandatory,
        Mandatory = VisibleMandatoryCanOptOut,
        /// <summary>
        /// The VAT options, 10 and 11, come after the aliases but follow 9 in value.
        /// </summary>
        OptionalAndValidatedWithVAT = 10,
        OptionalAndNotValidatedWithVAT = 11
    }
}
