/*
 * Exposes one fixed application key through a read-only static property, shared by all callers.
 */
namespace GalroNex.Pantheon.Diagnostics
{
    public static class DiagnosticsConfiguration
    {
        public static string AppCenterAppSecretKey { get; } = "<APP_CENTER_APP_SECRET>";
    }
}
