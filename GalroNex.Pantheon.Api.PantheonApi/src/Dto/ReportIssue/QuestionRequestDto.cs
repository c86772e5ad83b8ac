/*
 * Shapes a question request for Newtonsoft.Json with PascalCase keys, nesting a
 * QuestionCrmRequestDto for the category and omitting every null field.
 */
using GalroNex.Pantheon.Api.PantheonApi.Dto.Faq;
using Newtonsoft.Json;

namespace GalroNex.Pantheon.Api.PantheonApi.Dto.ReportIssue;

public sealed class QuestionRequestDto
{
    /// <summary>
    /// Being a non-nullable int, CentreNumber is always serialized, as 0 if never set.
    /// </summary>
    [JsonProperty("CentreNumber", NullValueHandling = NullValueHandling.Ignore)]
    public int CentreNumber { get; set; }

    [JsonProperty("CategoryRequest", NullValueHandling = NullValueHandling.Ignore)]
    public QuestionCrmRequestDto? CategoryRequest { get; set; }

    [JsonProperty("Comment", NullValueHandling = NullValueHandling.Ignore)]
    public string? Comment { get; set; }

    /// <summary>
    /// Both preferred contact fields are optional and drop out of the JSON when null.
    /// </summary>
    [JsonProperty("PreferredContactEmail", NullValueHandling = NullValueHandling.Ignore)]
    public string? PreferredContactEmail { get; set; }

    [JsonProperty("PreferredContactPhoneNumber", NullValueHandling = NullValueHandling.Ignore)]
    public string? PreferredContactPhoneNumber { get; set; }
}
