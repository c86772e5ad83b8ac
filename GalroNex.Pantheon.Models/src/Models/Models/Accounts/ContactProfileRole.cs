/*
 * Two roles with values 30 and 1001; the aliases share those values, and 0 names no role.
 */
namespace GalroNex.Pantheon.Models.Models.Accounts
{
    public enum ContactProfileRole
    {
        AdminAccessToDALVIVANPortal = 30,
        NonAdminAccessToIWGportal = 1001,
        ClubMaster = AdminAccessToDALVIVANPortal,
        NotKnown = NonAdminAccessToIWGportal
    }
}
