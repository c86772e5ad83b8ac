namespace GalroNex.Pantheon.Models.Models.Invitation
{
    /// <summary>
    /// NoProfile is zero, so an unset status reads as NoProfile.
    /// </summary>
    public enum AccountLinkInviteeStatus
    {
        NoProfile = 0,
        ActiveProfile = 1,
        DeactivatedUserProfile = 2,
        InvalidInvite = 3,
        InvalidRecipient = 4
    }
}
