/*
 * Byte-backed categories 0 to 5; the four aliases reuse existing values, and HandsIn (5) is the
 * only member after them that adds a new one.
 */
namespace GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments.DirectDebit
{
    public enum DirectDebitCategory : byte
    {
        Simple = 0x00,
        SEPA = 0x01,
        DirectDebit = 0x02,
        ACH = 0x03,
        PAD = 0x04,
        UkDc = DirectDebit,
        CanPad = PAD,
        Eft = ACH,
        Checque = Simple,
        HandsIn = 0x05,
    }
}
