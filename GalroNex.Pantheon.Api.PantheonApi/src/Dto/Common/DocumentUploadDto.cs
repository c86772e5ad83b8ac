namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Common;

/// <summary>
/// Carries a single document identifier string and nothing else.
/// </summary>
public sealed class DocumentUploadDto
{
    public string DocumentId { get; set; }
}
