using System.Threading.Tasks;

namespace GalroNex.Pantheon.Core.Navigation
{
    /// <summary>
    /// Provides an interface to be fired once when the ViewModel will be loaded for the first time.
    /// This method is helpful for tasks that need to be fired only once and not every time the View is appearing. In that way the app will run faster.
    /// </summary>
    public interface IInitializeAwareAsync
    {
        /// <summary>
        /// Executed only the first time the BindingContext is made available to the ViewModel.
        /// </summary>
        Task InitializeAwareAsync(INavigationParameters navigationParameters);
    }
}
