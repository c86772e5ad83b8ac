/*
 * Declares asynchronous network device operations: a filtered listing, a lookup of one device by
 * id, create, update, and two kinds of delete. Every result is wrapped in ResponseData, and only
 * the filtered listing accepts a cancellation token.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Models.Models.NetworkDevice;

namespace GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;

public interface INetworkDeviceRemoteService
{
    Task<ResponseData<NetworkDevicesResponse>> GetFilteredNetworkDevices(NetworkDevicesRequest networkDevicesRequest,
        CancellationToken cancellationToken = default);
    Task<ResponseData<bool>> DeleteNetworkDevices(IEnumerable<string> deviceIds);
    
    Task<ResponseData<CreateNetworkDeviceResponse>> CreateNetworkDevice(CreateNetworkDeviceRequest createNetworkDeviceRequest);
    
    Task<ResponseData> UpdateNetworkDevice(UpdateNetworkDeviceRequest updateNetworkDeviceRequest);

    /// <summary>
    /// Selects the devices to remove by a contact id, where DeleteNetworkDevices takes device ids.
    /// </summary>
    Task<ResponseData> DeleteAllNetworkDevices(string contactId);

    Task<ResponseData<NetworkDevice>> GetNetworkDevice(string deviceId);
}
