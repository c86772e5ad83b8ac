/*
 * Benefit categories are numbered from 1, so 0 matches no member.
 */
namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Benefits
{
    public enum BenefitCategoryDto
    {
        Travel = 1,
        CourierService = 2,
        Stationery = 3,
        Business = 4
    }
}
