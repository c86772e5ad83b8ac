/*
 * Link states are numbered from 1, so the default value 0 matches none of them.
 */
namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts
{
    public enum AccountLinkStatusDto
    {
        Requested = 1,
        Linked = 2,
        Deleted = 3
    }
}
