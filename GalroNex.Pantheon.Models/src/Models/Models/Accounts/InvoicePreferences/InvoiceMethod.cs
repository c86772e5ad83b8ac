/*
 * Invoice delivery methods in steps of 1000, each with a Description key.
 */
namespace GalroNex.Pantheon.Models.Models.Accounts.InvoicePreferences
{
    using System.ComponentModel;

    public enum InvoiceMethod
    {
        [Description("ACCOUNT.INVOICE_PREFERENCES.DELIVERY_METHOD_OPTIONS.POST")]
        Post = 1000,

        [Description("ACCOUNT.INVOICE_PREFERENCES.DELIVERY_METHOD_OPTIONS.EMAIL")]
        Email = 2000,

        /// <summary>
        /// NotProvided is an explicit member (3000); an unset field holds 0, which names no method.
        /// </summary>
        [Description("ACCOUNT.INVOICE_PREFERENCES.DELIVERY_METHOD_OPTIONS.NOT_PROVIDED")]
        NotProvided = 3000
    }
}
