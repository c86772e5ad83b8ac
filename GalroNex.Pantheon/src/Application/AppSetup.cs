/*
 * Builds the app's DryIoc container. Build first creates the configuration, then a container that
 * takes the configuration as a registered instance and gets all service registrations, and finally
 * calls Initialize with both. Each step is virtual, so a subclass can change how configuration or
 * the container is made.
 */
using DryIoc;
using GalroNex.Pantheon.Application.Extensions;
using GalroNex.Pantheon.Configuration;
using GalroNex.Pantheon.Configuration.Core;
using Xamarin.Essentials;

namespace GalroNex.Pantheon.Application
{
    public partial class AppSetup
    {
        public IContainer Build(string platform)
        {
            var configuration = this.BuildConfiguration();
            var container = this.BuildContainer(configuration, platform);
            this.Initialize(container, configuration);

            return container;
        }

        protected virtual IContainer BuildContainer(IConfiguration configuration, string platform)
        {
            Container container;

            // Only the exact string "iOS" selects interpretation, which resolves services without
            // compiling expressions at runtime.
            if (platform == "iOS")
            {
                container = new Container(rules =>
                    rules
                        .WithUseInterpretation()
                        .WithDefaultReuse(Reuse.Scoped)
                        .WithoutThrowIfDependencyHasShorterReuseLifespan());

                this.RegisterDependencies(container, configuration);
            }
            else
            {
                container = new Container(rules =>
                    rules
                        .WithDefaultReuse(Reuse.Scoped)
                        .WithoutThrowIfDependencyHasShorterReuseLifespan());

                this.RegisterDependencies(container, configuration);
            }

            return container;
        }

        protected virtual IConfiguration BuildConfiguration()
        {
            var builder = new ConfigurationBuilder();

            this.AddConfigurations(builder);

            return builder.Build();
        }

        protected virtual void RegisterDependencies(IContainer container, IConfiguration configuration)
        {
            // The configuration becomes a resolvable instance, so any registered service can
            // receive it.
            container.RegisterInstance(configuration);

            container.SetupLogging();

            this.RegisterDependencyWrappers(container);

            this.RegisterEssentialsServices(container);

            this.RegisterServices(container);

            this.RegisterManagers(container);

            this.RegisterRemoteServices(container);

            this.RegisterApis(container);

            this.RegisterViewModels(container);

            this.RegisterCoordinators(container);
        }
    }
}
