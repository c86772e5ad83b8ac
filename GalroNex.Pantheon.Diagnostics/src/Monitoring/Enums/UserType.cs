/*
 * Two kinds of user: Registered, the default value 0, and Anonymous 1.
 */
namespace GalroNex.Pantheon.Diagnostics.Monitoring.Enums
{
    public enum UserType
    {
        Registered,
        Anonymous
    }
}
