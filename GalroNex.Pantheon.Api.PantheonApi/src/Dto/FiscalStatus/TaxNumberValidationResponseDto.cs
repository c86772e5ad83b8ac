/*
 * Reports a tax number check as a validity flag with an error message and code.
 */
namespace GalroNex.Pantheon.Api.PantheonApi.Dto.FiscalStatus;

public sealed class TaxNumberValidationResponseDto
{
    public bool IsValid { get; set; }
    public string ErrorMessage { get; set; }
    public string ErrorCode { get; set; }
}
