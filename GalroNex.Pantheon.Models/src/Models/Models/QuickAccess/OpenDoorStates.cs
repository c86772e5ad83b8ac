/*
 * Names the states of a door-unlock attempt with eight distinct values, 0 to 7; every later member
 * is an alias of one of them.
 */
namespace GalroNex.Pantheon.Models.Models.QuickAccess
{
    /// <summary>
    /// None is value 0, so an unset state reads as None.
    /// </summary>
    public enum OpenDoorStates
    {
        None,
        AccessProvided,
        BluetoothDisabled,
        LocationDisabled,
        BluetoothAndLocationDisabled,
        Loading,
        Success,
        Error,
        /// <summary>
        /// DoorIsClose and DescriptionState both equal None, so they compare equal to an unset
        /// state.
        /// </summary>
        DoorIsClose = None,
        Bluetooth = BluetoothDisabled,
        LocationService = LocationDisabled,
        BluetoothAndLocation = BluetoothAndLocationDisabled,
        DescriptionState = None,
        BluetoothTurnOn = BluetoothDisabled,
        DoorOpened = Success,
        ErrorCaltetoLockSdk = Error
    }
}
