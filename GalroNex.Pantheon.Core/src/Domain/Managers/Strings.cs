namespace GalroNex.Pantheon.Core.Domain.Managers
{
    /// <summary>
    /// Translation keys of the bank-code search field.
    /// </summary>
    internal static class Strings
    {
        public const string BANKS_AND_BRANCHES_DROPDOWN = "DIRECT_DEBIT.BANKS_AND_BRANCHES_DROPDOWN";
    }
}
