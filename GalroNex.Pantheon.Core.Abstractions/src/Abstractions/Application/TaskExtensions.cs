using System;
using System.Threading.Tasks;
using DryIoc;
using GalroNex.Pantheon.Core.Abstractions.Application;
using GalroNex.Pantheon.Core.Abstractions.Base;

namespace GalroNex.Pantheon.Core.Abstractions.Application
{
    public static class TaskExtensions
    {
        #region - Static fields -

        /// <summary>
        /// Resolved lazily once, at the first faulted task that has no custom handler.
        /// </summary>
        private static readonly Lazy<IExceptionHandler> _exceptionHandlerLazy = new Lazy<IExceptionHandler>(() =>
        {
            using var scope = AppContainer.Instance.OpenScope();

            return scope.Resolve<IExceptionHandler>();
        });

        #endregion

        #region - Static methods -

        /// <summary>
        /// Fires and forgets task with optional custom exception handler
        /// </summary>
        /// <param name="task">A task to handle</param>
        /// <param name="handler">A custom exception handler or null to use default exception handler</param>
        public static void FireAndForgetSafeAsync(this Task task, IExceptionHandler handler = null)
        {
            // The continuation runs on any completion; only faulted tasks carry an Exception, so
            // canceled and successful tasks are ignored.
            task.ContinueWith(t =>
            {
                // Passes the AggregateException wrapper, not the inner exception.
                if (t.Exception != null)
                {
                    (handler ?? _exceptionHandlerLazy.Value).HandleException(t.Exception);
                }
            });
        }

        #endregion
    }
}
