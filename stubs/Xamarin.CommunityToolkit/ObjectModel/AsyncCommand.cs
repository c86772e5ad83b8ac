// Stand-in for Xamarin.CommunityToolkit's AsyncCommand (not served by any registry here): only the members this app calls.
using System;
using System.Threading.Tasks;
using Xamarin.CommunityToolkit.ObjectModel.Internals;

namespace Xamarin.CommunityToolkit.ObjectModel
{
    public class AsyncCommand : BaseAsyncCommand<object, object>, IAsyncCommand
    {
        public AsyncCommand(
            Func<Task> execute,
            Func<object, bool> canExecute = null,
            Action<Exception> onException = null,
            bool continueOnCapturedContext = false,
            bool allowsMultipleExecutions = true)
            : base(ToExecute(execute), canExecute, onException, continueOnCapturedContext, allowsMultipleExecutions)
        {
        }

        public AsyncCommand(
            Func<Task> execute,
            Func<bool> canExecute,
            Action<Exception> onException = null,
            bool continueOnCapturedContext = false,
            bool allowsMultipleExecutions = true)
            : this(execute, ToCanExecute(canExecute), onException, continueOnCapturedContext, allowsMultipleExecutions)
        {
        }

        public Task ExecuteAsync() => ExecuteAsync(null);

        static Func<object, Task> ToExecute(Func<Task> execute) =>
            execute == null ? null : _ => execute();

        internal static Func<object, bool> ToCanExecute(Func<bool> canExecute) =>
            canExecute == null ? null : _ => canExecute();
    }

    public class AsyncCommand<T> : BaseAsyncCommand<T, object>, IAsyncCommand<T>
    {
        public AsyncCommand(
            Func<T, Task> execute,
            Func<object, bool> canExecute = null,
            Action<Exception> onException = null,
            bool continueOnCapturedContext = false,
            bool allowsMultipleExecutions = true)
            : base(execute, canExecute, onException, continueOnCapturedContext, allowsMultipleExecutions)
        {
        }

        public AsyncCommand(
            Func<T, Task> execute,
            Func<bool> canExecute,
            Action<Exception> onException = null,
            bool continueOnCapturedContext = false,
            bool allowsMultipleExecutions = true)
            : this(execute, AsyncCommand.ToCanExecute(canExecute), onException, continueOnCapturedContext, allowsMultipleExecutions)
        {
        }

        public new Task ExecuteAsync(T parameter) => base.ExecuteAsync(parameter);
    }
}
