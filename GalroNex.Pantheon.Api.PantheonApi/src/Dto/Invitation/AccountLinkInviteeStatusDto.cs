/*
 * Lists invitee states for an account link; values follow declaration order, so inserting one
 * shifts later numbers.
 */
namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Invitation
{
    /// <summary>
    /// NoProfile = 0 by implicit numbering.
    /// </summary>
    public enum AccountLinkInviteeStatusDto
    {
        NoProfile,
        ActiveProfile,
        DeactivatedUserProfile,
        InvalidInvite,
        InvalidRecipient,
        NotFound,
        Invited,
        PendingRegistration,
        RegisteredMemberOtherAccount,
        /// <summary>
        /// The last member, value 9.
        /// </summary>
        RegisteredMemberHasCurrentAccount
    }
}
