/*
 * Wraps asynchronous delegates as ICommand objects for bindings, in a parameterless form and a
 * typed form. Both keep an _isExecuting flag, so CanExecute reports false while the delegate is
 * still being awaited, which stops a second run from starting. A finally block clears the flag.
 * ICommand.Execute cannot be awaited, so it passes the task from ExecuteAsync to
 * FireAndForgetSafeAsync together with the optional error handler.
 */
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Extensions;
using GalroNex.Pantheon.Core.Common.Logger;
using System;
using System.Threading.Tasks;
using System.Windows.Input;

namespace GalroNex.Pantheon.Core.Common.Utils;

public class AsyncCommand : IAsyncCommand, IEnableLogger
{
    public event EventHandler CanExecuteChanged;

    private bool _isExecuting;
    private readonly Func<Task> _execute;
    private readonly Func<bool> _canExecute;
    private readonly IExceptionHandler _errorHandler;

    public AsyncCommand(Func<Task> execute, Func<bool> canExecute = null, IExceptionHandler errorHandler = null)
    {
        _execute = execute;
        _canExecute = canExecute;
        _errorHandler = errorHandler;
    }

    public bool CanExecute()
    {
        // Both the running flag and the optional predicate must allow execution. A missing
        // predicate counts as true.
        return !_isExecuting && (_canExecute?.Invoke() ?? true);
    }

    public async Task ExecuteAsync(object parameter = null)
    {
        if (CanExecute())
        {
            try
            {
                this.Log().LogExecuteAsyncCommandWithoutParameters(_execute.Method.Name);

                // The flag is set before the await so that any CanExecute check made while the
                // delegate runs returns false.
                _isExecuting = true;
                await _execute();
            }
            finally
            {
                _isExecuting = false;
            }
        }

        // The event is raised whether or not the delegate ran. If the delegate throws, the
        // exception leaves the method after the finally block and this line is skipped.
        RaiseCanExecuteChanged();
    }

    public void RaiseCanExecuteChanged()
    {
        CanExecuteChanged?.Invoke(this, EventArgs.Empty);
    }

    bool ICommand.CanExecute(object parameter)
    {
        return CanExecute();
    }

    void ICommand.Execute(object parameter)
    {
        ExecuteAsync(parameter).FireAndForgetSafeAsync(_errorHandler);
    }
}

public class AsyncCommand<T> : IAsyncCommand<T>, IEnableLogger
{
    public event EventHandler CanExecuteChanged;

    private bool _isExecuting;
    private readonly Func<T, Task> _execute;
    private readonly Func<T, bool> _canExecute;
    private readonly IExceptionHandler _errorHandler;

    public AsyncCommand(Func<T, Task> execute, Func<T, bool> canExecute = null, IExceptionHandler errorHandler = null)
    {
        _execute = execute;
        _canExecute = canExecute;
        _errorHandler = errorHandler;
    }

    public bool CanExecute(T parameter)
    {
        return !_isExecuting && (_canExecute?.Invoke(parameter) ?? true);
    }

    public async Task ExecuteAsync(T parameter)
    {
        if (CanExecute(parameter))
        {
            try
            {
                this.Log().LogExecuteAsyncCommandWithParameters(_execute.Method.Name);

                _isExecuting = true;
                await _execute(parameter);
            }
            finally
            {
                _isExecuting = false;
            }
        }

        RaiseCanExecuteChanged();
    }

    public void RaiseCanExecuteChanged()
    {
        CanExecuteChanged?.Invoke(this, EventArgs.Empty);
    }

    bool ICommand.CanExecute(object parameter)
    {
        // The untyped parameter from the binding is cast to T before the typed predicate receives
        // it.
        return CanExecute((T)parameter);
    }

    void ICommand.Execute(object parameter)
    {
        ExecuteAsync((T)parameter).FireAndForgetSafeAsync(_errorHandler);
    }
}
