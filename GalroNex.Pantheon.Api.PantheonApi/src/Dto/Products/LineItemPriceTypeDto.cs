/*
 * Line item price kinds: pro-rata fee (0) or activation fee (1).
 */
namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Products;

public enum LineItemPriceTypeDto
{
    ProRataFee,
    ActivationFee
}
