/*
 * Describes a fiscal status type with its id, code, description, default flags for domestic and
 * foreign countries, extended data fields and a tax-number setting.
 */
namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Common;

using System.Collections.Generic;
using FiscalStatus;

public sealed class FiscalStatusTypeDto
{
    public int Id { get; set; }

    public string Code { get; set; }

    public string Description { get; set; }

    public string ExtendedDataKey { get; set; }

    public bool IsDefaultForCountry { get; set; }

    public bool IsDefaultForForeignCountry { get; set; }

    public IEnumerable<ExtendedDataFieldDto> ExtendedDataFields { get; set; }

    /// <summary>
    /// Holds a TaxNumberSettingDto object, not a number.
    /// </summary>
    public TaxNumberSettingDto TaxNumberSettingOverrideId { get; set; }

    public bool SkipTaxNumberValidation { get; set; }
}
