/*
 * Lists the states an access card can report, including pending and failed activation and
 * deactivation.
 */
namespace GalroNex.Pantheon.Api.PantheonApi.Dto.AccessCard
{
    public enum AccessCardStatusEnumDto
    {
        Active,
        PendingActivation,
        Inactive,
        PendingDeactivation,
        ActivationFailed,
        DeactivationFailed
    }
}
