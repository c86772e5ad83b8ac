using System.Collections.Generic;
using System.Text.Json;
using DryIoc;
using GalroNex.Pantheon.Brands;
using GalroNex.Pantheon.Configuration.Core;
using GalroNex.Pantheon.Core.Common;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Helpers.Direction;
using GalroNex.Pantheon.Diagnostics.Abstractions;
using Xamarin.Essentials;

namespace GalroNex.Pantheon.Application
{
    /// <summary>
    /// The configuration (the settings file shipped in this assembly, the app's data folder and the
    /// white-label values) and the start-up work done once the container is complete.
    /// </summary>
    public partial class AppSetup
    {
        private const string SettingsResourceName = "GalroNex.Pantheon.appsettings.json";

        private void AddConfigurations(IConfigurationBuilder builder)
        {
            using (var stream = typeof(AppSetup).Assembly.GetManifestResourceStream(SettingsResourceName))
            {
                builder.Add(JsonSerializer.Deserialize<Dictionary<string, string>>(stream));
            }

            builder.Add(ApplicationConstants.AppDirectory, FileSystem.AppDataDirectory);
            builder.AddWhitelabelingConfigurations();
        }

        private void Initialize(IContainer container, IConfiguration configuration)
        {
            FlowDirectionHelper.Instance = container.Resolve<IFlowDirectionHelper>();

            container.Resolve<ITelemetryService>().Init(container.Resolve<IEnumerable<ITelemetryProvider>>());
        }
    }
}
