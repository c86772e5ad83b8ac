/*
 * Reports an invitee's profile and invite state as ten codes, 0 to 9. Aliases map onto five of
 * them, such as Accepted onto RegisteredMemberHasCurrentAccount, 9.
 */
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
        /// <summary>
        /// InvalidRecipient, 4, has no alias.
        /// </summary>
        InvalidRecipient = 4,
        NotFound = 5,
        Invited = 6,
        PendingRegistration = 7,
        RegisteredMemberOtherAccount = 8,
        RegisteredMemberHasCurrentAccount = 9,
        Accepted = RegisteredMemberHasCurrentAccount,
        NotProvided = NoProfile,
        UserExists = ActiveProfile,
        AlreadyRejected = InvalidInvite,
        NoPendingInvitationFound = NotFound
    }
}
