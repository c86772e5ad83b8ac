namespace GalroNex.Pantheon.Core.Common.Services
{
    /// <summary>
    /// File-cache keys of the common services.
    /// </summary>
    internal static class StorageKeys
    {
        public const string Cookie = "Cookie";
    }
}
