/*
 * Popup view models expose a Result task that completes when the popup closes, so callers can
 * await the outcome. DismissCommand maps its argument to either a normal dismiss or a
 * cancellation. The generic subclass keeps its own TaskCompletionSource of TResult and points both
 * Result and IPopupViewModel.Result at it. It overrides Dismiss and TrySetCanceled so those paths
 * complete that typed task.
 */
using System.Threading.Tasks;
using System.Windows.Input;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Logger;
using GalroNex.Pantheon.Core.Navigation;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Core.ViewModels
{
    public class BasePopupViewModel
        : BaseViewModel, IPopupViewModel
    {
        /// <summary>
        /// Completes at most once, because the Try methods turn later dismiss or cancel calls into
        /// no-ops.
        /// </summary>
        private readonly TaskCompletionSource<object> _tcs;

        public Task Result => _tcs.Task;

        public BasePopupViewModel(IBaseService baseService) : base(baseService)
        {
            _tcs = new TaskCompletionSource<object>();

            // Only true cancels; false or null dismisses normally. The Task returned by Dismiss is
            // not awaited.
            DismissCommand = new Command<bool?>(withCancel =>
                {
                    if (withCancel.GetValueOrDefault())
                    {
                        TrySetCanceled();
                    }
                    else
                    {
                        Dismiss();
                    }
                });
        }

        public ICommand DismissCommand { get; }

        // Method can be overriden to define custom result
        protected virtual Task Dismiss()
        {
            // Default
            this.Log().Info($"Dismissing Popup -> {GetType().Name}");

            // Completes Result with null, so callers get no value.
            _tcs.TrySetResult(null);

            return Task.CompletedTask;
        }

        public virtual void TrySetCanceled()
        {
            this.Log().Info($"Canceling Popup -> {GetType().Name}");

            // Awaiting Result then throws a TaskCanceledException.
            _tcs.TrySetCanceled();
        }
    }

    public abstract class BasePopupViewModel<TResult>
        : BasePopupViewModel, IPopupViewModel<TResult>, IPopupViewModel
    {
        /// <summary>
        /// Hides the base completion source; the overrides below complete this one, not the base
        /// one.
        /// </summary>
        private readonly TaskCompletionSource<TResult> _tcs;

        public new Task<TResult> Result => _tcs.Task;

        /// <summary>
        /// The explicit implementation makes callers that hold the non-generic interface await the
        /// same typed task.
        /// </summary>
        Task IPopupViewModel.Result => Result;

        protected BasePopupViewModel(IBaseService baseService) : base(baseService)
        {
            _tcs = new TaskCompletionSource<TResult>();
        }

        protected virtual void TrySetResult(TResult result)
        {
            this.Log().Info($"Dismissing Popup with result of type {typeof(TResult).Name} -> {GetType().Name}");

            // Whichever of TrySetResult, Dismiss or TrySetCanceled runs first decides the outcome.
            _tcs.TrySetResult(result);
        }

        // Default implementation
        protected override Task Dismiss()
        {
            this.Log().Info($"Dismissing Popup -> {GetType().Name}");

            // A plain dismissal yields default(TResult), for example null for reference types or 0
            // for int.
            _tcs.TrySetResult(default(TResult));

            return Task.CompletedTask;
        }

        public override void TrySetCanceled()
        {
            this.Log().Info($"Canceling Popup -> {GetType().Name}");

            _tcs.TrySetCanceled();
        }
    }
}
