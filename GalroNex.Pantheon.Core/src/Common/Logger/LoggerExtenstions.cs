using System;
using System.Runtime.CompilerServices;
using GalroNex.Pantheon.Core.Abstractions.Application;
using GalroNex.Pantheon.Diagnostics.Abstractions;
using DryIoc;

namespace GalroNex.Pantheon.Core.Common.Logger
{
    /// <summary>
    /// Logger extension class for logging out the objects
    /// </summary>
    public static class LoggerExtenstions
    {
        #region Members

        /// <summary>
        /// The lock guarding access to the logging service
        /// </summary>
        private static readonly object _locker = new object();

        /// <summary>
        /// The lazily resolved logging service
        /// </summary>
        private static readonly Lazy<ILoggingService> _loggingService = new Lazy<ILoggingService>(() =>
        {
            // Resolved once in a short-lived scope and then cached for the app's lifetime. The
            // first call must come after AppContainer.Instance registers ILoggingService. Lazy
            // caches a failed resolution too.
            using (IResolverContext scope = ResolverContext.OpenScope(AppContainer.Instance))
                return scope.Resolve<ILoggingService>();
        });

        #endregion

        #region Methods

        /// <summary>
        /// Gets the logging service for the object
        /// </summary>
        /// <param name="enableLogger">The object that wants to log</param>
        /// <returns>Returns LoggingService which gets implemented further</returns>
        public static ILoggingService Log(this IEnableLogger enableLogger)
        {
            // Serializes callers while the first resolution runs.
            lock (_locker)
                return _loggingService.Value;
        }

        public static void LogMethodStart(this IEnableLogger enableLogger, [CallerFilePath] string callerFilePath = null, [CallerMemberName] string methodName = null)
            => enableLogger.Log().LogMethodStart(null, callerFilePath, methodName);

        public static void LogMethodEnd(this IEnableLogger enableLogger, [CallerFilePath] string callerFilePath = null, [CallerMemberName] string methodName = null)
            => enableLogger.Log().LogMethodEnd(null, callerFilePath, methodName);

        /// <summary>
        /// Takes the caller's log tags too; a start or end line without a message carries the tags.
        /// </summary>
        public static void LogMethodStart(this ILoggingService loggingService, string message = null, string tags = null, [CallerFilePath] string callerFilePath = null, [CallerMemberName] string methodName = null)
            => loggingService.LogMethodStart(message ?? tags, callerFilePath, methodName);

        public static void LogMethodEnd(this ILoggingService loggingService, string message = null, string tags = null, [CallerFilePath] string callerFilePath = null, [CallerMemberName] string methodName = null)
            => loggingService.LogMethodEnd(message ?? tags, callerFilePath, methodName);

        #endregion
    }
}
