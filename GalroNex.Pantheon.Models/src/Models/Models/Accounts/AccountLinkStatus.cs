/*
 * Link states numbered from 1; Pending is another name for Requested (1).
 */
namespace GalroNex.Pantheon.Models.Models.Accounts
{
    public enum AccountLinkStatus
    {
        Requested = 1,
        Linked = 2,
        Deleted = 3,
        Pending = Requested,
    }
}
