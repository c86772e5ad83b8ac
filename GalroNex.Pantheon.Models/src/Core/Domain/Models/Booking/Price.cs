/*
 * A price model that pairs decimal amounts with preformatted display strings. Total price, unit
 * price and the three formatted strings raise change notification through SetProperty; tax,
 * discounts, unit, currency, fee and country code are plain auto-properties. The formatted strings
 * are set separately, and nothing here keeps them in step with the decimals.
 */
namespace GalroNex.Pantheon.Core.Domain.Models.Booking;

public class Price : ObservableObject
{
    #region Fields

    private decimal totalPrice;
    private decimal unitPrice;

    private string? totalPriceFormatted;
    private string? unitPriceFormatted;
    private string? amountExTaxFormatted;
    #endregion

    #region Properties

    public decimal AmountExTax { get; set; }

    public string AmountExTaxFormatted
    {
        get => amountExTaxFormatted;
        set => SetProperty(ref amountExTaxFormatted, value);
    }

    public decimal Tax { get; set; }

    public decimal TotalPrice
    {
        get => totalPrice;
        set => SetProperty(ref totalPrice, value);
    }

    public string? TotalPriceFormatted
    {
        get => totalPriceFormatted;
        set => SetProperty(ref totalPriceFormatted, value);
    }

    public decimal UnitPrice
    {
        get => unitPrice;
        set => SetProperty(ref unitPrice, value);
    }

    public string? UnitPriceFormatted
    {
        get => unitPriceFormatted;
        set => SetProperty(ref unitPriceFormatted, value);
    }

    public decimal TotalDiscount { get; set; }

    public Common.IdNamePair? Unit { get; set; }

    public decimal UnitDiscount { get; set; }

    public Common.Currency? Currency { get; set; }

    public float DiscountPercentage { get; set; }

    public decimal? ServicesFee { get; set; }

    /// <summary>
    /// Builds one labelled line per value, mixing resource labels with nameof names for TotalPrice
    /// and UnitPrice. A null Unit prints an empty id and name, and a null ServicesFee prints
    /// nothing after the colon.
    /// </summary>
    public override string ToString()
    { 
        var sb = new StringBuilder();
        sb.AppendLine($"{Resources.AppResources.AmountExTax}: {AmountExTax}");
        sb.AppendLine($"{Resources.AppResources.Tax}: {Tax}");
        sb.AppendLine($"{nameof(TotalPrice)}: {TotalPrice}");
        sb.AppendLine($"{nameof(UnitPrice)}: {UnitPrice}");
        sb.AppendLine($"{Resources.AppResources.TotalDiscount}: {TotalDiscount}");
        sb.AppendLine($"{Resources.AppResources.Unit} ({Resources.AppResources.Id},{Resources.AppResources.Name}): {Unit?.Id}, {Unit?.Name}");
        sb.AppendLine($"{Resources.AppResources.UnitDiscount}: {UnitDiscount}");
        sb.AppendLine($"{Resources.AppResources.DiscountPercentage}: {DiscountPercentage}");
        sb.AppendLine($"{Resources.AppResources.ServicesFee}: {ServicesFee}");
        return sb.ToString();
    }

    /// <summary>
    /// CountryIsoCode is not included in the ToString output, and neither are Currency or the
    /// formatted strings.
    /// </summary>
    public string? CountryIsoCode { get; set; }

    #endregion
}
