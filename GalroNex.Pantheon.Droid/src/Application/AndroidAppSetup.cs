using DryIoc;
using GalroNex.Pantheon.Application;
using GalroNex.Pantheon.Configuration.Core;
using GalroNex.Pantheon.Core.Abstractions.Contracts.Managers;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.ViewModels.Search.Services;
using GalroNex.Pantheon.Diagnostics.Abstractions;
using GalroNex.Pantheon.Droid.Managers;
using GalroNex.Pantheon.Droid.Services;

namespace GalroNex.Pantheon.Droid.Application
{
    /// <summary>
    /// The app's setup plus the services this head implements for Android. They are registered
    /// after the app's own, so a later registration of the same service wins.
    /// </summary>
    public class AndroidAppSetup : AppSetup
    {
        protected override void RegisterDependencies(IContainer container, IConfiguration configuration)
        {
            base.RegisterDependencies(container, configuration);

            container.Register<IDeviceInfoManager, DeviceInfoManager>(Reuse.Singleton);
            container.Register<ICaltetoLockManager, CaltetoLockManager>(Reuse.Singleton);
            container.Register<IBluetoothProvider, BluetoothProvider>(Reuse.Singleton);
            container.Register<IPermissionsService, PermissionsService>(Reuse.Singleton);
            container.Register<IAppSettingsLauncherService, AppSettingsLauncherServiceDroid>(Reuse.Singleton);
            container.Register<ILocationEnabledService, LocationEnabledService>(Reuse.Singleton);
            container.Register<IDirectionsService, DirectionsService>(Reuse.Singleton);
            container.Register<IFilePickerService, FilePickerService>(Reuse.Singleton);
            container.Register<IDownloadsManager, DownloadsManager>(Reuse.Singleton);
            container.Register<IDateTimePickerDialog, DateTimePickerDialog>(Reuse.Singleton);
            container.Register<IOpenEmailAppService, OpenEmailAppService>(Reuse.Singleton);
            container.Register<ICookieManager, CookieManagerDroid>(Reuse.Singleton);
            container.Register<IPlatformConfigurationService, PlatformConfigurationService>(Reuse.Singleton);
            container.Register<IGooglePlayServicesAvailability, GooglePlayServicesAvailability>(Reuse.Singleton);
            container.Register<IViewPositionService, ViewPositionService>(Reuse.Singleton);
            container.Register<ITelemetryProvider, GoogleAnalyticsTelemetryProvider>(Reuse.Singleton);
        }
    }
}
