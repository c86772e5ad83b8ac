/*
 * Card statuses numbered implicitly 0 to 5, with Active as the default.
 */
namespace GalroNex.Pantheon.Models.Models.Enums
{
    public enum AccessCardStatus
    {
        Active,
        PendingActivation,
        Inactive,
        PendingDeactivation,
        ActivationFailed,
        DeactivationFailed,
        /// <summary>
        /// NoCard equals Inactive (2), ReadyToActivate equals ActivationFailed (4), and Deactivated
        /// equals DeactivationFailed (5).
        /// </summary>
        NoCard = Inactive,
        ReadyToActivate = ActivationFailed,
        Deactivated = DeactivationFailed,
        PendingAssociation = PendingActivation
    }
}
