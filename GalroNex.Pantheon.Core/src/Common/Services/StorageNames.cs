namespace GalroNex.Pantheon.Core.Common.Services
{
    /// <summary>
    /// Secure-storage and cache keys of the sign-in state.
    /// </summary>
    internal static class StorageNames
    {
        public const string TokenStorageName = "Token";
        public const string RefreshTokenStorageName = "RefreshToken";
        public const string AuthenticationType = "AuthenticationType";
        public const string NetworkUrlInMemoryStorageName = "NetworkUrl";
    }
}
