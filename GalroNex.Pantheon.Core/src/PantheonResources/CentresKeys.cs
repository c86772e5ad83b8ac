namespace GalroNex.Pantheon.Core.PantheonResources.Constants
{
    /// <summary>
    /// Configuration keys of the addresses the add-card hosted page returns to: the same settings
    /// the other hosted payment pages use.
    /// </summary>
    public static class CentresKeys
    {
        public const string HccAddCardReturnUrl = ConfigurationKeys.Navigation.ReturnUrl;
        public const string HccAddCardErrorUrl = ConfigurationKeys.Navigation.ErrorUrl;
        public const string HccAddCardExpiryUrl = ConfigurationKeys.Navigation.ExpiryUrl;
    }
}
