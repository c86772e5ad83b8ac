using System.Collections.Generic;

namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Faq;

/// <summary>
///     Matches that returned from the enquiries factory area
/// </summary>
public sealed class QuestionDto
{
    /// <summary>
    ///     The Question Id
    /// </summary>
    public int Id { get; set; }

    /// <summary>
    ///     The Parent Id
    /// </summary>
    public int? ParentId { get; set; }

    /// <summary>
    ///     Indicates the item is a RootNode
    /// </summary>
    public bool IsRootNode { get; set; }

    /// <summary>
    ///     Indicates the item is a leafNode
    /// </summary>
    public bool IsLeafNode { get; set; }

    /// <summary>
    ///     The text to display
    /// </summary>
    public string Question { get; set; }

    /// <summary>
    ///     The Response Template for the Question
    /// </summary>
    public QuestionResponseTemplateDto ResponseTemplate { get; set; }

    /// <summary>
    ///     The Children
    /// </summary>
    public List<QuestionDto> Children { get; set; }
}
