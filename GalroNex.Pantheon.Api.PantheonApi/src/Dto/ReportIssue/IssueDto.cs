/*
 * Shapes an issue report for Newtonsoft.Json with camelCase keys, leaving out a null category,
 * subcategory or message text.
 */
using System;
using Newtonsoft.Json;

namespace GalroNex.Pantheon.Api.PantheonApi.Dto.ReportIssue;

public sealed class IssueDto
{
    /// <summary>
    /// Being a non-nullable int, CentreNumber is always serialized, as 0 if never set.
    /// </summary>
    [JsonProperty("centreNumber", NullValueHandling = NullValueHandling.Ignore)]
    public int CentreNumber { get; set; }

    [JsonProperty("issueCategory", NullValueHandling = NullValueHandling.Ignore)]
    public Guid? IssueCategory { get; set; }

    [JsonProperty("issueSubcategory", NullValueHandling = NullValueHandling.Ignore)]
    public Guid? IssueSubcategory { get; set; }

    [JsonProperty("messageText", NullValueHandling = NullValueHandling.Ignore)]
    public string? MessageText { get; set; }
}
