/*
 * Pairs a map provider with the asynchronous callback that handles a directions request for it,
 * and derives the translation key used to label that provider.
 */
using System;
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Domain.Constants;
using GalroNex.Pantheon.Models.Models.Maps;

namespace GalroNex.Pantheon.Core.Domain.Models.Centres
{
    public class DirectionsProvider
    {
        public DirectionsProvider(MapProvider mapProvider, Func<DirectionsRequest, Task> getDirectionsFunc)
        {
            MapProvider = mapProvider;
            GetDirectionsFunc = getDirectionsFunc;
        }

        public MapProvider MapProvider { get; }
        public Func<DirectionsRequest, Task> GetDirectionsFunc { get; }
        /// <summary>
        /// Appends the provider's ToString text, upper-cased with invariant rules, to the prefix
        /// constant.
        /// </summary>
        public string TranslationKey => $"{TranslationKeys.DirectionsProvider}{MapProvider.ToString().ToUpperInvariant()}";
    }
}
