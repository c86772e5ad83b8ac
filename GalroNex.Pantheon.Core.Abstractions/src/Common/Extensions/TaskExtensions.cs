/*
 * Lets a task run unobserved while still reporting any failure to an exception handler.
 */
using System;
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Common.Abstractions;

using DryIoc;

namespace GalroNex.Pantheon.Core.Common.Extensions
{
    public static class TaskExtensions
    {
        /// <summary>
        /// Resolved once, on the first failure reported without an explicit handler, so
        /// AppContainer.Instance must be set by then.
        /// </summary>
        private static readonly
            Lazy<IExceptionHandler>
            _exceptionHandler = new(() =>
            {
                using var scope = AppContainer.Instance.OpenScope();
                return scope.Resolve<IExceptionHandler>();
            });

        public static void FireAndForgetSafeAsync(this Task task, IExceptionHandler? handler = null)
        {
            // The continuation runs whatever the outcome; successful and canceled tasks have no
            // Exception, so only faults reach the handler.
            task.ContinueWith(e => OnExceptionOccured(e, handler));
        }

        private static void OnExceptionOccured(Task task, IExceptionHandler? handler)
        {
            if (task.Exception is not null)
            {
                (handler ?? _exceptionHandler.Value).HandleException(task.Exception);
            }
        }
    }
}
