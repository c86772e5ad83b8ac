/*
 * Holds one selectable option of an extended data field, as listed in its FieldOptions.
 */
namespace GalroNex.Pantheon.Api.PantheonApi.Dto.FiscalStatus;

public sealed record ExtendedDataFieldOptionDto
{
    public int? Id { get; set; }

    public string? Key { get; set; }

    public string? FieldName { get; set; }

    public string? OptionValue { get; set; }

    public string? OptionCode { get; set; }
}
