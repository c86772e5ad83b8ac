namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Common;

/// <summary>
/// Minimal pair of a numeric id and a display name.
/// </summary>
public sealed class IdNamePairDto
{
    public int Id { get; set; }

    public string Name { get; set; }
}
