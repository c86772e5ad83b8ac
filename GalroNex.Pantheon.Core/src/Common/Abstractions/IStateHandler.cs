using System.Threading.Tasks;

namespace GalroNex.Pantheon.Core.Common.Abstractions
{
    /// <summary>
    /// Told when the phone's Bluetooth is switched on or off while a door is being opened.
    /// </summary>
    public interface IStateHandler
    {
        Task StateChanged(bool bluetoothEnabled);
    }
}
