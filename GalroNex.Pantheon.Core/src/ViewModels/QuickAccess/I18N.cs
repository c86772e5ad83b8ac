namespace GalroNex.Pantheon.Core.ViewModels.QuickAccess
{
    /// <summary>
    /// Keys used by WorldKeyPinViewModel: translation keys and navigation parameter names.
    /// Each key is the member's own name unless a receiver reads it under a shared key.
    /// </summary>
    internal static class I18N
    {
        public const string KeyPinUponRequestOnly = nameof(KeyPinUponRequestOnly);
        public const string RequestNewPin = nameof(RequestNewPin);
        public const string World = nameof(World);
        public const string WorldKeyPinMessage = nameof(WorldKeyPinMessage);
        public const string WorldKeyPinTitle = nameof(WorldKeyPinTitle);
    }
}
