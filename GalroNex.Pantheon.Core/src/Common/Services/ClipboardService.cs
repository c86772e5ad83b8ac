/*
 * Copies a string to the device clipboard through Xamarin.Essentials, awaiting the platform call
 * without resuming on the captured context.
 */
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Common.Abstractions;
using Xamarin.Essentials;

#nullable enable

namespace GalroNex.Pantheon.Core.Common.Services;

public sealed class ClipboardService : IClipboardService
{
	public async Task SetTextAsync(string text) => await Xamarin.Essentials.Clipboard.SetTextAsync(text).ConfigureAwait(false);
}
