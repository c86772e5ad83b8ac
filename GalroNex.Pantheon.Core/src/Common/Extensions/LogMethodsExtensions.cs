/*
 * Writes info log entries for navigation and command execution through ILoggingService, and tags
 * all of them with the command-name log source. Navigation entries are user-action logs and use
 * the title as a format string, with the view model name as argument {0}. Command entries are not
 * user-action logs, and they are skipped when the title is null or empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GalroNex.Pantheon.Core.Consts;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Diagnostics.Abstractions;

namespace GalroNex.Pantheon.Core.Common.Extensions
{
    public static class LogMethodsExtensions
    {
        public static void LogNavigationExecutionWithParameters(
            this ILoggingService loggingService,
            string onNavigateViewModelName,
            INavigationParameters navigationParameters,
            string title,
            bool shouldLogNavParameters = false)
        {
            // When there are parameters and shouldLogNavParameters is false, only the formatted
            // title is logged; when there are none, the else branch appends " - No parameters." to
            // it.
            if (!navigationParameters.IsNullOrEmpty())
            {
                if (!shouldLogNavParameters)
                {
                    loggingService.Info(string.Format(title, onNavigateViewModelName), isUserActionLog: true, logSource: GalroNex.Pantheon.Core.Consts.LogSource.CommandName);
                }
                else
                {
                    var dicParameters = new Dictionary<string, object>();

                    foreach (var dicParameter in navigationParameters)
                    {
                        // Only keys listed in NavigationKeys.LoggableNavigationParameters are
                        // written, so a value under any other key never reaches the log.
                        if (!NavigationKeys.LoggableNavigationParameters.Contains(dicParameter.Key))
                        {
                            continue;
                        }

                        dicParameters.Add(dicParameter.Key, dicParameter.Value);
                    }

                    // Example: the title "Navigating to {0}", the view model "HomeViewModel" and
                    // one loggable key "Id" = 5 give "Navigating to HomeViewModel - parameters:",
                    // then a new line and "Id: 5"; each further pair goes on its own line.
                    loggingService.Info(
                        $"{string.Format(title, onNavigateViewModelName)} - parameters: {Environment.NewLine}" +
                        $"{string.Join(Environment.NewLine, dicParameters.Select(a => $"{a.Key}: {a.Value}"))}",
                        isUserActionLog: true,
                        logSource: GalroNex.Pantheon.Core.Consts.LogSource.CommandName);

                    dicParameters.Clear();
                }
            }
            else
            {
                loggingService.Info($"{string.Format(title, onNavigateViewModelName)} - No parameters.", isUserActionLog: true, logSource: GalroNex.Pantheon.Core.Consts.LogSource.CommandName);
            }
        }

        public static void LogNavigationExecutionWithoutParameters(
            this ILoggingService loggingService,
            string onNavigateViewModelName,
            string title)
        {
            loggingService.Info(string.Format(title, onNavigateViewModelName), isUserActionLog: true, logSource: GalroNex.Pantheon.Core.Consts.LogSource.CommandName);
        }

        public static void LogExecuteAsyncCommandWithParameters(this ILoggingService loggingService, string title)
        {
            // An empty title means nothing is logged at all, unlike the navigation methods, which
            // log on every path.
            if (title.IsNullOrEmpty())
            {
                return;
            }

            loggingService.Info($"{title} - Started with command parameters", isUserActionLog: false, logSource: GalroNex.Pantheon.Core.Consts.LogSource.CommandName);
        }

        public static void LogExecuteAsyncCommandWithoutParameters(this ILoggingService loggingService, string title)
        {
            if (title.IsNullOrEmpty())
            {
                return;
            }

            loggingService.Info($"{title} - Started without command parameters", isUserActionLog: false, logSource: GalroNex.Pantheon.Core.Consts.LogSource.CommandName);
        }
    }
}
