/*
 * Two members whose Description text is exactly the member name.
 */
namespace GalroNex.Pantheon.Models.Models.FiscalStatus
{
    using System.ComponentModel;

    public enum EInvoiceOperatorType
    {
        [Description("EInvoiceOperator")]
        EInvoiceOperator = 0,

        [Description("EInvoiceOperatorID")]
        EInvoiceOperatorID = 1
    }
}
