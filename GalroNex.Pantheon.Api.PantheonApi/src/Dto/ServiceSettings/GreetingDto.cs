/*
 * Pairs a greeting identifier with its descriptive text.
 */
namespace GalroNex.Pantheon.Api.PantheonApi.Dto.ServiceSettings;

public sealed class GreetingDto
{
    public string? Id { get; set; }
    public string? GreetingDescription { get; set; }
}
