using DryIoc;
using GalroNex.Pantheon.Core.Common.Logger;
using GalroNex.Pantheon.Core.Common.Services;
using GalroNex.Pantheon.Diagnostics.Abstractions;

namespace GalroNex.Pantheon.Application.Extensions
{
    public static class ContainerExtensions
    {
        /// <summary>
        /// Registers the logging chain: the NLog file configuration, the NLog logger it sets up and
        /// the app's logging service over it, one each for the app's lifetime.
        /// </summary>
        public static void SetupLogging(this IContainer container)
        {
            container.Register<ILoggerConfiguration, LoggerConfiguration>(Reuse.Singleton);
            container.RegisterDelegate<NLog.ILogger>(resolver => resolver.Resolve<ILoggerConfiguration>().Initialize(), Reuse.Singleton);
            container.Register<ILoggingService, LoggingService>(Reuse.Singleton);
        }
    }
}
