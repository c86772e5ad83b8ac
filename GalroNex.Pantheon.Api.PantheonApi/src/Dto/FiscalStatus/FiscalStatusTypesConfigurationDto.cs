/*
 * Holds two sets of fiscal status codes, split by whether they apply inside or outside the
 * country.
 */
namespace GalroNex.Pantheon.Api.PantheonApi.Dto.FiscalStatus;

using System.Collections.Generic;
using Newtonsoft.Json;

public sealed record FiscalStatusTypesConfigurationDto
{
    public IEnumerable<int>? FiscalCodesInsideCountry { get; set; }

    public IEnumerable<int>? FiscalCodesOutsideCountry { get; set; }
}
