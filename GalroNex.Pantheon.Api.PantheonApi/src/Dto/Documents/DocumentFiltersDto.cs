using System.Collections.Generic;

namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Documents;

/// <summary>
///     Document filter list
/// </summary>
public sealed class DocumentFiltersDto
{
    /// <summary>
    ///     List of filter schemes to which the documents can be filtered by.
    /// </summary>
    public IEnumerable<DocumentCentreFilterDto> DocumentCentreFilters { get; set; }
}
