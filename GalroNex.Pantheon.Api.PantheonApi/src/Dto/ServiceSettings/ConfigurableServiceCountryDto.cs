/*
 * Groups service centres under a country keyed by its three-letter ISO code, forming a country,
 * centre and service hierarchy.
 */
using System.Collections.Generic;

namespace GalroNex.Pantheon.Api.PantheonApi.Dto.ServiceSettings;

public sealed class ConfigurableServiceCountryDto
{
    public string? IsoCodeThreeLetter { get; set; }
    public string? Name { get; set; }
    public IEnumerable<ConfigurableServiceCentreDto>? ConfigurableServiceCentres { get; set; }
}
