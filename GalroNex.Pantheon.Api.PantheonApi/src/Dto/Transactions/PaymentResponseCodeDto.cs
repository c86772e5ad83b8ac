/*
 * Payment outcome codes. Success is 0, so a default value reads as success.
 */
namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Transactions
{
    public enum PaymentResponseCodeDto
    {
        Success,
        RejectedByBank,
        WrongPaymentMethod,
        CurrentlyUnable
    }
}
