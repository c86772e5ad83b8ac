using System.Threading.Tasks;

namespace GalroNex.Pantheon.Core.Navigation
{
    /// <summary>
    /// A page or view model that can refuse to be left (for example with unsaved changes).
    /// </summary>
    public interface ICanNavigateFromAsyncAware
    {
        Task<bool> CanNavigateFromAsync(INavigationParameters navigationParameters);
    }
}
