/*
 * Carries the direct-debit guarantee text as one string.
 */
namespace GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments.DirectDebit;

public sealed class DirectDebitGuarantee
{
	public string Guarantee { get; set; }
}
