using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Common.Abstractions;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration;
using Xamarin.Forms.PlatformConfiguration.AndroidSpecific;
using Application = Xamarin.Forms.Application;
using Device = GalroNex.Pantheon.Core.Abstractions.Application.DeviceExtensions;

namespace GalroNex.Pantheon.Core.Common.Services
{
    public sealed class InputModeService : IInputModeService
    {
        /// <summary>Set the app window mode to be adjusted that is related to the softinput mode.</summary>
        /// <returns>A Task.</returns>
        public async Task SetPanWindowSoftInputModeAdjust()
        {
            // Window soft input settings must be changed on the UI thread, so the call is
            // marshalled there and awaited.
            await Device.InvokeOnMainThreadAsync(()
                => Application.Current.On<Android>().UseWindowSoftInputModeAdjust(WindowSoftInputModeAdjust.Pan));
        }

        /// <summary>Set the app window mode to be resized that is related to the softinput mode.</summary>
        /// <returns>A Task.</returns>
        public async Task SetResizeWindowSoftInputModeAdjust()
        {
            // Resize shrinks the window to fit above the keyboard, whereas Pan shifts the content
            // instead.
            await Device.InvokeOnMainThreadAsync(
                () => Application.Current.On<Android>().UseWindowSoftInputModeAdjust(WindowSoftInputModeAdjust.Resize));
        }
    }
}
