/*
 * Holds two vendor discount sets of the same shape, general and tech-savings.
 */
namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Benefits
{
    public class BusinessSavingsDto
    {

        public VendorDiscountsDto Discounts { get; set; }

        public VendorDiscountsDto TechSavingsProgram { get; set; }
    }
}
