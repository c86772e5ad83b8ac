namespace GalroNex.Pantheon.Core.ViewModels.Home.BusinessSavings
{
    /// <summary>
    /// Keys used by BusinessSavingsPageViewModel: translation keys and navigation parameter names.
    /// Each key is the member's own name unless a receiver reads it under a shared key.
    /// </summary>
    internal static class ZionFeatureRoles
    {
        public const string CanAccessBusinessSavingsArea = nameof(CanAccessBusinessSavingsArea);
    }
}
