namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Common;

/// <summary>
/// Pairs a numeric distance value with its DistanceUnitDto unit.
/// </summary>
public sealed class DistanceDto
{
    public double Value { get; set; }

    public DistanceUnitDto Unit { get; set; }
}
