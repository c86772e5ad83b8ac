/*
 * Popup contracts: a view carries its typed view model, and a popup view model exposes a result
 * task and a dismiss command.
 */
using System.Windows.Input;
using System.Threading.Tasks;

namespace GalroNex.Pantheon.Core.Navigation
{
    public interface IPopupView<TViewModel>
    {
        TViewModel ViewModel { get; set; }
    }

    public interface IPopupViewModel
    {
        Task Result { get; }
        ICommand DismissCommand { get; }
    }
    
    public interface IPopupViewModel<TResult> : IPopupViewModel
    {
        /// <summary>
        /// Hides the untyped Result; Task&lt;TResult&gt; is a Task, so one task object can serve
        /// both properties.
        /// </summary>
        new Task<TResult> Result { get; }
    }
}
