/*
 * Four bool status flags for an account: IsBlocked, IsSuspended, IsSoa and IsHccEnabled, each
 * false unless set.
 */
namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts;

public sealed class StatusDto
{
    public bool IsBlocked { get; set; }

    public bool IsSuspended { get; set; }

    public bool IsSoa { get; set; }

    public bool IsHccEnabled { get; set; }
}
