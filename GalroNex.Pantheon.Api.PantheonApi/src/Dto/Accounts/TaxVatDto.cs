/*
 * Tax VAT details: the VAT number and whether the holder opted out.
 */
namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts;

public sealed class TaxVatDto
{
    public string Number { get; set; }

    public bool IsOptedOut { get; set; }
}
