// Stand-in for Xamarin.CommunityToolkit's BaseCommand (not served by any registry here): only the members this app calls.
using System;

namespace Xamarin.CommunityToolkit.ObjectModel.Internals
{
    public abstract class BaseCommand<TCanExecute>
    {
        readonly Func<TCanExecute, bool> canExecute;
        int executionCount;

        protected BaseCommand(Func<TCanExecute, bool> canExecute, bool allowsMultipleExecutions)
        {
            this.canExecute = canExecute ?? (_ => true);
            AllowsMultipleExecutions = allowsMultipleExecutions;
        }

        public event EventHandler CanExecuteChanged;

        public bool AllowsMultipleExecutions { get; }

        public bool IsExecuting => ExecutionCount > 0;

        // Going from idle to running (or back) changes CanExecute when only one execution is allowed.
        protected int ExecutionCount
        {
            get => executionCount;
            set
            {
                var wasExecuting = executionCount > 0;
                executionCount = value;
                if (!AllowsMultipleExecutions && wasExecuting != executionCount > 0)
                    RaiseCanExecuteChanged();
            }
        }

        public bool CanExecute(TCanExecute parameter) =>
            (AllowsMultipleExecutions || !IsExecuting) && canExecute(parameter);

        public void RaiseCanExecuteChanged() => CanExecuteChanged?.Invoke(this, EventArgs.Empty);
    }
}
