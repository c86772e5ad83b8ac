namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Common;

public sealed class LanguageDto
{
    /// <summary>
    ///     The complete culture name (eg "en-GB")
    /// </summary>
    public string CultureName { get; set; }

    /// <summary>
    ///     The language name (eg "English")
    /// </summary>
    public string EnglishName { get; set; }

    public string NativeName { get; set; }

    public string DisplayName { get; set; }

    public int Lcid { get; set; }

    public bool IsRtl { get; set; }

    /// <summary>
    /// Static, so it is shared process-wide and Newtonsoft.Json never serializes or fills it.
    /// </summary>
    public static LanguageDto Default { get; set; }

    public string Id { get; set; }
}
