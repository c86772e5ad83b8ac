namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Common;

/// <summary>
/// Pairs a numeric key reference id with its description.
/// </summary>
public sealed class KeyReferenceDto
{
    public int KeyReferenceId { get; set; }

    public string Description { get; set; }
}
