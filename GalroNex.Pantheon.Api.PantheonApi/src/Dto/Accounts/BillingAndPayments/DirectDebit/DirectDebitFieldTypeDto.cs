/*
 * Identifies the fields a direct debit form can carry, stored in a byte. Unknown is 0, so an unset
 * value reads as Unknown, and BankCode comes last at 18.
 */
namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.BillingAndPayments.DirectDebit
{
    public enum DirectDebitFieldTypeDto : byte
    {
        Unknown,
        BankAccountName,
        BankAccountNumber,
        BankBranchCode,
        BankName,
        BankSortCode,
        CustomerAddress,
        CustomerName,
        Iban,
        MandateDate,
        MandateReference,
        NameOfPersonSigning,
        PositionOfPersonSigning,
        SwiftCode,
        PaymentType,
        PaymentStartDate,
        PaymentCategory,
        PaymentTiming,
        BankCode
    }
}
