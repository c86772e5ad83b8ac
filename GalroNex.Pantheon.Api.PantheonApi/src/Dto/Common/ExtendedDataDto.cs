namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Common;

/// <summary>
/// One string key with one string value, with no validation.
/// </summary>
public sealed class ExtendedDataDto
{
    public string Key { get; set; }

    public string Value { get; set; }
}
