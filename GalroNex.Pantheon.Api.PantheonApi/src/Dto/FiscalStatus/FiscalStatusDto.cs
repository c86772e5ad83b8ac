namespace GalroNex.Pantheon.Api.PantheonApi.Dto.FiscalStatus;

using Common;
using System.Collections.Generic;

public sealed record FiscalStatusDto
{
    public string? CountryIsoCode { get; set; }

    // Backed by 'Mandatory' in pantheon api
    public bool? IsMandatory { get; set; }

    // Backed by 'Label' in pantheon api
    public string? Name { get; set; }

    public string? ExtendedDataKey { get; set; }

    /// <summary>
    /// Null when no types were sent; callers must handle both null and empty.
    /// </summary>
    public List<FiscalStatusTypeDto>? Types { get; set; }

    public List<ExtendedDataFieldDto>? ExtendedDataFields { get; set; }

    public TaxNumberSettingDto? TaxNumberSetting { get; set; }

    /// <summary>
    /// Not nullable, so a missing value reads as false.
    /// </summary>
    public bool RecoverVat { get; set; }
}
