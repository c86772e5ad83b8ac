/*
 * Checks whether location is enabled and can suggest opening the location settings with a message.
 */
using System.Threading.Tasks;

namespace GalroNex.Pantheon.Core.ViewModels.Search.Services
{
    public interface ILocationEnabledService
    {
        bool IsLocationEnabled();

        Task SuggestOpenLocationSettings(string message);
    }
}
