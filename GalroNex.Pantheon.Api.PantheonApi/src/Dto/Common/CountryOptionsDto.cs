/*
 * Groups the per-country boolean switches referenced by CountryDto.Options.
 */
namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Common;

/// <summary>
/// Every flag starts false, and Newtonsoft leaves members missing from the JSON untouched, so any
/// omitted option reads as false.
/// </summary>
public sealed class CountryOptionsDto
{
    public bool IsPostCodeMandatory { get; set; }

    public bool IsStateMandatory { get; set; }

    public bool CanBookOnline { get; set; }

    public bool IsStatementOfAccountEnabled { get; set; }

    public bool IsCustomerAccountManagementEnabled { get; set; }

    public bool IsTransactionHistoryEnabled { get; set; }

    public bool IsMandatoryLocalInvoiceLanguage { get; set; }

    public bool StatementBalancePaymentEnabled { get; set; }

    public bool InternationalPaymentSupported { get; set; }

    public bool ShouldHideFlag { get; set; }
}
