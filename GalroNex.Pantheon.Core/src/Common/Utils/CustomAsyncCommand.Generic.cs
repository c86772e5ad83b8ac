/*
 * Wraps the toolkit's AsyncCommand<T> so that a direct ExecuteAsync call and an ICommand.Execute
 * call from a binding both first test CanExecute with the run parameter, and skip the run when it
 * returns false.
 */
using System;
using System.Windows.Input;
using System.Threading.Tasks;
using Xamarin.CommunityToolkit.ObjectModel;
using GalroNex.Pantheon.Core.Abstractions.Application;

namespace GalroNex.Pantheon.Core.Common.Utils
{
    /// <summary>
    /// Generic variant: CanExecute is checked with the same parameter the command runs with.
    /// </summary>
    public class CustomAsyncCommand<T> : AsyncCommand<T>, ICommand
    {
        public CustomAsyncCommand(Func<T, Task> execute, Func<object, bool>? canExecute = null, Action<Exception>? onException = null, bool continueOnCapturedContext = false,
            bool allowsMultipleExecutions = false) 
            : base(execute, canExecute, onException, continueOnCapturedContext, allowsMultipleExecutions)
        {
        }

        public CustomAsyncCommand(Func<T, Task> execute, Func<bool> canExecute, Action<Exception>? onException = null, bool continueOnCapturedContext = false,
            bool allowsMultipleExecutions = false)
            : base(execute, canExecute, onException, continueOnCapturedContext, allowsMultipleExecutions)
        {
        }

        public async Task ExecuteAsync(T parameter)
        {
            if (CanExecute(parameter))
                await base.ExecuteAsync(parameter);
        }

        /// <summary>
        /// Because the class lists ICommand again, this explicit implementation replaces the base
        /// one for calls made through the interface. The object parameter is cast to T, so callers
        /// must pass a T, and the task is handed to FireAndForgetSafeAsync rather than awaited.
        /// </summary>
        void ICommand.Execute(object parameter) => ExecuteAsync((T)parameter).FireAndForgetSafeAsync();
    }
}
