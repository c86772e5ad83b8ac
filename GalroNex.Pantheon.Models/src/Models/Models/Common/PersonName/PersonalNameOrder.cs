namespace GalroNex.Pantheon.Models.Models.Common.PersonName
{
    /// <summary>
    /// The order a name's parts were given in.
    /// </summary>
    public enum PersonalNameOrder
    {
        FirstNameFirst,
        SureNameFirst
    }
}
