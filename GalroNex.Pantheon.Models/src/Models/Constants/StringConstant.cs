namespace GalroNex.Pantheon.Models.Constants
{
    /// <summary>
    /// Names of the direct debit fields that are shown as pickers.
    /// </summary>
    public static class StringConstant
    {
        public const string Currency = nameof(Currency);

        public const string BankCode = nameof(BankCode);

        public const string Bank = nameof(Bank);
    }
}
