// Stand-in for Xamarin.CommunityToolkit's IAsyncCommand (not served by any registry here): only the members this app calls.
using System.Threading.Tasks;
using System.Windows.Input;

namespace Xamarin.CommunityToolkit.ObjectModel
{
    public interface IAsyncCommand : ICommand
    {
        bool IsExecuting { get; }

        bool AllowsMultipleExecutions { get; }

        Task ExecuteAsync();

        void RaiseCanExecuteChanged();
    }

    public interface IAsyncCommand<T> : ICommand
    {
        bool IsExecuting { get; }

        bool AllowsMultipleExecutions { get; }

        Task ExecuteAsync(T parameter);

        void RaiseCanExecuteChanged();
    }
}
