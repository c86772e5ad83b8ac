namespace GalroNex.Pantheon.Core.ViewModels.Home
{
    /// <summary>
    /// Keys used by HomePageViewModel: translation keys and navigation parameter names.
    /// Each key is the member's own name unless a receiver reads it under a shared key.
    /// </summary>
    internal static class TabIndex
    {
        public const string Accounts = nameof(Accounts);
        public const string MakeBooking = nameof(MakeBooking);
        public const string MyDALVIVAN = nameof(MyDALVIVAN);
    }
}
