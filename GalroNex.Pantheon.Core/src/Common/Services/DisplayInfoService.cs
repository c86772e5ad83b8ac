/*
 * Returns the main display's metrics as reported by Xamarin.Essentials, read on each call.
 */
using GalroNex.Pantheon.Core.Common.Abstractions;
using Xamarin.Essentials;

#nullable enable

namespace GalroNex.Pantheon.Core.Common.Services;

public sealed class DisplayInfoService : IDisplayService
{
	public DisplayInfo GetDisplayInfo() => DeviceDisplay.MainDisplayInfo;
}
