namespace GalroNex.Pantheon.Core.ViewModels.NetworkDevices
{
    /// <summary>
    /// Keys used by PriorityInternetPasswordSettingsViewModel: translation keys and navigation parameter names.
    /// Each key is the member's own name unless a receiver reads it under a shared key.
    /// </summary>
    internal static class ValidationRuleIds
    {
        public const string CompareSource = nameof(CompareSource);
        public const string ContainCapitalLetterCharacter = nameof(ContainCapitalLetterCharacter);
        public const string ContainMinLength = nameof(ContainMinLength);
        public const string ContainSmallCharacter = nameof(ContainSmallCharacter);
        public const string Required = nameof(Required);
    }
}
