/*
 * Pairs a map provider with an asynchronous callback that handles a directions request.
 */
namespace GalroNex.Pantheon.Models.Models.Centres;

using System;
using System.Threading.Tasks;

using GalroNex.Pantheon.Models.Models.Maps;

public sealed class DirectionsProvider
{
	public DirectionsProvider(MapProvider mapProvider, Func<DirectionsRequest, Task> getDirectionsFunc)
	{
		MapProvider = mapProvider;
		GetDirectionsFunc = getDirectionsFunc;
	}

	public MapProvider MapProvider { get; }

	public Func<DirectionsRequest, Task> GetDirectionsFunc { get; }

	/// <summary>
	/// Recomputed on each read by inserting the provider's string form into the shared template.
	/// </summary>
	public string TranslationKey => string.Format(Constants.DirectionsToTranslationKey, MapProvider);
}
