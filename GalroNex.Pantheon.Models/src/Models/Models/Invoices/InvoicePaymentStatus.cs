/*
 * Lists the payment states of an invoice, and the first four carry dotted text keys in Description
 * attributes.
 */
using System.ComponentModel;

namespace GalroNex.Pantheon.Models.Models.Invoices
{
    public enum InvoicePaymentStatus
    {
        [Description("ACCOUNT.INVOICES_AND_TRANSACTIONS_DETAILS.PAYMENT_STATUS.UNKNOWN")]
        Unknown,
        [Description("ACCOUNT.INVOICES_AND_TRANSACTIONS_DETAILS.PAYMENT_STATUS.UNPAID")]
        Unpaid,
        [Description("ACCOUNT.INVOICES_AND_TRANSACTIONS_DETAILS.PAYMENT_STATUS.PARTIALLY_PAID")]
        PartiallyPaid,
        [Description("ACCOUNT.INVOICES_AND_TRANSACTIONS_DETAILS.PAYMENT_STATUS.PAID")]
        Paid,
        /// <summary>
        /// Settled, Open and FullyPaid are 4, 5 and 6 and have no Description; FullyPaid is a
        /// separate value from Paid (3).
        /// </summary>
        Settled,
        Open,
        FullyPaid,
        /// <summary>
        /// Each upper-case alias has the same number as its mixed-case member, so PAID == Paid, and
        /// UNINITIATED equals Unknown (0).
        /// </summary>
        PAID = Paid,
        UNPAID = Unpaid,
        PARTIALLY_PAID = PartiallyPaid,
        UNINITIATED = Unknown
    }
}
