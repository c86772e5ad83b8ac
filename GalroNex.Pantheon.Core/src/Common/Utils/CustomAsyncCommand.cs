/*
 * Parameterless counterpart of CustomAsyncCommand<T>: ExecuteAsync and ICommand.Execute both run
 * the wrapped task only when CanExecute, called with null, returns true.
 */
using System;
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Abstractions.Application;
using Xamarin.CommunityToolkit.ObjectModel;

namespace GalroNex.Pantheon.Core.Common.Utils
{
    public sealed class CustomAsyncCommand : AsyncCommand, System.Windows.Input.ICommand
    {
        public CustomAsyncCommand(Func<Task> execute, Func<object, bool>? canExecute = null, Action<Exception>? onException = null, bool continueOnCapturedContext = false,
            bool allowsMultipleExecutions = false) 
            : base(execute, canExecute, onException, continueOnCapturedContext, allowsMultipleExecutions)
        {
        }

        public CustomAsyncCommand(Func<Task> execute, Func<bool> canExecute, Action<Exception>? onException = null, bool continueOnCapturedContext = false,
            bool allowsMultipleExecutions = false)
            : base(execute, canExecute, onException, continueOnCapturedContext, allowsMultipleExecutions)
        {
        }

        /// <summary>
        /// Declared new, so the check applies only when the call is made through a
        /// CustomAsyncCommand or ICommand reference. A call through an AsyncCommand reference
        /// reaches the base method directly.
        /// </summary>
        public new async Task ExecuteAsync()
        {
            if (CanExecute(null))
                await base.ExecuteAsync();
        }

        void System.Windows.Input.ICommand.Execute(object? parameter) => ExecuteAsync().FireAndForgetSafeAsync();
    }
}
