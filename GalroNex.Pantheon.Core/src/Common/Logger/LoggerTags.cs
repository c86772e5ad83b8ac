namespace GalroNex.Pantheon.Core.Common.Logger
{
    /// <summary>
    /// Log categories of the services that log under their own name.
    /// </summary>
    public static class LoggerTags
    {
        public const string AUTH_SERVICE = "AuthService";
    }
}
