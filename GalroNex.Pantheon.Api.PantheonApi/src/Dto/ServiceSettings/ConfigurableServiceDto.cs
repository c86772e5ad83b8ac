/*
 * Describes one configurable service and its type; Count is nullable, so an absent count stays
 * distinct from zero.
 */
namespace GalroNex.Pantheon.Api.PantheonApi.Dto.ServiceSettings;

public sealed class ConfigurableServiceDto
{
    public string? Name { get; set; }
    public ConfigurableServiceTypeDto ConfigurableServiceType { get; set; }
    public double? Count { get; set; }
    public string? Description { get; set; }
}
