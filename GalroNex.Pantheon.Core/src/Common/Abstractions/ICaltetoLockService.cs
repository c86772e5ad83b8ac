using System;
using System.Threading.Tasks;
using GalroNex.Pantheon.Models.Models.QuickAccess;

namespace GalroNex.Pantheon.Core.Common.Abstractions
{
    /// <summary>
    /// Door access with the phone: starts the lock SDK, loads the mobile key and opens a door,
    /// reporting each state.
    /// </summary>
    public interface ICaltetoLockService
    {
        event EventHandler InitialisationError;

        event EventHandler<OpenDoorStates> StateChanged;

        bool Initialised { get; }

        Task InitSdk(bool createNewInstallationID = false);

        Task LoadMobileKey(bool forceLoadMobileKey = false);

        void OpenLock();

        void Reset();
    }
}
