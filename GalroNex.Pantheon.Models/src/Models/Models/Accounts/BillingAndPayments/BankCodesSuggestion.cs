/*
 * A plain string key and value pair with no logic.
 */
namespace GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments
{
    public sealed class BankCodesSuggestion
    {
        public string Key { get; set; }

        public string Value { get; set; }
    }
}
