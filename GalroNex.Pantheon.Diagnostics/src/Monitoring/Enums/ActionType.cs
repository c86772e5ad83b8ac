/*
 * Single or bulk actions. Touch and DeleteSingleNetworkDevice equal Single, and
 * DeleteSelectedNetworkDevices equals Bulk.
 */
namespace GalroNex.Pantheon.Diagnostics.Monitoring.Enums
{
    public enum ActionType
    {
        Single,
        Bulk,
        Undefined,
        Touch = Single,
        DeleteSingleNetworkDevice = Single,
        DeleteSelectedNetworkDevices = Bulk
    }
}
