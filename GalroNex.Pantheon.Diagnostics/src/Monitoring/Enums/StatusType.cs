/*
 * Three stages, Request 0, Success 1 and Failure 2, with no aliases.
 */
namespace GalroNex.Pantheon.Diagnostics.Monitoring.Enums
{
    public enum StatusType
    {
        Request,
        Success,
        Failure
    }
}
