namespace GalroNex.Pantheon.Core.ViewModels.Accounts
{
    /// <summary>
    /// Keys used by AccountMenuPageViewModel: translation keys and navigation parameter names.
    /// Each key is the member's own name unless a receiver reads it under a shared key.
    /// </summary>
    internal static class SwitcherID
    {
        public const string ServiceSettings = nameof(ServiceSettings);
    }
}
