/*
 * Link relation kinds; Self (0) is the default value.
 */
namespace GalroNex.Pantheon.Models.Models.Accounts.CallLogs
{
    public enum RestLinkRel
    {
        Self = 0,
        DescriberBy = 1
    }
}
