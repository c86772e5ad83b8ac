/*
 * Payment method kinds numbered in steps of 1000, with Unknown at 0 and Other and OnAccount at 100
 * and 200.
 */
namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.BillingAndPayments
{
    public enum PaymentMethodTypeDto
    {
        Unknown = 0,
        Other = 100,
        OnAccount = 200,
        Cash = 1000,
        PaymentCard = 2000,
        Cheque = 3000,
        DirectDebit = 4000,
        BankDraft = 5000,
        BankTransfer = 6000,
        MembershipCard = 7000
    }
}
