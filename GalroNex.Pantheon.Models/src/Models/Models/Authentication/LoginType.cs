/*
 * Byte-backed login kinds 0 to 7, with None (0) as the default.
 */
namespace GalroNex.Pantheon.Models.Models.Authentication
{
    public enum LoginType : byte
    {
        None = 0,
        Customer = 1,
        Employee = 2,
        Impersonation = 3,
        Email = 4,
        Facebook = 5,
        Google = 6,
        Native = 7
    }
}
