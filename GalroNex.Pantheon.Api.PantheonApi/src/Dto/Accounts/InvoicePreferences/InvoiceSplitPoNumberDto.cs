/*
 * Pairs a split invoicing group id with its PO number.
 */
namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.InvoicePreferences
{
    public sealed class InvoiceSplitPoNumberDto
    {
        public string GroupId { get; set; }

        public string PoNumber { get; set; }
    }
}
