/*
 * Requests a system permission with a rationale message; the alert defaults to shown and the state
 * handler defaults to null.
 */
namespace GalroNex.Pantheon.Core.Common.Abstractions
{
    using GalroNex.Pantheon.Models.Models.Enums;
    using System.Threading.Tasks;

    public interface IBluetoothProvider
    {
        Task<bool> RequestPermission(SystemPermission systemPermission, string rationaleMessage, bool showAlert=true, IStateHandler stateHandler=null);
    }
}
