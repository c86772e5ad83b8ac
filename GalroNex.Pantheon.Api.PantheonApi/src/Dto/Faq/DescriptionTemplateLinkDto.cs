using Newtonsoft.Json;

namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Faq;

/// <summary>
///     Matches that returned from the enquiries factory area
/// </summary>
public sealed class DescriptionTemplateLinkDto
{
    /// <summary>
    ///     The Mobile Page Name
    /// </summary>
    [JsonProperty("MobilePageName")]
    public string MobilePageName { get; set; }

    /// <summary>
    ///     The Alternative Mobile Page Name
    /// </summary>
    [JsonProperty("AlternativeMobilePageName")]
    public string AlternativeMobilePageName { get; set; }

    /// <summary>
    ///     The Link Start
    /// </summary>
    [JsonProperty("LinkStart")]
    public string LinkStart { get; set; }

    /// <summary>
    ///     The Link End
    /// </summary>
    [JsonProperty("LinkEnd")]
    public string LinkEnd { get; set; }
}
