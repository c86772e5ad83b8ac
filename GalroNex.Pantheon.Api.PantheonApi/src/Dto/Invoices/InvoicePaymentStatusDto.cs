/*
 * Invoice payment states; Unknown is 0, so an unset value reads as Unknown.
 */
namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Invoices;

public enum InvoicePaymentStatusDto
{
    Unknown,
    Unpaid,
    PartiallyPaid,
    Paid,
    Settled,
    Open,
    FullyPaid
}
