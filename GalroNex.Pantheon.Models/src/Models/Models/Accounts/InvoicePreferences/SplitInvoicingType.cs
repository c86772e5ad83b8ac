/*
 * Split invoicing options 0 to 3, each tagged with a Description key; Standard (0) is the default.
 */
namespace GalroNex.Pantheon.Models.Models.Accounts.InvoicePreferences
{
    using System.ComponentModel;

    public enum SplitInvoicingType
    {
        [Description("ACCOUNT.INVOICE_PREFERENCES.SPLIT_INVOICE.STANDARD")]
        Standard = 0,

        /// <summary>
        /// Each option's value matches the number in its key, OPTION_1 to OPTION_3.
        /// </summary>
        [Description("ACCOUNT.INVOICE_PREFERENCES.SPLIT_INVOICE.OPTION_1")]
        Option1 = 1,

        [Description("ACCOUNT.INVOICE_PREFERENCES.SPLIT_INVOICE.OPTION_2")]
        Option2 = 2,

        [Description("ACCOUNT.INVOICE_PREFERENCES.SPLIT_INVOICE.OPTION_3")]
        Option3 = 3
    }
}
