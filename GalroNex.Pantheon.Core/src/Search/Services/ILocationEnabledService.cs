/*
 * Declares a synchronous location-enabled check and an async prompt that suggests opening location
 * settings with a given message.
 */
using System.Threading.Tasks;

namespace GalroNex.Pantheon.Core.Search.Services
{
    public interface ILocationEnabledService
    {
        bool IsLocationEnabled();

        Task SuggestOpenLocationSettings(string message);
    }
}
