/*
 * Shapes a contact-us message for Newtonsoft.Json with PascalCase keys, leaving out a null
 * category, subcategory or message text.
 */
using System;
using Newtonsoft.Json;

namespace GalroNex.Pantheon.Api.PantheonApi.Dto.ReportIssue;

public sealed class ContactUsDto
{
    /// <summary>
    /// NullValueHandling.Ignore cannot apply to a non-nullable int, so CentreNumber is always
    /// written, as 0 when unset.
    /// </summary>
    [JsonProperty("CentreNumber", NullValueHandling = NullValueHandling.Ignore)]
    public int CentreNumber { get; set; }

    [JsonProperty("FeedbackCategory", NullValueHandling = NullValueHandling.Ignore)]
    public Guid? FeedbackCategory { get; set; }

    [JsonProperty("FeedbackSubcategory", NullValueHandling = NullValueHandling.Ignore)]
    public Guid? FeedbackSubcategory { get; set; }

    [JsonProperty("MessageText", NullValueHandling = NullValueHandling.Ignore)]
    public string? MessageText { get; set; }
}
