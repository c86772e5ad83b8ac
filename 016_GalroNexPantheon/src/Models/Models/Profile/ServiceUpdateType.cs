namespace GalroNex.Pantheon.Models.Models.Profile
{
    /// <summary>
    /// UpdatePrimaryEmail is value 0, the default for an unset field.
    /// </summary>
    public enum ServiceUpdateType
    {
        UpdatePrimaryEmail,
        UpdateSecondaryEmail,
        UpdateTelephoneNumber,
        LinkSocialProvider
    }
}
