/*
 * Whether bank rules apply to a domestic or an international payment.
 */
namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.BillingAndPayments.DirectDebit
{
    public enum BankRulesPaymentOriginDto
    {
        Domestic,
        International
    }
}
