/*
 * Extension methods that translate network device, network configuration and lookup-response data
 * between API DTOs and domain models. Inbound methods build domain objects from DTOs, and outbound
 * ones build request DTOs from domain requests. Most return null for a null input. The ids wrapper
 * stores whatever it is given, and the devices-request and usage-request builders expect a
 * non-null argument. The methods share no state, so any call order is fine.
 */
using System.Collections.Generic;
using System.Linq;
using GalroNex.Pantheon.Api.PantheonApi.Dto.NetworkDevice;
using GalroNex.Pantheon.Models.Models.NetworkDevice;
using GalroNex.Pantheon.Models.Models;

namespace GalroNex.Pantheon.Core.Domain.Mappers
{
    public static class NetworkDeviceMapper
    {
        /// <summary>
        /// A null collection becomes an empty sequence, not null. Select is deferred, so elements
        /// are mapped only when the result is enumerated, and each enumeration builds new
        /// NetworkDevice objects; null elements come out as null entries through ToNetworkDevice.
        /// </summary>
        public static IEnumerable<NetworkDevice> ToNetworkDevices(this IEnumerable<NetworkDeviceDto> dtos)
        {
            if (dtos == null)
            {
                return Enumerable.Empty<NetworkDevice>();
            }

            return dtos.Select(x => x.ToNetworkDevice());
        }

        public static CreateNetworkDeviceRequestDto ? ToCreateNetworkDeviceRequestDto(this CreateNetworkDeviceRequest createNetworkDeviceRequest)
        {
            if (createNetworkDeviceRequest == null)
            {
                return null;
            }

            // No device id is sent here, unlike the update DTO, which adds NetworkDeviceId to name
            // the device being changed.
            return new CreateNetworkDeviceRequestDto
            {
                MacAddress = createNetworkDeviceRequest.MacAddress,
                DeviceName = createNetworkDeviceRequest.DeviceName,
                ContactId = createNetworkDeviceRequest.ContactId
            };
        }

        public static CreateNetworkDeviceResponse ? ToCreateNetworkDeviceResponse(this CreateNetworkDeviceResponseDto createNetworkDeviceResponseDto)
        {
            if (createNetworkDeviceResponseDto == null)
            {
                return null;
            }

            return new CreateNetworkDeviceResponse
            {
                NetworkDeviceId = createNetworkDeviceResponseDto.NetworkDeviceId
            };
        }

        public static UpdateNetworkDeviceRequestDto ? ToUpdateNetworkDeviceRequestDto(this UpdateNetworkDeviceRequest updateNetworkDeviceRequest)
        {
            if (updateNetworkDeviceRequest == null)
            {
                return null;
            }

            return new UpdateNetworkDeviceRequestDto
            {
                NetworkDeviceId = updateNetworkDeviceRequest.NetworkDeviceId,
                MacAddress = updateNetworkDeviceRequest.MacAddress,
                DeviceName = updateNetworkDeviceRequest.DeviceName,
                ContactId = updateNetworkDeviceRequest.ContactId
            };
        }

        /// <summary>
        /// There is no null guard, so a null request throws on the first property read. Paging and
        /// sort values are passed through as given, with no defaults or range checks.
        /// </summary>
        public static NetworkDevicesRequestDto ToNetworkDevicesRequestDto(this NetworkDevicesRequest request)
        {
            return new NetworkDevicesRequestDto
            {
                Page = request.Page,
                PageSize = request.PageSize,
                ContactId = request.ContactId,
                MacAddress = request.MacAddress,
                SortBy = request.SortBy,
                SortDirection = request.SortDirection
            };
        }

        /// <summary>
        /// The sequence reference is stored as is, without copying or enumerating it, so a lazy
        /// query stays unevaluated until the DTO is read.
        /// </summary>
        public static NetworkDevicesIdsDto ToNetworkDevicesIdsDto(this IEnumerable<string> ids)
        {
            return new NetworkDevicesIdsDto
            {
                DeviceIds = ids
            };
        }

        /// <summary>
        /// ToList snapshots both lists at mapping time, so later changes to the request do not
        /// affect the DTO; a null CentreNumbers or MacAddresses throws ArgumentNullException. Only
        /// the Month and Year of TimePeriod are sent, and Type goes out as its integer value.
        /// </summary>
        public static NetworkDeviceUsageRequestDto ToNetworkDeviceUsageRequestDto(this NetworkDeviceUsageRequest request)
        {
            return new NetworkDeviceUsageRequestDto
            {
                Centres = request.CentreNumbers.ToList(),
                IncludeRoamingData = request.IncludeRoamingData,
                MacAddresses = request.MacAddresses.ToList(),
                Month = request.TimePeriod.Month,
                Year = request.TimePeriod.Year,
                Type = (int)request.Type,
                ContactId = request.ContactId,
            };
        }

        /// <summary>
        /// Used per element by ToNetworkDevices. Every field is copied directly, so status and end
        /// date keep the DTO's types and values.
        /// </summary>
        public static NetworkDevice ToNetworkDevice(this NetworkDeviceDto dto)
        {
            if (dto == null)
            {
                return null;
            }

            return new NetworkDevice
            {
                MacAddress = dto.MacAddress,
                ContactId = dto.ContactId,
                ContactName = dto.ContactName,
                DeviceName = dto.DeviceName,
                Id = dto.Id,
                NetworkDeviceStatus = dto.NetworkDeviceStatus,
                EffectiveEndDate = dto.EffectiveEndDate,
            };
        }

        public static NetworkConfiguration ToNetworkConfiguration(this NetworkConfigurationDto dto)
        {
            if (dto == null)
            {
                return null;
            }

            // All fields are copied unchanged, including Password.
            return new NetworkConfiguration
            {
                Id = dto.Id,
                Username = dto.Username,
                Password = dto.Password,
                NetworkName = dto.NetworkName,
                TimeStamp = dto.TimeStamp
            };
        }

        /// <summary>
        /// A null DTO gives null rather than a response with a false flag, so callers must treat
        /// null and false as different cases.
        /// </summary>
        public static IsPriorityInternetEnabledResponse ToPriorityInternetEnabledResponse(this IsPriorityInternetEnabledResponseDto dto)
        {
            if (dto == null)
            {
                return null;
            }

            return new IsPriorityInternetEnabledResponse
            {
                IsPiEnabled = dto.IsPiEnabled
            };
        }

        /// <summary>
        /// As with the priority-internet check, null means no answer, not an unavailable username.
        /// </summary>
        public static IsUsernameAvailableResponse ToUsernameAvailableResponse(this IsUsernameAvailableResponseDto dto)
        {
            if (dto == null)
            {
                return null;
            }

            return new IsUsernameAvailableResponse
            {
                IsUsernameAvailable = dto.IsUsernameAvailable
            };
        }


        public static CreateNetworkConfigurationRequestDto ToCreateNetworkConfigurationRequestDto(this CreateNetworkConfigurationRequest request)
        {
            if (request == null)
            {
                return null;
            }

            // Only credentials are sent on create; the update mapping below adds Id and TimeStamp
            // on top of them.
            return new CreateNetworkConfigurationRequestDto
            {
                Username = request.Username,
                Password = request.Password
            };
        }

        public static UpdateNetworkConfigurationRequestDto ToUpdateNetworkConfigurationRequestDto(this UpdateNetworkConfigurationRequest request)
        {
            if (request == null)
            {
                return null;
            }

            return new UpdateNetworkConfigurationRequestDto
            {
                Id = request.Id,
                Username = request.Username,
                Password = request.Password,
                TimeStamp = request.TimeStamp,
            };
        }
    }
}
