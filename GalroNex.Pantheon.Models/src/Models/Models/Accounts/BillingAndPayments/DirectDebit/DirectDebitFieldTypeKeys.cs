/*
 * String keys for the fields of a direct-debit form, covering bank details, mandate, signer and
 * payment settings.
 */
namespace GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments.DirectDebit
{
    public static class DirectDebitFieldTypeKeys
    {
        /// <summary>
        /// Each value is spelled exactly like its constant's name, so nameof and the constant give
        /// the same text; keep the two in step when adding a key.
        /// </summary>
        public const string Unknown = "Unknown";
        public const string BankAccountName = "BankAccountName";
        public const string BankAccountNumber = "BankAccountNumber";
        public const string BankBranchCode = "BankBranchCode";
        public const string BankName = "BankName";
        public const string BankSortCode = "BankSortCode";
        public const string CustomerAddress = "CustomerAddress";
        public const string CustomerName = "CustomerName";
        public const string Iban = "Iban";
        public const string MandateDate = "MandateDate";
        public const string MandateReference = "MandateReference";
        public const string NameOfPersonSigning = "NameOfPersonSigning";
        public const string PositionOfPersonSigning = "PositionOfPersonSigning";
        public const string SwiftCode = "SwiftCode";
        public const string PaymentType = "PaymentType";
        public const string PaymentStartDate = "PaymentStartDate";
        public const string PaymentCategory = "PaymentCategory";
        public const string PaymentTiming = "PaymentTiming";
        /// <summary>
        /// Unknown above is an ordinary key string like the rest, not an empty or null fallback.
        /// </summary>
        public const string BankCode = "BankCode";
    }
}
