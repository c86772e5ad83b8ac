using System.Threading.Tasks;
using System.Windows.Input;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Logger;
using GalroNex.Pantheon.Core.Navigation;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Core.Common.ViewModels
{
    /// <summary>
    /// Base popup ViewModel, used for returning a result when closing
    /// </summary>
    public class BasePopupViewModel : BaseViewModel, IPopupViewModel
    {
        /// <summary>
        /// Completes at most once; the Try methods ignore any later dismiss or cancel, so the first
        /// outcome wins.
        /// </summary>
        private readonly TaskCompletionSource<object?> _result;
        private object? _defaultResult;
        private readonly ICommand _dismissCommand;

        /// <summary>
        /// Task Completion Source used for reaching the <see cref="Result"/> in <see cref="Task"/>
        /// </summary>
        public Task Result => _result.Task;

        /// <summary>
        /// Default <see cref="Result"/>, would get returned if user close the popup without selecting any action
        /// </summary>
        public object? DefaultResult { get => _defaultResult; set => _defaultResult = value; }

        /// <summary>
        /// Constructor for <see cref="BasePopupViewModel"/>
        /// </summary>
        /// <param name="baseService">Base service</param>
        public BasePopupViewModel(IBaseService baseService) : base(baseService)
        {
            _result = new TaskCompletionSource<object?>();

            // The command parameter selects the outcome: true cancels, while false or null
            // dismisses with DefaultResult.
            _dismissCommand = new Command<bool?>(PopupPageDismissCommandAction);
        }

        /// <summary>
        /// Command to dismiss popup
        /// </summary>
        public ICommand DismissCommand => _dismissCommand;

        /// <summary>
        /// Dismisses the Popup, returning <see cref="Result"/> with the value of <see cref="DefaultResult"/>
        /// </summary>
        /// <returns>A void task</returns>
        protected virtual Task Dismiss()
        {
            this.Log().Info($"Dismissing {GetType().Name} with {nameof(DefaultResult)}", secure: false);

            // DefaultResult is read at dismiss time, so setting it any time before closing changes
            // what callers receive.
            _result.TrySetResult(DefaultResult);

            return Task.CompletedTask;
        }

        /// <summary>
        /// Attempts to set the Popup as canceled
        /// </summary>
        public virtual void TrySetCanceled()
        {
            this.Log().Info($"Attempts to cancelling {GetType().Name}", secure: false);

            // Awaiting Result after cancellation throws TaskCanceledException, so callers must
            // expect that instead of a value.
            _result.TrySetCanceled();
        }

        private void PopupPageDismissCommandAction(bool? idPopupCancel)
        {
            if (idPopupCancel == true)
            {
                TrySetCanceled();
            }
            else
            {
                Dismiss();
            }
        }
    }
}
