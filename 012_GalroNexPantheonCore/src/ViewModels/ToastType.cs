namespace GalroNex.Pantheon.Core.ViewModels
{
    /// <summary>
    /// Keys used by 8 classes of this namespace: translation keys and navigation parameter names.
    /// Each key is the member's own name unless a receiver reads it under a shared key.
    /// </summary>
    internal static class ToastType
    {
        public const string Error = nameof(Error);
        public const string Info = nameof(Info);
        public const string Information = nameof(Information);
        public const string Success = nameof(Success);
        public const string Warning = nameof(Warning);
    }
}
