namespace GalroNex.Pantheon.Core.PantheonResources.Constants
{
    /// <summary>
    /// Configuration keys of the addresses the hosted payment page returns to.
    /// </summary>
    public static class ConfigurationKeys
    {
        public static class Navigation
        {
            public const string ReturnUrl = "Navigation_ReturnUrl";
            public const string ErrorUrl = "Navigation_ErrorUrl";
            public const string ExpiryUrl = "Navigation_ExpiryUrl";
        }
    }
}
