/*
 * Transaction type codes, and each of the first seven has a Description key built from its own
 * name.
 */
using System.ComponentModel;

namespace GalroNex.Pantheon.Models.Models.Transactions
{
    public enum TransactionTypes
    {
        [Description("ACCOUNT.INVOICES_AND_TRANSACTIONS_DETAILS.TYPE.IDR")]
        IDR,
        [Description("ACCOUNT.INVOICES_AND_TRANSACTIONS_DETAILS.TYPE.ICR")]
        ICR,
        [Description("ACCOUNT.INVOICES_AND_TRANSACTIONS_DETAILS.TYPE.PDR")]
        PDR,
        [Description("ACCOUNT.INVOICES_AND_TRANSACTIONS_DETAILS.TYPE.PPY")]
        PPY,
        [Description("ACCOUNT.INVOICES_AND_TRANSACTIONS_DETAILS.TYPE.BAD")]
        BAD,
        [Description("ACCOUNT.INVOICES_AND_TRANSACTIONS_DETAILS.TYPE.PRC")]
        PRC,
        [Description("ACCOUNT.INVOICES_AND_TRANSACTIONS_DETAILS.TYPE.NONE")]
        NONE,
        /// <summary>
        /// CentreTransaction (7) has no Description; NONE is 6, not 0, so default(TransactionTypes)
        /// is IDR.
        /// </summary>
        CentreTransaction
    }
}
