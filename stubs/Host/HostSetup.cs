// Part of the host stand-in for the phone/Android head: the head's setup, registering its device services after the app's own.
using DryIoc;
using GalroNex.Pantheon.Application;
using GalroNex.Pantheon.Configuration.Core;
using GalroNex.Pantheon.Core.Abstractions.Contracts.Managers;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.ViewModels.Search.Services;
using GalroNex.Pantheon.Diagnostics.Abstractions;
using Xamarin.Forms;

namespace Host
{
    /// <summary>The app's AppSetup plus the services the Android head provides (a later registration wins).</summary>
    public sealed class HostSetup : AppSetup
    {
        protected override void RegisterDependencies(IContainer container, IConfiguration configuration)
        {
            base.RegisterDependencies(container, configuration);

            container.Register<IDeviceInfoManager, DeviceInfoManager>(Reuse.Singleton);
            container.Register<ICaltetoLockManager, CaltetoLockManager>(Reuse.Singleton);
            container.Register<IBluetoothProvider, BluetoothProvider>(Reuse.Singleton);
            container.Register<IPermissionsService, PermissionsService>(Reuse.Singleton);
            container.Register<IAppSettingsLauncherService, AppSettingsLauncherService>(Reuse.Singleton);
            container.Register<ILocationEnabledService, LocationEnabledService>(Reuse.Singleton);
            container.Register<IDirectionsService, DirectionsService>(Reuse.Singleton);
            container.Register<IFilePickerService, FilePickerService>(Reuse.Singleton);
            container.Register<IDownloadsManager, DownloadsManager>(Reuse.Singleton);
            container.Register<IDateTimePickerDialog, DateTimePickerDialog>(Reuse.Singleton);
            container.Register<IOpenEmailAppService, OpenEmailAppService>(Reuse.Singleton);
            container.Register<ICookieManager, CookieManager>(Reuse.Singleton);
            container.Register<IPlatformConfigurationService, PlatformConfigurationService>(Reuse.Singleton);
            container.Register<IGooglePlayServicesAvailability, GooglePlayServicesAvailability>(Reuse.Singleton);
            container.Register<IViewPositionService, ViewPositionService>(Reuse.Singleton);
            container.Register<ITelemetryProvider, AnalyticsTelemetryProvider>(Reuse.Singleton);
            container.RegisterInitializer<IGoogleApiService>((service, _) =>
                service.SetClient(new System.Net.Http.HttpClient(new GooglePlacesHandler(configuration.GetString("RestApi_BaseAddress")))));

            // MainActivity's ForceLayoutDirection: the screen follows the app's flow direction.
            container.RegisterInitializer<IFlowDirectionHelper>((helper, _) => helper.ForcePlatformFlowDirectionChangeAction =
                () => Device.SetFlowDirection(helper.IsRightToLeft ? FlowDirection.RightToLeft : FlowDirection.LeftToRight));
        }
    }
}
