/*
 * Three sparse values, 200, 400 and 409; the value 0 names none of them.
 */
namespace GalroNex.Pantheon.Models.Models.Invitation
{
    public enum InvitationResponseStatus
    {
        Successful = 200, 
        MemberAlreadyExist = 400,
        InvitationAlreadySent = 409
    }
}
