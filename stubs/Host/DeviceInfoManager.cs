// Part of the host stand-in for the phone/Android head: the device facts the app sends when it asks for a mobile key.
using GalroNex.Pantheon.Core.Abstractions.Contracts.Managers;
using GalroNex.Pantheon.Models.Models.QuickAccess;

namespace Host
{
    /// <summary>Model, name and platform of the phone, as the head reads them from Xamarin.Essentials.</summary>
    public sealed class DeviceInfoManager : IDeviceInfoManager
    {
        public DeviceInfo GetDeviceInfo() => new DeviceInfo
        {
            Model = Xamarin.Essentials.DeviceInfo.Model,
            Name = Xamarin.Essentials.DeviceInfo.Name,
            Os = Xamarin.Essentials.DeviceInfo.Platform.ToString(),
        };
    }
}
