namespace GalroNex.Pantheon.Core.Managers.Managers
{
    internal static class TranslationKeys
    {
        public const string ACCOUNTS_LIST_NO_ACCOUNTS = nameof(ACCOUNTS_LIST_NO_ACCOUNTS);
        public const string ACCOUNTS_LIST_NO_FILTERED_ACCOUNTS = nameof(ACCOUNTS_LIST_NO_FILTERED_ACCOUNTS);
    }
}
