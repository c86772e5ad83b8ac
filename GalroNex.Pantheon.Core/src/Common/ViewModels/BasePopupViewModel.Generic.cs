/*
 * Gives the popup a typed result task. TrySetResult completes it with a given value, Dismiss
 * completes it with DefaultResult, and TrySetCanceled cancels it. The base DismissCommand calls
 * these overrides, so it also completes this typed task, and the non-generic Result exposes the
 * same task. Only the first completion takes effect.
 */
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Logger;
using GalroNex.Pantheon.Core.Navigation;

namespace GalroNex.Pantheon.Core.Common.ViewModels
{
    /// <inheritdoc cref="IPopupViewModel{TResult}" />
    public abstract class BasePopupViewModel<TResult> : BasePopupViewModel, IPopupViewModel<TResult>
    {
        private readonly TaskCompletionSource<TResult> _result;
        /// <summary>
        /// The default! initializer makes this default(TResult), such as null or 0, until a caller
        /// sets it.
        /// </summary>
        private TResult _defaultResult = default!;

        /// <inheritdoc />
        protected BasePopupViewModel(IBaseService baseService) : base(baseService)
        {
            _result = new TaskCompletionSource<TResult>();
        }

        /// <inheritdoc />
        public new Task<TResult> Result => _result.Task;

        /// <inheritdoc />
        public new TResult DefaultResult { get => _defaultResult; set => _defaultResult = value; }

        /// <inheritdoc />
        Task IPopupViewModel.Result => Result;

        /// <summary>
        /// Sets the result of the popup.
        /// </summary>
        /// <param name="result">The result.</param>
        protected virtual void TrySetResult(TResult result)
        {
            this.Log().Info($"Setting result of {typeof(TResult).Name} for {GetType().Name}");

            // TrySetResult does nothing once the task has completed or been canceled, so a later
            // result is dropped.
            _result.TrySetResult(result);
        }

        /// <summary>
        /// Dismisses the Popup, returning <see cref="Result" /> with the value of <see cref="DefaultResult" />
        /// </summary>
        /// <returns>A void task</returns>
        protected override Task Dismiss()
        {
            this.Log().Info($"Dismissing {GetType().Name} with {nameof(DefaultResult)}");

            _result.TrySetResult(DefaultResult);

            return Task.CompletedTask;
        }

        /// <inheritdoc />
        public override void TrySetCanceled()
        {
            this.Log().Info($"Attempts to cancelling {GetType().Name}");

            _result.TrySetCanceled();
        }
    }
}
