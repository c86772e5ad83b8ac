using Newtonsoft.Json;

namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Faq;

/// <summary>
///     Matches that returned from the enquiries factory area
/// </summary>
public sealed class QuestionCrmRequestDto
{
    /// <summary>
    ///     Gets or sets the CategoryId being requested from the CRM
    /// </summary>
    [JsonProperty("CategoryId", NullValueHandling = NullValueHandling.Ignore)]
    public int CategoryId { get; set; }

    /// <summary>
    ///     Gets or sets the SubCategoryId being requested from the CRM
    /// </summary>
    [JsonProperty("SubCategoryId", NullValueHandling = NullValueHandling.Ignore)]
    public int SubCategoryId { get; set; }

    /// <summary>
    ///     Gets or sets the TypeId being requested from the CRM
    /// </summary>
    [JsonProperty("Type", NullValueHandling = NullValueHandling.Ignore)]
    public int Type { get; set; }

    /// <summary>
    ///     Gets or sets the Request Type from the CRM
    /// </summary>
    public string RequestType { get; set; }

    /// <summary>
    ///     Gets or sets the Category from the CRM
    /// </summary>
    public string Category { get; set; }

    /// <summary>
    ///     Gets or sets the SubCategory from the CRM
    /// </summary>
    public string SubCategory { get; set; }
}
