using System.Threading.Tasks;
using GalroNex.Pantheon.Models.Filters;
using Xamarin.CommunityToolkit.ObjectModel;

namespace GalroNex.Pantheon.Core.Common.Abstractions
{
    /// <summary>
    /// A list screen with sort and filter popups.
    /// </summary>
    public interface ISortFilterListViewModel
    {
        IAsyncCommand OpenSortCommand { get; }

        IAsyncCommand OpenFilterCommand { get; }

        IAsyncCommand<FilterState> ApplyFilterCommand { get; }

        Task ExecuteOpenSortCommand(bool setSortModel = true);

        Task ExecuteOpenFilterCommand();

        Task ExecuteApplyFilterCommand(FilterState filterState);
    }
}
