using System.Threading.Tasks;
using Xamarin.CommunityToolkit.ObjectModel;

namespace GalroNex.Pantheon.Core.Common.Abstractions
{
    /// <summary>
    /// A list screen that reloads on pull to refresh.
    /// </summary>
    public interface IRefreshListViewModel
    {
        bool IsRefreshing { get; set; }

        IAsyncCommand RefreshCommand { get; }

        Task ExecuteRefreshCommand();
    }
}
