namespace GalroNex.Pantheon.Core.ViewModels.Accounts.AccountsFilter
{
    /// <summary>
    /// Keys used by AccountsFilterFolders and AccountsFilterReducer: translation keys and navigation parameter names.
    /// Each key is the member's own name unless a receiver reads it under a shared key.
    /// </summary>
    internal static class FilterKeyConstants
    {
        public const string DefaultLocationSearchKey = nameof(DefaultLocationSearchKey);
        public const string DefaultProductSearchKey = nameof(DefaultProductSearchKey);
        public const string LocationsKey = nameof(LocationsKey);
        public const string ProductsKey = nameof(ProductsKey);
    }
}
