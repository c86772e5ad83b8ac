/*
 * Statuses 1 to 4 with five aliases; Pending and InProgress both equal Processing, and the value 0
 * names none.
 */
namespace GalroNex.Pantheon.Models.Models.Enums
{
    public enum SaleConfigurationStatus
    {
        Activated = 1,
        NotEligible = 2,
        Processing = 3,
        NotActivated = 4,
        Active = Activated,
        InProgress = Processing,
        Configured = Activated,
        ActivationOnly = NotActivated,
        Pending = Processing
    }
}
