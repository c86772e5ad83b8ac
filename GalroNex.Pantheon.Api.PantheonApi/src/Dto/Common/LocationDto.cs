namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Common;

/// <summary>
/// Both coordinates are nullable, so a location may carry only a name.
/// </summary>
public sealed class LocationDto
{
    public string Name { get; set; }

    public double? Latitude { get; set; }

    public double? Longitude { get; set; }
}
