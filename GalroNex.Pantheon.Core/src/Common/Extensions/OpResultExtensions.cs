using GalroNex.Pantheon.Models.Models.Accounts;

namespace GalroNex.Pantheon.Core.Common.Extensions
{
    public static class OpResultExtensions
    {
        /// <summary>
        /// In these cases the door has not been opened: 
        /// <br/><see cref="OpResultType.DoorNotInStore"/>
        /// <br/><see cref="OpResultType.NotOnTimeForStore"/>
        /// <br/><see cref="OpResultType.ManagerOpenOnlyStore"/>
        /// <br/><see cref="OpResultType.InvalidModeForStore"/>
        /// <br/><see cref="OpResultType.DoorNotConfiguredInStore"/>
        /// </summary>
        public static bool CheckHasOpenedDoor(this OpResultType opResult)
        {
            // Only the five listed results count as not opened, and any other value, including
            // ones added to the enum later, counts as opened.
            switch (opResult)
            {
                case OpResultType.DoorNotInStore:
                case OpResultType.NotOnTimeForStore:
                case OpResultType.ManagerOpenOnlyStore:
                case OpResultType.InvalidModeForStore:
                case OpResultType.DoorNotConfiguredInStore:
                    return false;

                default:
                    return true;
            }
        }
    }
}
