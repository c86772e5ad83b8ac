using System.Runtime.Serialization;

namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.InvoicePreferences
{
    /// <summary>
    /// Invoicing split type
    /// </summary>
    public enum SplitInvoicingTypeDto
    {
        /// <summary>
        /// Normal. Only one invoice sent to the account address
        /// </summary>
        [EnumMember(Value = "0")]
        Normal = 0,

        /// <summary>
        /// Invoices are split according to cost centres but sent to the account address
        /// </summary>
        [EnumMember(Value = "1")]
        Option1 = 1,

        /// <summary>
        /// Invoices are split according to cost centres and sent to the centre address
        /// </summary>
        [EnumMember(Value = "2")]
        Option2 = 2,

        /// <summary>
        /// As option 2 but will also copy the invoice to an email address
        /// </summary>
        [EnumMember(Value = "3")]
        Option3 = 3
    }
}
