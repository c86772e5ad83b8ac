/*
 * Same names as AccountLinkStatusDto but numbered from 0, so the numbers differ by one.
 */
namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Invitation
{
    public enum InvitationStatusDto
    {
        Requested,
        Linked,
        Deleted
    }
}
