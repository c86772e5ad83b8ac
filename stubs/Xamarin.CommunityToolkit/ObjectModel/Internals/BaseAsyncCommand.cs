// Stand-in for Xamarin.CommunityToolkit's BaseAsyncCommand (not served by any registry here): only the members this app calls.
using System;
using System.Threading.Tasks;
using System.Windows.Input;

namespace Xamarin.CommunityToolkit.ObjectModel.Internals
{
    public abstract class BaseAsyncCommand<TExecute, TCanExecute> : BaseCommand<TCanExecute>, ICommand
    {
        readonly Func<TExecute, Task> execute;
        readonly Action<Exception> onException;
        readonly bool continueOnCapturedContext;

        protected BaseAsyncCommand(
            Func<TExecute, Task> execute,
            Func<TCanExecute, bool> canExecute,
            Action<Exception> onException,
            bool continueOnCapturedContext,
            bool allowsMultipleExecutions)
            : base(canExecute, allowsMultipleExecutions)
        {
            this.execute = execute ?? throw new ArgumentNullException(nameof(execute));
            this.onException = onException;
            this.continueOnCapturedContext = continueOnCapturedContext;
        }

        protected async Task ExecuteAsync(TExecute parameter)
        {
            ExecutionCount++;
            try
            {
                await execute(parameter).ConfigureAwait(continueOnCapturedContext);
            }
            finally
            {
                ExecutionCount--;
            }
        }

        bool ICommand.CanExecute(object parameter) => CanExecute(ToParameter<TCanExecute>(parameter));

        // Like XCT: ICommand.Execute does not check CanExecute (the bound control does); a failure goes to
        // onException, or is rethrown on the caller's context when there is none.
        async void ICommand.Execute(object parameter)
        {
            try
            {
                await ExecuteAsync(ToParameter<TExecute>(parameter)).ConfigureAwait(continueOnCapturedContext);
            }
            catch (Exception ex) when (onException != null)
            {
                onException(ex);
            }
        }

        static T ToParameter<T>(object parameter) =>
            parameter switch
            {
                T valid => valid,
                null => default,
                _ => throw new InvalidCastException($"Command parameter of type {parameter.GetType().FullName} is not a {typeof(T).FullName}."),
            };
    }
}
