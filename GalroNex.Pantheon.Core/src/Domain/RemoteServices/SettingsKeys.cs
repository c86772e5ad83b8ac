namespace GalroNex.Pantheon.Core.Domain.RemoteServices
{
    /// <summary>
    /// Configuration keys of the addresses the registration card checkout returns to.
    /// </summary>
    internal static class SettingsKeys
    {
        public const string DalvivanCheckoutUrl = "DalvivanCheckout_Url";
        public const string DalvivanCheckoutErrorUrl = "DalvivanCheckout_ErrorUrl";
        public const string DalvivanCheckoutExpiryUrl = "DalvivanCheckout_ExpiryUrl";
    }
}
