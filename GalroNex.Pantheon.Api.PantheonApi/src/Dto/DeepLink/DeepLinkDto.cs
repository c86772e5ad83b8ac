using System.Collections.Generic;

namespace GalroNex.Pantheon.Api.PantheonApi.Dto.DeepLink;

/// <summary>
///     Deep link
/// </summary>
public sealed class DeepLinkDto
{
    /// <summary>
    ///     Routes of the deep link
    /// </summary>
    public IEnumerable<Dictionary<string, string>> Routes { get; set; }

    /// <summary>
    ///     Parameters of the deep link
    /// </summary>
    public IEnumerable<Dictionary<string, string>> Params { get; set; }
}
