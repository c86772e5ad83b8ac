namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Common;

/// <summary>
/// Amount is nullable, so a balance can name a currency without a value.
/// </summary>
public sealed class OnlineBalanceDto
{
    public decimal? Amount { get; set; }

    public CurrencyDto Currency { get; set; }
}
