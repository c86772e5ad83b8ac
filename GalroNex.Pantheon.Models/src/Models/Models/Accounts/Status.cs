/*
 * Four independent account state flags, each false unless set.
 */
namespace GalroNex.Pantheon.Models.Models.Accounts;

public sealed class Status
{
    public bool IsBlocked { get; set; }
    public bool IsSuspended { get; set; }
    public bool IsSoa { get; set; }
    public bool IsHccEnabled { get; set; }
}
