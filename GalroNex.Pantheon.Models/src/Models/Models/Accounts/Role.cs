/*
 * Account role; Admin is 0, so an unset value reads as Admin.
 */
namespace GalroNex.Pantheon.Models.Models.Accounts
{
    public enum Role
    {
        Admin = 0,
        User = 1
    }
}
