using System;
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Abstractions.Helpers;
using GalroNex.Pantheon.Core.Common.Logger;

namespace GalroNex.Pantheon.Core.Common.Helpers
{
    /// <summary>
    /// Wraps up a timer to repeatable operate on a throttled operation. The Debounce methods capture a delay on every throttled operation and reset
    /// the timer. So, no matter how many times the method is fired the operation only fires once after the interval elapses.
    /// </summary>
    public class DebounceDispatcher : IDebounceDispatcher, IEnableLogger, IDisposable
    {
        #region Members

        /// <summary>
        /// Separate sources, so a sync debounce never cancels a pending async one and vice versa.
        /// </summary>
        private CancellationTokenSource? _debounceTokenSource;
        private CancellationTokenSource? _debounceAsyncTokenSource;

        #endregion

        #region Methods

        /// <inheritdoc/>
        public async Task DebounceAsync(Func<Task> methodToExecute, int milliseconds = 1000)
        {
            // Cancelling the previous source cancels its pending delay, so only the last call in a
            // burst runs. Example: calls at 0, 400 and 800 ms with 1000 ms give one run at about
            // 1800 ms.
            _debounceAsyncTokenSource?.Cancel();
            _debounceAsyncTokenSource?.Dispose();
            _debounceAsyncTokenSource = new CancellationTokenSource();

            try
            {
                // The same token also cancels the continuation. It runs on the caller's
                // synchronization context, so the caller's thread must have one.
                await Task.Delay(TimeSpan.FromMilliseconds(milliseconds), _debounceAsyncTokenSource.Token)
                    .ContinueWith(async (c) =>
                    {
                        await methodToExecute.Invoke();
                        _debounceAsyncTokenSource = null;
                    }, _debounceAsyncTokenSource.Token, TaskContinuationOptions.None, TaskScheduler.FromCurrentSynchronizationContext()).Unwrap();
            }
            catch (OperationCanceledException)
            {
                // We are disposing of this task, ignore Cancellation Exceptions
            }
        }

        /// <inheritdoc/>
        public async Task Debounce(Action methodToExecute, int milliseconds = 1000)
        {
            _debounceTokenSource?.Cancel();
            _debounceTokenSource?.Dispose();
            _debounceTokenSource = new CancellationTokenSource();

            // Any exception here is swallowed, including cancellation and one thrown by the
            // debounced action.
            try
            {
                await Task.Delay(TimeSpan.FromMilliseconds(milliseconds), _debounceTokenSource.Token)
                    .ContinueWith((t) =>
                    {
                        methodToExecute();
                        _debounceTokenSource = null;
                    }, _debounceTokenSource.Token, TaskContinuationOptions.None, TaskScheduler.FromCurrentSynchronizationContext());
            }
            catch
            {
                // We are disposing of this task, ignore Cancellation Exceptions
            }
        }

        /// <inheritdoc/>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Releases the pending debounced operations.
        /// </summary>
        /// <param name="disposing">True when called from <see cref="Dispose()"/>.</param>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                DisposeDebounce();
            }
        }

        /// <summary>
        /// Cancels the pending debounced operations.
        /// </summary>
        public void DisposeDebounce()
        {
            // Cancels pending operations without running them.
            _debounceTokenSource?.Cancel();
            _debounceTokenSource = null;
            _debounceAsyncTokenSource?.Cancel();
            _debounceAsyncTokenSource = null;
        }

        #endregion
    }
}
