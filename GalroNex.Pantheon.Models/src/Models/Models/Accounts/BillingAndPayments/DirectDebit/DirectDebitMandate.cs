/*
 * Holds a direct-debit mandate: customer, bank account and IBAN/SWIFT details, signatory, mandate
 * and payment-start dates, and a reference. The id and both dates are nullable, so each can stay
 * unset.
 */
using System;

namespace GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments.DirectDebit;

public sealed class DirectDebitMandate : Model
{
	public int? DirectDebitMandateId { get; set; }
	public string CustomerName { get; set; }
	public DateTime? MandateDate { get; set; }
	public string BankSortCode { get; set; }
	public string BankName { get; set; }
	public string BankAccountNumber { get; set; }
	public string BankAccountName { get; set; }
	public string BankBranchCode { get; set; }
	public string Iban { get; set; }
	public string SwiftCode { get; set; }
	public string MandateReference { get; set; }
	public string NameOfPersonSigning { get; set; }
	public string PositionOfPersonSigning { get; set; }
	public DateTime? PaymentStartDate { get; set; }
	/// <summary>
	/// Defaults to true, so a new mandate counts as paperless unless set otherwise.
	/// </summary>
	public bool IsPaperless { get; set; } = true;
	public string BankCode { get; set; }
}
