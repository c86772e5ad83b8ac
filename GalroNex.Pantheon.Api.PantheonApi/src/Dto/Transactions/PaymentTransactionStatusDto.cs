/*
 * NoResult is -1, which leaves Success at 0, Failure at 1 and Pending at 2.
 */
namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Transactions;

public enum PaymentTransactionStatusDto
{
    NoResult = -1,
    Success,
    Failure,
    Pending
}
