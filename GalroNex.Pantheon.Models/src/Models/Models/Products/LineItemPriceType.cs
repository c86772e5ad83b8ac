/*
 * Line item price kinds: ProRateFee is 0, which is the default, and ActivationFee is 1.
 */
namespace GalroNex.Pantheon.Models.Models.Products
{
    public enum LineItemPriceType
    {
        ProRateFee,
        ActivationFee
    }
}
