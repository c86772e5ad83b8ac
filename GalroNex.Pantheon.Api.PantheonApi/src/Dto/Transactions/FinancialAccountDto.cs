/*
 * Holds three nullable integer identifiers for a financial account, each of which may be absent.
 */
namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Transactions;

public sealed class FinancialAccountDto
{
    public int? FinancialAccountId { get; set; }
    public int? CentreNumber { get; set; }
    public int? FinancialAccountTypeId { get; set; }
}
