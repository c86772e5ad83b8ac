/*
 * Codes payment method kinds as numbers: 100 and 200 for Other and OnAccount, thousands for
 * concrete kinds. Aliases reuse a base code, so Card, Cc and CreditDebitCard all compare equal to
 * PaymentCard.
 */
namespace GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments
{
    /// <summary>
    /// Values are spaced codes; NewPaymentMethod uses a large value outside the other codes.
    /// </summary>
    public enum PaymentMethodType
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
        MembershipCard = 7000,
        NewPaymentMethod = 9999999,
        CreditDebitCard = PaymentCard,
        Card = PaymentCard,
        METHODTYPE_CREDIT = PaymentCard,
        WorldpayTokenInput = PaymentCard,
        Bacs = DirectDebit,
        Invoice = OnAccount,
        PaymentConfirmation = Other,
        /// <summary>
        /// Wallet codes step by 100 from 8000, between MembershipCard and NewPaymentMethod.
        /// </summary>
        Apple = 8000,
        Google = 8100,
        PayPal = 8200,
        CompanyEmployeeOrSchoolOfSupervisor = Other,
        Cc = PaymentCard
    }
}
