namespace GalroNex.Pantheon.Core.ViewModels.Accounts.InvoicePreferences
{
    /// <summary>
    /// Keys used by ViewInvoicePreferencesViewModel: translation keys and navigation parameter names.
    /// Each key is the member's own name unless a receiver reads it under a shared key.
    /// </summary>
    internal static class StaticResources
    {
        public const string MyCentresItem = nameof(MyCentresItem);
        public const string PreferencesSaved = nameof(PreferencesSaved);
    }
}
