/*
 * Four distinct levels: NonAdmin 0, Administrator 1, ACCOUNT_ADMIN 2, ACCOUNT_USER 3.
 */
namespace GalroNex.Pantheon.Diagnostics.Monitoring.Enums
{
    public enum MemberAccessType
    {
        NonAdmin,
        Administrator,
        ACCOUNT_ADMIN = 2,
        ACCOUNT_USER = 3
    }
}
