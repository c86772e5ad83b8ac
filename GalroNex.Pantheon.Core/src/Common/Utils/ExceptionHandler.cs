/*
 * Sends errors to the telemetry service, can show a generic translated error toast, and for API
 * failures builds a property dictionary that describes the request. HandleApiException drops an
 * HttpRequestException that arrives within five minutes of the last one reported. That timestamp
 * is static, so every instance shares it, and ResetLastHttpRequestExceptionReportTime clears it.
 * Other exceptions, and calls with no exception, are always sent.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Runtime.CompilerServices;
using System.Text;
using GalroNex.Pantheon.Core.Abstractions.Application;
using GalroNex.Pantheon.Core.Abstractions.Base;
using GalroNex.Pantheon.Core.Common.Extensions;
using GalroNex.Pantheon.Diagnostics.Abstractions;
using Refit;

namespace GalroNex.Pantheon.Core.Common.Utils
{
    public class ExceptionHandler : IExceptionHandler
    {
        /// <summary>
        /// Guards every read and write of _lastReportTicks, so the check and the update in
        /// ShouldReportHttpExceptionAndUpdate happen as one step.
        /// </summary>
        private static readonly object Locker = new object();

        private static long _lastReportTicks;

        private readonly ITranslator _translator;
        private readonly IToastService _toastService;
        private readonly ITelemetryService _telemetryService;
        
        public ExceptionHandler(ITranslator translator, IToastService toastService, ITelemetryService telemetryService)
        {
            _translator = translator;
            _toastService = toastService;
            _telemetryService = telemetryService;
        }

        public virtual void HandleException(Exception e, Dictionary<string, string>? properties = null) =>
            _telemetryService.TrackError(e, properties ?? new Dictionary<string, string>());

        public virtual void HandleError(string message, bool notifyUser = false, [CallerFilePath] string? callerFilePath = null, [CallerMemberName] string? callerName = null)
        {
            // The text is wrapped in a new exception, for example "Timeout in LoadAsync at
            // /src/Foo.cs". It is tracked whether or not the user is told.
            _telemetryService.TrackError(new Exception(message + " in " + callerName + " at " + callerFilePath));

            if (!notifyUser)
                return;

            // The translated generic message is passed to InvokeOnMainThreadAndForget, whose
            // result is not awaited here.
            DeviceExtensions.InvokeOnMainThreadAndForget(() => _toastService.Error(null, _translator["AppMessages.Errors.GenericErrorMessage"]));
        }

        public void HandleApiException(Exception? exception, HttpRequestMessage? requestMessage, string? reasonPhrase, [CallerFilePath] string? callerFilePath = null,
            [CallerMemberName] string? callerName = null, [CallerLineNumber] int callerLineNumber = 0)
        {
            if (exception is HttpRequestException && !ShouldReportHttpExceptionAndUpdate())
                return;
            
            IEnumerable<string>? correlationValue = null;
            requestMessage?.Headers.TryGetValues("X-Correlation-ID", out correlationValue);

            // Holds only the scheme, host and path; the query is handled separately below.
            var requestUri = requestMessage?.RequestUri == null ? string.Empty : requestMessage.RequestUri.Scheme + "://" + requestMessage.RequestUri.Host + requestMessage.RequestUri.AbsolutePath;

            var requestMessageProps = new Dictionary<string, string>
            {
                { "CorrelationId", correlationValue != null ? string.Join(",", correlationValue) : string.Empty },
                { "ReasonPhrase", reasonPhrase! },
                { "FileName", callerFilePath },
                { "LineNumber", $"{callerLineNumber:0}" },
                { "CallerName", callerName }
            };

            // Ignore interface/method props set by Refit
            var requestMessageTypedProps = requestMessage?.Properties?.Where(p => p.Key != HttpRequestMessageOptions.InterfaceType && p.Key != HttpRequestMessageOptions.RestMethodInfo).ToList();

            // Each remaining property value is replaced in the URI by its key in braces, so
            // /users/42 with property id=42 becomes /users/{id}. Dictionary.Add throws if a key
            // repeats one already present.
            if (requestMessageTypedProps != null)
            {
                foreach (var prop in requestMessageTypedProps)
                {
                    requestMessageProps.Add(prop.Key, prop.Value?.ToString() ?? string.Empty);

                    if (prop.Value != null)
                    {
                        requestUri = requestUri.Replace(prop.Value.ToString()!, "{" + prop.Key + "}");
                    }
                }
            }

            var queryParams = System.Web.HttpUtility.ParseQueryString(requestMessage?.RequestUri?.Query ?? string.Empty).ToDictionary();

            // Query values go into the properties, and only their keys are appended to the URI.
            // For example, ?page=2&size=10 adds " ~/?page,size," to it, trailing comma included.
            if (queryParams.Any())
            {
                var queryKeyBuilder = new StringBuilder();
                foreach (var parameter in queryParams)
                {
                    requestMessageProps.Add(parameter.Key, parameter.Value);
                    queryKeyBuilder.Append(parameter.Key + ",");
                }

                requestUri += $" ~/?{queryKeyBuilder}";
            }

            requestMessageProps.Add("RequestUri", requestUri);
            
            // With no exception, the tracked exception carries reasonPhrase. When that is also
            // null, it carries callerName followed by " Threw an Api exception".
            _telemetryService.TrackError(exception ?? new Exception(reasonPhrase ?? callerName + " Threw an Api exception"), requestMessageProps);
        }

        public void ResetLastHttpRequestExceptionReportTime()
        {
            lock (Locker)
            {
                SetLastHttpRequestExceptionReportTime(0);
            }
        }

        /// <summary>
        /// Example: after a report at minute 0, an HttpRequestException at minute 3 is dropped. One
        /// at minute 6 is reported and becomes the new reference time. After a reset to 0, the next
        /// one always passes.
        /// </summary>
        private bool ShouldReportHttpExceptionAndUpdate()
        {
            lock (Locker)
            {
                if (DateTime.UtcNow.Ticks - _lastReportTicks < TimeSpan.FromMinutes(5).Ticks)
                {
                    return false;
                }

                SetLastHttpRequestExceptionReportTime(DateTime.UtcNow.Ticks);
            }

            return true;
        }

        /// <summary>
        /// Has no lock of its own; both of its callers already hold Locker.
        /// </summary>
        private static void SetLastHttpRequestExceptionReportTime(long timeTicks) => _lastReportTicks = timeTicks;
    }
}
