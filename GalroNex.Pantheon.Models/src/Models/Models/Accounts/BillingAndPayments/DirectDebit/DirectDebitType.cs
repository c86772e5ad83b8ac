/*
 * Byte-backed direct-debit types 0 to 4; the eight aliases add no values.
 */
namespace GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments.DirectDebit
{
    public enum DirectDebitType : byte
    {
        Simple = 0x00,
        SEPA = 0x01,
        DirectDebit = 0x02,
        ACH = 0x03,
        PAD = 0x04,
        RddBelgium = SEPA,
        BacsUk = DirectDebit,
        AchUSA = ACH,
        PadCanada = PAD,
        /// <summary>
        /// CreditCard and CustType both equal Simple (0), the default value.
        /// </summary>
        CreditCard = Simple,
        Sepa = SEPA,
        CustType = Simple,
        Direct = SEPA,
    }
}
