namespace GalroNex.Pantheon.Core.Common.Utils
{
    /// <summary>
    /// Secure-storage keys the preferences clear on sign-out (the same keys TokenProvider writes)
    /// and property names the utilities raise.
    /// </summary>
    public static class Constants
    {
        public const string AccessToken = "Token";
        public const string RefreshToken = "RefreshToken";
        public const string PushNotificationDeviceId = "PushNotificationDeviceId";
        public const string IsSelected = nameof(IsSelected);
    }
}
