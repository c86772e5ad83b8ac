/*
 * Groups a centre's name and number with its configurable services and an expanded or collapsed
 * flag.
 */
using System.Collections.Generic;

namespace GalroNex.Pantheon.Models.Models.ServiceSettings;

public sealed class ConfigurableServiceCentre
{
    public string Name { get; set; }
    public int CentreNumber { get; set; }
    public IEnumerable<ConfigurableService> ConfigurableServices { get; set; }
    public bool IsExpanded { get; set; }
}
