/*
 * Describes one direct-debit payment method of an account as a payment item, with bank details,
 * creation date, category and pending, selected and expired flags.
 */
using System;

namespace GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments.DirectDebit;
public sealed class DirectDebitModel : IPaymentItem
{
	public string Id { get; set; }
	public string AccountId { get; set; }
	public string BankName { get; set; }
	public string BankAccountName { get; set; }
	public string BankAccountNumber { get; set; }
	public DateTime? CreateDate { get; set; }
	public bool IsPending { get; set; }
	public DirectDebitCategory? DirectDebitCategory { get; set; }
	public string Iban { get; set; }
	public string SwiftCode { get; set; }
	public string BankSortCode { get; set; }
	public bool IsSelected { get; set; }
	/// <summary>
	/// Starts false, so an item counts as current unless marked expired.
	/// </summary>
	public bool IsExpired { get; set; } = false;
}
