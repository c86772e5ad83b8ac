namespace GalroNex.Pantheon.Core.Constants
{
    /// <summary>
    /// Cache keys of the remote services' in-memory results.
    /// </summary>
    public static class CacheKeyConstants
    {
        public const string VirtualOfficesEntitlementsPrefix = "VirtualOfficesEntitlements";
    }
}
