/*
 * Carries the inputs for validating a VAT number, every one optional, scoped by centre, country,
 * state and fiscal status type.
 */
namespace GalroNex.Pantheon.Api.PantheonApi.Dto.FiscalStatus;

public sealed record TaxNumberValidationRequestDto
{
    public int? CentreNumber { get; set; }
    public string? CountryIsoCode { get; set; }
    public string? VatNumber { get; set; }
    public string? StateId { get; set; }
    public int? FiscalStatusTypeId { get; set; }
}
