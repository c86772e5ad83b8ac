/*
 * App Center event names, kept apart from the Google Analytics names; each value equals its
 * constant name.
 */
namespace GalroNex.Pantheon.Diagnostics.Monitoring.Constants
{
    public static class AppCenterEventNames
    {
        public const string LoginSecureLinkOpened = "LoginSecureLinkOpened";
        public const string LoginLinkReused = "LoginLinkReused";
        public const string ExpiredLoginLinkReused = "ExpiredLoginLinkReused";
        public const string GAEventFailed = "GAEventFailed";
    }
}
