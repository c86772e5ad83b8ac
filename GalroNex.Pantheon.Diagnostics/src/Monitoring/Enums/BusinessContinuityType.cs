/*
 * Opt-in or opt-out choice; OptIn is 0, the default value.
 */
namespace GalroNex.Pantheon.Diagnostics.Monitoring.Enums
{
    public enum BusinessContinuityType
    {
        OptIn,
        OptOut
    }
}
