namespace GalroNex.Pantheon.Core.ViewModels.Accounts.ProductsAndServices
{
    /// <summary>
    /// Keys used by BaseDetailsPageViewModel: translation keys and navigation parameter names.
    /// Each key is the member's own name unless a receiver reads it under a shared key.
    /// </summary>
    internal static class NavigationConstant
    {
        public const string CategoryItemInfo = nameof(CategoryItemInfo);
        public const string CentreName = nameof(CentreName);
        public const string FromDate = nameof(FromDate);
        public const string IsActive = nameof(IsActive);
        public const string ToDate = nameof(ToDate);
    }
}
