/*
 * Groups a country's centres under its three-letter ISO code and name, with a flag image name and
 * an expanded flag.
 */
using System.Collections.Generic;

namespace GalroNex.Pantheon.Models.Models.ServiceSettings;

public sealed class ConfigurableServiceCountry
{
    public string IsoCodeThreeLetter { get; set; }
    public string Name { get; set; }
    public IEnumerable<ConfigurableServiceCentre> ConfigurableServiceCentres { get; set; }
    public string FlagImageName { get; set; }
    public bool IsExpanded { get; set; }
}
