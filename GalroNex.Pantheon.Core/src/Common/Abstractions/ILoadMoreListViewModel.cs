/*
 * Load-more paging: a can-execute check, the async load and the command that wraps them.
 */
namespace GalroNex.Pantheon.Core.Common.Abstractions
{
    using System.Threading.Tasks;
    using Xamarin.CommunityToolkit.ObjectModel;

    public interface ILoadMoreListViewModel
    {
        bool CanExecuteLoadMoreCommand();
        Task ExecuteLoadMoreCommand();

        IAsyncCommand LoadMoreCommand { get; }
    }
}
