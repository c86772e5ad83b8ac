using System;
using System.Collections.Generic;
using System.Linq;
using GalroNex.Pantheon.Core.Common.Exceptions;
using GalroNex.Pantheon.Core.Consts;
using GalroNex.Pantheon.Core.Extensions.Extensions;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Diagnostics.Abstractions;

namespace GalroNex.Pantheon.Core.Common.Logger
{
    /// <summary>
    /// Pantheon specific <see cref="ILoggingService"/> log methods
    /// </summary>
    public static class LogMethodsExtensions
    {
        #region Methods

        /// <summary>
        /// Logs an info line; secure: false marks a message that holds no personal data, which the
        /// service logs as it is.
        /// </summary>
        public static void Info(this ILoggingService loggingService, string message, bool secure)
            => loggingService.Info(message);

        /// <summary>
        /// Logs off the navigation parameters
        /// </summary>
        /// <param name="loggingService">The instance of <see cref="ILoggingService"/> to use</param>
        /// <param name="onNavigateViewModelName">A name of the View Model where navigation happens</param>
        /// <param name="navigationParameters">The navigation paraments that have been passed</param>
        /// <param name="title">Title of the navigation log item you wish to print</param>
        /// <param name="shouldLogNavParameters">Option to print out all nav parameters</param>
        public static void LogNavigationExecutionWithParameters(this ILoggingService loggingService, string onNavigateViewModelName, INavigationParameters navigationParameters, string title, bool shouldLogNavParameters = false)
        {
            // Parameter values are listed only when shouldLogNavParameters is set. Even then only
            // keys in LoggableNavigationParameters are listed, so other values never reach the
            // log.
            if (!navigationParameters.IsNullOrEmpty())
            {
                if (!shouldLogNavParameters)
                {
                    // The title is a format string whose {0} receives the view model name, e.g.
                    // "Navigated to {0}" with "HomeViewModel" gives "Navigated to HomeViewModel".
                    // A title using {1} or higher throws FormatException.
                    loggingService.Info(string.Format(title, onNavigateViewModelName), true, Constants.DEFAULT_LOGGER_PROPERTY);
                }
                else
                {
                    var properties = new Dictionary<string, object>();

                    foreach (var navigationParameter in navigationParameters)
                    {
                        // Allow-list filter; a key not in the list is left out even when logging
                        // parameters is requested.
                        if (NavigationKeys.LoggableNavigationParameters.Contains(navigationParameter.Key))
                        {
                            properties.Add(navigationParameter.Key, navigationParameter.Value);
                        }
                    }

                    // Layout is title, then PARAMETER_NAVIGATION, a newline, and one ITEM_FORMAT
                    // line per kept parameter. When no key passes the filter, only the header and
                    // a trailing newline are written.
                    loggingService.Info(string.Format(title, onNavigateViewModelName) + Constants.PARAMETER_NAVIGATION + Environment.NewLine +
                                        string.Join(Environment.NewLine, properties.Select(p => string.Format(Constants.ITEM_FORMAT, p.Key, p.Value))), true, Constants.DEFAULT_LOGGER_PROPERTY);

                    properties.Clear();
                }
            }
            else
            {
                // Parameters that are null or empty still produce an entry, marked with the
                // EMPTY_NAVIGATION suffix.
                loggingService.Info(string.Format(title, onNavigateViewModelName) + Constants.EMPTY_NAVIGATION, true, Constants.DEFAULT_LOGGER_PROPERTY);
            }
        }

        /// <summary>
        /// Logs off the navigation parameters
        /// </summary>
        /// <param name="loggingService">The instance of <see cref="ILoggingService"/> to use</param>
        /// <param name="onNavigateViewModelName">A name of the View Model where navigation happens</param>
        /// <param name="title">Title of the navigation log item you wish to print</param>
        public static void LogNavigationExecutionWithoutParameters(this ILoggingService loggingService, string onNavigateViewModelName, string title)
        {
            loggingService.Info(string.Format(title, onNavigateViewModelName), true, Constants.DEFAULT_LOGGER_PROPERTY);
        }

        /// <summary>
        /// Logs off <see cref="IAsyncCommand"/> title usign <see cref="ILoggingService"/>
        /// </summary>
        /// <param name="loggingService">The instance of <see cref="ILoggingService"/> to use</param>
        /// <param name="title">The title of <see cref="IAsyncCommand"/></param>
        public static void LogExecuteAsyncCommandWithParameters(this ILoggingService loggingService, string title)
        {
            // An empty title writes nothing at all.
            if (title.IsNullOrEmpty())
                return;

            // Unlike the navigation entries, command entries pass isContextLogging as false.
            loggingService.Info(string.Format(Constants.COMMAND_EXECUTING_WITH_TITLE, title), false, Constants.DEFAULT_LOGGER_PROPERTY);
        }

        /// <summary>
        /// Logs off <see cref="IAsyncCommand"/> title usign <see cref="ILoggingService"/>
        /// </summary>
        /// <param name="loggingService">The instance of <see cref="ILoggingService"/> to use</param>
        /// <param name="title">The title of <see cref="IAsyncCommand"/></param>
        public static void LogExecuteAsyncCommandWithoutParameters(this ILoggingService loggingService, string title)
        {
            if (title.IsNullOrEmpty())
                return;

            // Differs from the method above only in the format constant used.
            loggingService.Info(string.Format(Constants.COMMAND_EXECUTING_WITHOUT_TITLE, title), false, Constants.DEFAULT_LOGGER_PROPERTY);
        }

        #endregion
    }
}
