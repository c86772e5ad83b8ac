/*
 * Holds an invitee's email together with its account-link status as settable properties.
 */
namespace GalroNex.Pantheon.Models.Models.Invitation
{
    public sealed class InviteeStatusResponse
    {
        public AccountLinkInviteeStatus AccountLinkInviteeStatus { get; set; }

        public string InviteeEmail { get;  set; }
    }
}
