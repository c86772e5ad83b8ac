/*
 * Runs work on the UI thread through the container's IMainThread service, either awaited or
 * fire-and-forget. The service is resolved lazily on first use, so AppContainer.Instance must be
 * set before any method here runs. With the default Lazy mode, a failure in that first resolve is
 * cached and rethrown on every later call. The fire-and-forget overloads pass any fault to
 * FireAndForgetSafeAsync, which reports it through the default exception handler.
 */
using System;
using System.Threading.Tasks;
using DryIoc;
using GalroNex.Pantheon.Core.Abstractions.Application;
using Xamarin.Essentials.Interfaces;

namespace GalroNex.Pantheon.Core.Abstractions.Application
{
    public static class DeviceExtensions
    {
        #region - Static fields -

        private static readonly Lazy<IMainThread> _mainThreadLazy = new Lazy<IMainThread>(() =>
        {
            // The scope is disposed as soon as the factory returns, while the resolved IMainThread
            // stays cached for the life of the process.
            using var scope = AppContainer.Instance.OpenScope();

            return scope.Resolve<IMainThread>();
        });

        #endregion

        #region - Static Methods -

        /// <summary>
        /// Returns at once; an exception thrown by action reaches only the exception handler, never
        /// the caller.
        /// </summary>
        public static void InvokeOnMainThreadAndForget(Action action) =>
            _mainThreadLazy.Value.InvokeOnMainThreadAsync(action).FireAndForgetSafeAsync();

        public static void InvokeOnMainThreadAndForget(Func<Task> asyncAction) =>
            _mainThreadLazy.Value.InvokeOnMainThreadAsync(asyncAction).FireAndForgetSafeAsync();

        public static Task InvokeOnMainThreadAsync(Action action) => _mainThreadLazy.Value.InvokeOnMainThreadAsync(action);

        public static Task InvokeOnMainThreadAsync(Func<Task> asyncAction) => _mainThreadLazy.Value.InvokeOnMainThreadAsync(asyncAction);

        public static Task<T> InvokeOnMainThreadAsync<T>(Func<Task<T>> asyncAction) => _mainThreadLazy.Value.InvokeOnMainThreadAsync(asyncAction);
        #endregion
    }
}
