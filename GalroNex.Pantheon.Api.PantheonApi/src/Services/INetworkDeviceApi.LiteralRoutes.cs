using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Api.PantheonApi.Dto.NetworkDevice;
using Refit;

namespace GalroNex.Pantheon.Api.PantheonApi.Services
{
    /// <summary>
    /// Network device API
    /// </summary>
    public interface INetworkDeviceApi
    {
        /// <summary>
        /// Get Filtered Network Devices
        /// </summary>
        /// <param name="networkDevicesRequest">Request object</param>
        /// <param name="continuationToken">Continuation token</param>
        /// <param name="cancellationToken">Cancellation token</param>
        /// <returns>Response object</returns>
        [Get("/networkdevices")]
        Task<HttpResponseMessage> GetFilteredNetworkDevices(
            [Query] NetworkDevicesRequestDto networkDevicesRequest,
            [Header("X-Continuation")] string continuationToken,
            CancellationToken cancellationToken = default);

        /// <summary>
        /// Delete Network Devices
        /// </summary>
        /// <param name="networkDevicesIdsDto"></param>
        /// <returns></returns>
        [Post("/networkdevices/bulkDelete")]
        Task<HttpResponseMessage> DeleteNetworkDevices([Body] NetworkDevicesIdsDto networkDevicesIdsDto);

        /// <summary>
        /// Create network device
        /// </summary>
        /// <param name="createNetworkDeviceDto"></param>
        /// <returns>Http response message</returns>
        [Post("/NetworkDevices")]
        Task<HttpResponseMessage> CreateNetworkDevice([Body] CreateNetworkDeviceRequestDto createNetworkDeviceDto);

        /// <summary>
        /// Updates Network Device
        /// </summary>
        /// <param name="updateNetworkDeviceRequestDto"></param>
        /// <param name="id">The Network Device Identifier.</param>
        /// <returns>Http response message</returns>
        [Put("/NetworkDevices/{id}")]
        Task<HttpResponseMessage> UpdateNetworkDevice([Body] UpdateNetworkDeviceRequestDto updateNetworkDeviceRequestDto, string id);

        /// <summary>
        /// Delete All Network Devices
        /// </summary>
        /// <param name="contactId">The contact's unique identifier.</param>
        /// <returns>Http response message</returns>
        [Delete("/NetworkDevices/delete/all")]
        Task<HttpResponseMessage> DeleteAll([Query] string contactId);

        /// <summary>
        /// Get Network Device
        /// </summary>
        /// <returns>Http response message</returns>
        [Get("/NetworkDevices/{id}")]
        Task<HttpResponseMessage> GetNetworkDevice(string id);
    }
}
