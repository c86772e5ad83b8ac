/*
 * Forwards log calls to an NLog logger and tags each message with the calling source file's name,
 * captured by CallerFilePath. Most level methods build that tag through AssembleMessage.
 * LogMethodStart and LogMethodEnd also add the calling member's name and an arrow, and both write
 * at Debug level.
 */
using GalroNex.Pantheon.Diagnostics.Abstractions;
using NLog;
using System;
using System.Runtime.CompilerServices;
using System.IO;
using System.Text;

namespace GalroNex.Pantheon.Core.Common.Services
{
    public sealed class LoggingService : ILoggingService
    {
        private readonly NLog.ILogger _logger;

        public LoggingService(NLog.ILogger logger)
        {
            _logger = logger;
        }


        #region ILoggingService implementation


        public void Debug(string message, [CallerFilePath] string callerFilePath = null)
        {
            _logger.Debug(AssembleMessage(message, callerFilePath));
        }

        public void Error(string message, [CallerFilePath] string callerFilePath = null)
        {
            _logger.Error(AssembleMessage(message, callerFilePath));
        }

        /// <summary>
        /// Exception-only overloads pass the exception straight through, with no file-name prefix.
        /// </summary>
        public void Error(Exception e)
        {
            _logger.Error(e);
        }

        public void Error(Exception e, string message, [CallerFilePath] string callerFilePath = null)
        {
            _logger.Error(e, AssembleMessage(message, callerFilePath));
        }

        public void Fatal(string message, [CallerFilePath] string callerFilePath = null)
        {
            _logger.Fatal(AssembleMessage(message, callerFilePath));
        }

        public void Fatal(Exception e)
        {
            _logger.Fatal(e);
        }

        public void Fatal(Exception e, string message, [CallerFilePath] string callerFilePath = null)
        {
            _logger.Fatal(e, AssembleMessage(message, callerFilePath));
        }

        public void Info(string message, bool ignoreDefaultFormat = false, [CallerFilePath] string callerFilePath = null)
        {
            // With ignoreDefaultFormat set to true, the text is logged exactly as given, with no
            // file-name prefix.
            string messageToLog = ignoreDefaultFormat ? message : AssembleMessage(message, callerFilePath);
            _logger.Info(messageToLog);
        }

        public void Trace(string message, [CallerFilePath] string callerFilePath = null)
        {
            _logger.Trace(AssembleMessage(message, callerFilePath));
        }

        public void Warn(string message, [CallerFilePath] string callerFilePath = null)
        {
            _logger.Warn(AssembleMessage(message, callerFilePath));
        }

        /// <summary>
        /// For example, a call from Save in /src/Foo.cs with message "ok" logs "Foo.cs-&gt;Save:
        /// ok". Without a message it logs "Foo.cs-&gt;Save".
        /// </summary>
        public void LogMethodStart(string  message = null, [CallerFilePath] string  callerFilePath = null, [CallerMemberName] string  methodName = null)
        {
            var builder = new StringBuilder();
            builder.Append(Path.GetFileName(callerFilePath));
            builder.Append("->");
            builder.Append(methodName);
            if (message != null)
            {
                builder.Append(": ");
                builder.Append(message);
            }
            _logger.Debug(builder.ToString());
        }

        /// <summary>
        /// This mirrors LogMethodStart with the arrow reversed, so the same call logs
        /// "Foo.cs&lt;-Save: ok", letting start and end lines be paired.
        /// </summary>
        public void LogMethodEnd(string  message = null, [CallerFilePath] string  callerFilePath = null, [CallerMemberName] string  methodName = null)
        {
            var builder = new StringBuilder();
            builder.Append(Path.GetFileName(callerFilePath));
            builder.Append("<-");
            builder.Append(methodName);
            if (message != null)
            {
                builder.Append(": ");
                builder.Append(message);
            }
            _logger.Debug(builder.ToString());
        }


        #endregion


        /// <summary>
        /// Path.GetFileName drops the directory, so "/src/App/Foo.cs" with "saved" gives
        /// "Foo.cs-&gt;saved". A null message gives just "Foo.cs". A null path yields a null name,
        /// which StringBuilder appends as nothing, giving "-&gt;saved".
        /// </summary>
        private string AssembleMessage(string message, string callerFilePath)
        {
            var builder = new StringBuilder();
            builder.Append(Path.GetFileName(callerFilePath));
            if (message != null)
            {
                builder.Append("->");
                builder.Append(message);
            }
            return builder.ToString();
        }
    }
}
