/*
 * Declares the remote calls for network devices: a filtered lookup, fetching one device by id,
 * creating, updating, and deleting either a list of ids or every device tied to a contact id.
 * Every result comes wrapped in ResponseData, and only the filtered lookup accepts a cancellation
 * token.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Common.Data;
using GalroNex.Pantheon.Models.Models.NetworkDevice;

namespace GalroNex.Pantheon.Core.Domain.RemoteServices.Abstractions
{
    public interface INetworkDeviceRemoteService
    {
        Task<ResponseData<NetworkDevicesResponse>> GetFilteredNetworkDevices(NetworkDevicesRequest networkDevicesRequest, CancellationToken cancellationToken = default);

        Task<ResponseData<bool>> DeleteNetworkDevices(IEnumerable<string> deviceIds);

        Task<ResponseData<CreateNetworkDeviceResponse>> CreateNetworkDevice(CreateNetworkDeviceRequest createNetworkDeviceRequest);

        Task<ResponseData> UpdateNetworkDevice(UpdateNetworkDeviceRequest updateNetworkDeviceRequest);

        Task<ResponseData> DeleteAllNetworkDevices(string contactId);

        Task<ResponseData<NetworkDevice>> GetNetworkDevice(string deviceId);
    }
}
