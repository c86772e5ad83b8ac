using System;
using System.Threading.Tasks;
using GalroNex.Pantheon.Core;
using Xamarin.Essentials.Interfaces;
using DryIoc;

namespace GalroNex.Pantheon.Core.Common.Extensions
{
    public static class DeviceExtensions
    {
        /// <summary>
        /// Resolved once on first use and cached for the process lifetime; the scope is disposed
        /// right after resolving, so the service must not depend on that scope staying open.
        /// </summary>
        private static readonly
            Lazy<IMainThread?>
            _mainThread = new(() =>
            {
                using var scope = AppContainer.Instance.OpenScope();
                return scope.Resolve<IMainThread?>();
            });

        /// <summary>
        /// Invokes the action on main thread.
        /// </summary>
        /// <param name="action">The action.</param>
        public static void InvokeOnMainThreadAndForget(Action action)
        {
            // If no main-thread service was resolved, the action is silently dropped; any
            // exception is routed to the central exception handler instead of being lost.
            _mainThread.Value?.InvokeOnMainThreadAsync(action).FireAndForgetSafeAsync();
        }

        /// <summary>
        /// Invokes the action on main thread.
        /// </summary>
        /// <param name="asyncAction">The async action.</param>
        public static void InvokeOnMainThreadAndForget(Func<Task> asyncAction)
        {
            _mainThread.Value?.InvokeOnMainThreadAsync(asyncAction).FireAndForgetSafeAsync();
        }

        /// <summary>
        /// Invokes the action on main thread.
        /// </summary>
        /// <param name="action">The action.</param>
        public static Task InvokeOnMainThreadAsync(Action action)
        {
            // Unlike the fire-and-forget overloads there is no null check here, so a missing
            // main-thread service throws a NullReferenceException.
            return _mainThread.Value.InvokeOnMainThreadAsync(action);
        }

        /// <summary>
        /// Invokes the action on main thread.
        /// </summary>
        /// <param name="asyncAction">The async action.</param>
        public static Task InvokeOnMainThreadAsync(Func<Task> asyncAction)
        {
            return _mainThread.Value.InvokeOnMainThreadAsync(asyncAction);
        }

        public static Task<T> InvokeOnMainThreadAsync<T>(Func<Task<T>> asyncAction)
        {
            return _mainThread.Value.InvokeOnMainThreadAsync<T>(asyncAction);
        }
    }
}
