using System.Collections.Generic;
using Newtonsoft.Json;

namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Faq;

/// <summary>
///     Matches that returned from the enquiries factory area
/// </summary>
public sealed class QuestionResponseTemplateDto
{
    /// <summary>
    ///     The Title
    /// </summary>
    [JsonProperty("Title")]
    public string Title { get; set; }

    /// <summary>
    ///     The Description Template
    /// </summary>
    [JsonProperty("DescriptionTemplate")]
    public string DescriptionTemplate { get; set; }

    /// <summary>
    ///     Description Template Links
    /// </summary>
    [JsonProperty("DescriptionTemplateLinks")]
    public IEnumerable<DescriptionTemplateLinkDto> DescriptionTemplateLinks { get; set; }

    /// <summary>
    ///     The CRM Category Request
    /// </summary>
    [JsonProperty("CrmCategoryRequest")]
    public QuestionCrmRequestDto CrmCategoryRequest { get; set; }
}
