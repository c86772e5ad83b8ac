using System.Threading.Tasks;
using GalroNex.Pantheon.Models.Models.Services;

namespace GalroNex.Pantheon.Core.ViewModels.Search.Services
{
    public interface ILocationEnabledService
    {
        bool IsLocationEnabled();

        /// <summary>
        /// Shows the message and offers to open the device location settings.
        /// </summary>
        Task SuggestOpenLocationSettings(string message);
    }
}
