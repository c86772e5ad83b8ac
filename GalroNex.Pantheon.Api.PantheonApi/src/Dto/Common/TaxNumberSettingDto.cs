/*
 * How a tax number field is shown and whether it must be filled.
 */
namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Common;

public enum TaxNumberSettingDto
{
    None,
    Invisible,
    VisibleButOptional,
    VisibleAndMandatory,
    VisibleMandatoryCanOptOut
}
