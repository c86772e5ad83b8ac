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
        VisibleMandatoryCanOptOut = 4
    }
}
