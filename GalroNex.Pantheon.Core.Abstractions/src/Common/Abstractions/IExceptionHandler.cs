/*
 * Contract for reporting failures: a caught exception with optional string properties, an error
 * message that may be shown to the user, or a failed HTTP call with its request and reason phrase.
 * Caller attributes fill in the source file, member and line automatically.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Runtime.CompilerServices;

namespace GalroNex.Pantheon.Core.Common.Abstractions
{
    public interface IExceptionHandler
    {
        void HandleException(Exception e, Dictionary<string, string>? properties = null);

        void HandleError(string message, bool notifyUser = false, [CallerFilePath] string callerFilePath = null!, [CallerMemberName] string callerName = null!);

        void HandleApiException(Exception exception, HttpRequestMessage requestMessage, string reasonPhrase, [CallerFilePath] string callerFilePath = null!, [CallerMemberName] string callerName = null!, [CallerLineNumber] int callerLineNumber = default);
    }
}
