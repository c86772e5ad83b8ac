using GalroNex.Pantheon.Models.Models.Enums;

namespace GalroNex.Pantheon.Models.Models.Common
{
    /// <summary>
    /// A discount or fee applied to a price: its type, its percentage and its amount.
    /// </summary>
    public sealed class PriceModifier
    {
        public PriceModifierType PriceModifierType { get; set; }

        public decimal Percentage { get; set; }

        public decimal Amount { get; set; }
    }
}
