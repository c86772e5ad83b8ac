/*
 * Logging contract with six levels from Trace to Fatal plus method start and end markers. Callers
 * normally pass only the message and let the compiler fill in the source path.
 */
using System;
using System.Runtime.CompilerServices;

namespace GalroNex.Pantheon.Diagnostics.Abstractions
{
    public interface ILoggingService
    {
        /// <summary>
        /// Leave callerFilePath out: the compiler supplies the calling file's path, and passing a
        /// value replaces it.
        /// </summary>
        void Trace(string message, [CallerFilePath] string callerFilePath = null);
        void Debug(string message, [CallerFilePath] string callerFilePath = null);
        /// <summary>
        /// ignoreDefaultFormat comes before callerFilePath, so a second positional argument here is
        /// the flag, not a path.
        /// </summary>
        void Info(string message, bool ignoreDefaultFormat = false, [CallerFilePath] string callerFilePath = null);
        void Warn(string message, [CallerFilePath] string callerFilePath = null);
        void Error(string message, [CallerFilePath] string callerFilePath = null);
        void Error(Exception e, string message, [CallerFilePath] string callerFilePath = null);
        void Error(Exception e);
        void Fatal(string message, [CallerFilePath] string callerFilePath = null);
        void Fatal(Exception e, string message, [CallerFilePath] string callerFilePath = null);
        void Fatal(Exception e);

        /// <summary>
        /// methodName is filled with the calling member's name when omitted.
        /// </summary>
        void LogMethodStart(string message = null, [CallerFilePath] string callerFilePath = null, [CallerMemberName] string methodName = null);

        void LogMethodEnd(string message = null, [CallerFilePath] string callerFilePath = null, [CallerMemberName] string methodName = null);
    }
}
