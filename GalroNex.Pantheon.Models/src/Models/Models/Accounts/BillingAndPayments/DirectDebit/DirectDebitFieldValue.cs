/*
 * Holds one selectable value for a direct-debit field, with raw and translated name and
 * description.
 */
namespace GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments.DirectDebit;

public sealed class DirectDebitFieldValue
{
	public string Id { get; set; }
	public string Name { get; set; }
	public string TranslatedName { get; set; }
	public string Description { get; set; }
	public string TranslatedDescription { get; set; }
}
