/*
 * Invitation states 0 to 2; Rejected equals Deleted, and Accepted equals Linked.
 */
namespace GalroNex.Pantheon.Models.Models.Invitation
{
    public enum InvitationStatus
    {
        Requested = 0,
        Linked = 1,
        Deleted = 2,
        Rejected = Deleted,
        Accepted = Linked
    }
}
