/*
 * Adapts domain network-device requests to an INetworkDeviceApi client. Each method maps its model
 * argument to a DTO and runs the API call through an ExecuteAsync helper inherited from
 * DataManagerBase. It returns a ResponseData wrapper, mapping DTO results back to models where a
 * payload exists. The execution policy and exception handler go only to the base class, and the
 * API client is the only state kept here.
 */
using GalroNex.Pantheon.Api.PantheonApi.Dto.Common;
using GalroNex.Pantheon.Api.PantheonApi.Dto.NetworkDevice;
using GalroNex.Pantheon.Api.PantheonApi.Services;
using GalroNex.Pantheon.Core.Abstractions.Base;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Managers;
using GalroNex.Pantheon.Core.Domain.Mappers;
using GalroNex.Pantheon.Models.Models.NetworkDevice;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace GalroNex.Pantheon.Core.Domain.RemoteServices
{
    public sealed class NetworkDeviceRemoteService : DataManagerBase, INetworkDeviceRemoteService
    {
        private readonly INetworkDeviceApi _networkDeviceApi;

        public NetworkDeviceRemoteService(IExecutionPolicy executionPolicy, IExceptionHandler exceptionHandler, INetworkDeviceApi networkDeviceApi) : base(executionPolicy, exceptionHandler)
        {
            _networkDeviceApi = networkDeviceApi;
        }

        public async Task<ResponseData<NetworkDevicesResponse>> GetFilteredNetworkDevices(NetworkDevicesRequest networkDevicesRequest, CancellationToken cancellationToken = default)
        {
            // The continuation token is passed beside the request DTO rather than inside it, so
            // the caller pages by sending back the token returned below. The API call runs only
            // when ExecuteAsync invokes the lambda.
            var listResponse = await ExecuteAsync<ContinuationListDto<NetworkDeviceDto>>(() => _networkDeviceApi.GetFilteredNetworkDevices(networkDevicesRequest.ToNetworkDevicesRequestDto(), networkDevicesRequest.ContinuationToken, cancellationToken));

            // Because of the null-conditionals, a response without Data or Results yields null
            // devices and a null token instead of throwing. MapResponse pairs this payload with
            // the raw response.
            return MapResponse(listResponse, new NetworkDevicesResponse
            {
                NetworkDevices = listResponse.Data?.Results?.ToNetworkDevices(),
                ContinuationToken = listResponse.Data?.ContinuationToken,
            });
        }

        public Task<ResponseData<bool>> DeleteNetworkDevices(IEnumerable<string> deviceIds)
            => ExecuteAsync<bool>(() => _networkDeviceApi.DeleteNetworkDevices(deviceIds.ToNetworkDevicesIdsDto()));

        public Task<ResponseData<CreateNetworkDeviceResponse>> CreateNetworkDevice(CreateNetworkDeviceRequest createNetworkDeviceRequest)
            => ExecuteAsync<CreateNetworkDeviceResponseDto, CreateNetworkDeviceResponse>(() => _networkDeviceApi.CreateNetworkDevice(createNetworkDeviceRequest.ToCreateNetworkDeviceRequestDto()), MapperFunctions.ToCreateNetworkDeviceResponse);

        /// <summary>
        /// The device id is sent separately from the mapped body.
        /// </summary>
        public Task<ResponseData> UpdateNetworkDevice(UpdateNetworkDeviceRequest updateNetworkDeviceRequest)
            => ExecuteAsync(() => _networkDeviceApi.UpdateNetworkDevice(updateNetworkDeviceRequest.ToUpdateNetworkDeviceRequestDto(), updateNetworkDeviceRequest.NetworkDeviceId));

        public Task<ResponseData> DeleteAllNetworkDevices(string contactId)
            => ExecuteAsync(() => _networkDeviceApi.DeleteAll(contactId));

        /// <summary>
        /// MapperFunctions.ToNetworkDevice converts the returned DTO to the domain model.
        /// </summary>
        public Task<ResponseData<NetworkDevice>> GetNetworkDevice(string deviceId)
            => ExecuteAsync<NetworkDeviceDto, NetworkDevice>(() => _networkDeviceApi.GetNetworkDevice(deviceId), MapperFunctions.ToNetworkDevice);
    }
}
