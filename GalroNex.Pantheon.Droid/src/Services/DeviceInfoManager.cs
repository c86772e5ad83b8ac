/*
 * Builds the app's DeviceInfo model from Xamarin.Essentials device data: model, device name and
 * platform, with the platform converted to its string form.
 */
using GalroNex.Pantheon.Models.Models.QuickAccess;

namespace GalroNex.Pantheon.Droid.Services
{
    public class DeviceInfoManager : Core.Abstractions.Contracts.Managers.IDeviceInfoManager
    {
        public DeviceInfo GetDeviceInfo()
        {
            var model = Xamarin.Essentials.DeviceInfo.Model;
            var name = Xamarin.Essentials.DeviceInfo.Name;
            var os = Xamarin.Essentials.DeviceInfo.Platform;

            // This DeviceInfo is the QuickAccess model, not Xamarin.Essentials.DeviceInfo, which
            // is why the latter is written out in full above.
            return new DeviceInfo
            {
                Model = model,
                Name = name,
                Os = os.ToString()
            };
        }
    }
}
