/*
 * Groups the configurable services offered at one centre, identified by a name and a numeric
 * centre number.
 */
using System.Collections.Generic;

namespace GalroNex.Pantheon.Api.PantheonApi.Dto.ServiceSettings;

public sealed class ConfigurableServiceCentreDto
{
    public string? Name { get; set; }
    public int CentreNumber { get; set; }
    public IEnumerable<ConfigurableServiceDto>? ConfigurableServices { get; set; }
}
