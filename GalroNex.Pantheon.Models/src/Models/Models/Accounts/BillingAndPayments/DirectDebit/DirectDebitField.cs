/*
 * Describes one direct-debit form field by name on top of BaseField's settings, tells by
 * case-insensitive name match whether it needs a currency or a bank picker, and can produce a copy
 * of itself.
 */
using System;
using GalroNex.Pantheon.Models.Constants;

namespace GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments.DirectDebit;

public sealed class DirectDebitField : BaseField
{
	public string Name { get; set; }
	/// <summary>
	/// Name must be set before these flags are read, since Equals is called on it.
	/// </summary>
	public bool IsCurrencyPicker => Name.Equals(StringConstant.Currency, StringComparison.OrdinalIgnoreCase);
	/// <summary>
	/// True when the name matches either of the two bank constants.
	/// </summary>
	public bool IsBankCodePicker => IsFieldValueEqualTo(StringConstant.BankCode) || IsFieldValueEqualTo(StringConstant.Bank);
	private bool IsFieldValueEqualTo(string fieldValue)
	{
		return Name.Equals(fieldValue, StringComparison.OrdinalIgnoreCase);
	}
	/// <summary>
	/// Builds a new field carrying the same Name and the listed BaseField values.
	/// </summary>
	public DirectDebitField Copy()
	{
		return new DirectDebitField
		{
			Name = this.Name,
			ConfirmationRequired = ConfirmationRequired,
			Placeholder = Placeholder,
			DescriptionLink = DescriptionLink,
			Description = Description,
			Required = Required,
			ValidationRegex = ValidationRegex,
			SortOrder = SortOrder,
			Value = Value,
			Values = Values,
			Hint = Hint,
			Visible = Visible
		};
	}
}
