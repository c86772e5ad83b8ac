/*
 * Describes one price adjustment by its type, with both a percentage field and an amount field.
 */
namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Common
{
    public sealed class PriceModifierDto
    {
        public PriceModifierTypeDto PriceModifierType { get; set; }

        public decimal Percentage { get; set; }

        public decimal Amount { get; set; }
    }
}
