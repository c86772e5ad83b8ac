/*
 * Login method: Passwordless 0, UserNamePassword 1, or Unknown 2.
 */
namespace GalroNex.Pantheon.Diagnostics.Monitoring.Enums
{
    public enum LoginSubmitType
    {
        Passwordless,
        UserNamePassword,
        Unknown
    }
}
