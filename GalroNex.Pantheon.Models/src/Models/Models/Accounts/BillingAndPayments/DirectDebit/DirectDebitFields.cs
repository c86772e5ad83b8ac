/*
 * Groups one country's direct-debit field rules with IBAN and validation flags and the names of
 * mandatory fields.
 */
using System.Collections.Generic;

namespace GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments.DirectDebit;
public sealed class DirectDebitFields
{
	public string CountryIsoCode { get; set; }
	public IEnumerable<DirectDebitField> FieldRules { get; set; }
	public bool AllowEitherAccountOrIban { get; set; }
	public bool IsIbanSupported { get; set; }
	public ICollection<string> MandatoryFields { get; set; }
	public bool ShouldValidate { get; set; }
}
