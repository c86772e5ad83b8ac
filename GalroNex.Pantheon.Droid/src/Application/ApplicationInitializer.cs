using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Abstractions.Application;

namespace GalroNex.Pantheon.Droid.Application
{
    /// <summary>
    /// Builds the app's container for Android before the Forms application is created: App()
    /// resolves its services from AppContainer.Instance. SplashActivity calls it on a cold start,
    /// MainActivity when it is started without the splash (the container is still missing).
    /// </summary>
    public static class ApplicationInitializer
    {
        public static Task Initialize(bool fromMainActivity = false)
        {
            AppContainer.Instance = new AndroidAppSetup().Build("Android");
            return Task.CompletedTask;
        }
    }
}
