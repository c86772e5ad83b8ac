namespace GalroNex.Pantheon.Core.ViewModels.QuickAccess
{
    /// <summary>
    /// Keys used by QuickAccessPageViewModel: translation keys and navigation parameter names.
    /// Each key is the member's own name unless a receiver reads it under a shared key.
    /// </summary>
    internal static class DeepLinkPaths
    {
        public const string AccessCard = nameof(AccessCard);
        public const string AuthenticationCode = nameof(AuthenticationCode);
        public const string Benefits = nameof(Benefits);
        public const string Memberships = nameof(Memberships);
        public const string UnlockDoor = nameof(UnlockDoor);
        public const string VirtualOffices = nameof(VirtualOffices);
        public const string WorldkeyPin = nameof(WorldkeyPin);
    }
}
