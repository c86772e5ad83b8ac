/*
 * Location lookups for centre search, split by map provider: autocomplete suggestions, a formatted
 * address for a location, and a CentreLocation from a Baidu or Google text query or from the
 * device's position.
 */
namespace GalroNex.Pantheon.Core.Common.Abstractions
{
    using GalroNex.Pantheon.Models.Models.Centres;
    using GalroNex.Pantheon.Models.Models.Maps;
    using GalroNex.Pantheon.Models.Models.Search;
    using System.Collections;
    using System.Threading;
    using System.Threading.Tasks;

    public interface ICentreLocationService
    {
        Task<BaseMapProviderAutoCompleteModel> GetAutoCompleteSuggestionsAsync(MapProvider provider, string query);
        /// <summary>
        /// Suggestions are a non-generic IEnumerable, so implementations must cast each element
        /// themselves.
        /// </summary>
        Task<CentreLocation> GetBaiduLocationAsync(string location, IEnumerable suggestions);
        Task<string> GetFormattedAddressAsync(MapProvider forMapProvider, CentreLocation centreLocation);
        Task<CentreLocation> GetGoogleLocationAsync(string location);
        /// <summary>
        /// The string is the message passed along with the location permission request.
        /// </summary>
        Task<CentreLocation> GetLocationNearMeAsync(string permissionMessage);
        /// <summary>
        /// The only member here that accepts a cancellation token; it defaults to none.
        /// </summary>
        Task<MapProvider> GetMapProviderAsync(CancellationToken token=default(CancellationToken));
    }
}
