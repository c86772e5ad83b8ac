using System.Threading.Tasks;
using System.Windows.Input;

namespace GalroNex.Pantheon.Core.Common.Abstractions;

/// <summary>
/// An ICommand whose execution can be awaited, and which also offers a CanExecute check without a
/// parameter.
/// </summary>
public interface IAsyncCommand : ICommand
{
    /// <summary>
    /// Executes the command.
    /// </summary>
    Task ExecuteAsync(object parameter = null);

    /// <summary>
    /// Raises command's CanExecuteChanged event.
    /// </summary>
    void RaiseCanExecuteChanged();
    /// <summary>
    /// Parameterless counterpart of ICommand.CanExecute.
    /// </summary>
    bool CanExecute();
}

public interface IAsyncCommand<T> : ICommand
{
    /// <summary>
    /// Executes the command.
    /// </summary>
    Task ExecuteAsync(T parameter);

    /// <summary>
    /// Raises command's CanExecuteChanged event.
    /// </summary>
    void RaiseCanExecuteChanged();
    bool CanExecute(T parameter);
}
