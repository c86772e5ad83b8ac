/*
 * Invoice layouts with Description keys; Summary is 1000 and Itemised is 2000, so neither is the
 * default 0.
 */
namespace GalroNex.Pantheon.Models.Models.Accounts.InvoicePreferences
{
    using System.ComponentModel;

    public enum InvoiceFormat
    {
        [Description("ACCOUNT.INVOICE_PREFERENCES.INVOICE_FORMAT_OPTIONS.ITEMISED")]
        Itemised = 2000,

        [Description("ACCOUNT.INVOICE_PREFERENCES.INVOICE_FORMAT_OPTIONS.SUMMARY")]
        Summary = 1000
    }
}
