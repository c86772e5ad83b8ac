/*
 * Defines the central error-reporting contract: general exceptions with optional string
 * properties, plain error messages that may be shown to the user, and failed HTTP calls with their
 * request and reason phrase.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Runtime.CompilerServices;

namespace GalroNex.Pantheon.Core.Abstractions.Base
{
    public interface IExceptionHandler
    {
        void HandleException(Exception e, Dictionary<string, string> properties = null);
        /// <summary>
        /// The caller attributes make the compiler fill in the file path and member name when they
        /// are omitted, so callers normally leave them out.
        /// </summary>
        void HandleError(string message, bool notifyUser = false, [CallerFilePath] string callerFilePath = null, [CallerMemberName] string callerName = default);
        void HandleApiException(Exception exception, HttpRequestMessage requestMessage, string reasonPhrase, [CallerFilePath] string callerFilePath = null, [CallerMemberName] string callerName = null, [CallerLineNumber] int callerLineNumber = 0);
        void ResetLastHttpRequestExceptionReportTime();
    }
}
