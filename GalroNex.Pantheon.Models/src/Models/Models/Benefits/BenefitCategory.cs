/*
 * Benefit categories 1 to 4; the default 0 names none of them.
 */
namespace GalroNex.Pantheon.Models.Models.Benefits
{
    public enum BenefitCategory
    {
        Travel = 1,
        CourierService = 2,
        Stationery = 3,
        Business = 4,
    }
}
