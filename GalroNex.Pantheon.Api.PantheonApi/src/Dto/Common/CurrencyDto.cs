namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Common;

/// <summary>
/// Describes a currency by id, name, symbol and symbol placement.
/// </summary>
public sealed class CurrencyDto
{
    public string Id { get; set; }

    public string Name { get; set; }

    public string Symbol { get; set; }

    public bool IsCurrencySymbolFirst { get; set; }
}
