using System.Collections.Generic;

namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Faq;

/// <summary>
///     Matches that returned from the enquiries factory area
/// </summary>
public sealed class QuestionTreeDto
{
    /// <summary>
    ///     Question Nodes
    /// </summary>
    public IEnumerable<QuestionDto> QuestionNodes { get; set; }
}
