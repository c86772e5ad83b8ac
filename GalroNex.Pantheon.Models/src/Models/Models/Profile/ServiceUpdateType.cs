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
        LinkSocialProvider,

        // The security preferences page's names: a social verification method is set by linking the provider.
        PrimaryEmail = UpdatePrimaryEmail,
        RecoveryEmail = UpdateSecondaryEmail,
        PhoneNumber = UpdateTelephoneNumber,
        VerificationMethod = LinkSocialProvider,
        SocialProvider = LinkSocialProvider
    }
}
