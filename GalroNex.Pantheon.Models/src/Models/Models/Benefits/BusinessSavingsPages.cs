/*
 * Business savings pages: discounts (0) or the tech savings program (1).
 */
namespace GalroNex.Pantheon.Models.Models.Benefits
{
    public enum BusinessSavingsPages
    {
        AccessToDiscounts = 0,
        TechSavingsProgram = 1
    }
}
