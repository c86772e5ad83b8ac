/*
 * Copies device details from the domain model into the lock API DTO, and mobile key details from
 * the DTO back into the domain model, field for field. Each method returns null for null input,
 * and the two share no state.
 */
using GalroNex.Pantheon.Api.PantheonApi.Dto.Lock;
using GalroNex.Pantheon.Models.Models.QuickAccess;

namespace GalroNex.Pantheon.Core.Domain.Mappers
{
    public static class LockAccessMapper
    {
        public static DeviceInfoDto ToDeviceInfoDto(this DeviceInfo deviceInfo)
        {
            return deviceInfo is null
                ? null
                : new DeviceInfoDto
                { DeviceId = deviceInfo.DeviceId, PublicKey = deviceInfo.PublicKey, Model = deviceInfo.Model, Name = deviceInfo.Name, Os = deviceInfo.Os };
        }

        public static MobileKeyInfo ToMobileKeyInfo(this MobileKeyInfoDto dto)
        {
            return dto is null
                ? null
                : new MobileKeyInfo { DeviceId = dto.DeviceId, MobileKey = dto.MobileKey };
        }
    }
}
