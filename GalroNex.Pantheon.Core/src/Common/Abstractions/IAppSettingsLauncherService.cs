/*
 * One synchronous call that opens the settings and returns nothing.
 */
namespace GalroNex.Pantheon.Core.Common.Abstractions
{
    public interface IAppSettingsLauncherService
    {
        void OpenSettings();
    }
}
