using GalroNex.Pantheon.Core.Abstractions.Base;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Exceptions;
using Newtonsoft.Json;
using Refit;
using System;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using static GalroNex.Pantheon.Core.Common.Constants.ConstantStrings;

namespace GalroNex.Pantheon.Core.Common.Managers
{
    /// <summary>
    /// Base for managers that call the API: runs requests under the configured policies and returns
    /// failures as status results instead of throwing.
    /// </summary>
    public abstract class DataManagerBase
    {
        protected IExecutionPolicy ExecutionPolicy { get; }
        protected IExceptionHandler ExceptionHandler { get; }

        protected DataManagerBase(IExecutionPolicy executionPolicy, IExceptionHandler exceptionHandler)
        {
            ExecutionPolicy = executionPolicy;
            ExceptionHandler = exceptionHandler;
        }

        /// <summary>
        /// Never throws for request failures; the caller reads the status. Statuses contained in
        /// ignoredStatus (cancellation by default) are still returned but not passed to the
        /// exception handler.
        /// </summary>
        protected async Task<ResponseData> ExecuteAsync(Func<Task<HttpResponseMessage>> action, ResponseStatus ignoredStatus = ResponseStatus.OperationCanceledException)
        {
            HttpResponseMessage response = null;
            int retryAfter = 0;
            ResponseData responseData = null;

            try
            {
                // Retries happen inside the policies, so the response seen here is the final
                // attempt.
                response = await ExecutionPolicy.GetPolicies().ExecuteAsync(action).ConfigureAwait(false);

                if (response.IsSuccessStatusCode)
                {
                    responseData = new ResponseData((int)response.StatusCode, response.ReasonPhrase);
                }
                else
                {
                    // Read before throwing so the server's retry delay reaches the result built in
                    // the catch.
                    retryAfter = GetRetryAfterHeader(response);
                    // Non-success responses are thrown so they share the catch path with transport
                    // errors.
                    throw new PantheonApiException(GetExceptionMessage(response));
                }
            }
            catch (Exception exception)
            {
                // Message includes the stack trace after a separator.
                responseData =
                    new ResponseData(GetStatusCode(exception, response), GetMessage(exception), retryAfter);

                // HasFlag treats ignoredStatus as a flag set, so several statuses can be combined
                // to suppress handling.
                if (!ignoredStatus.HasFlag(responseData.Status))
                {
                    ExceptionHandler?.HandleApiException(
                        exception,
                        response?.RequestMessage,
                        response?.ReasonPhrase,
                        nameof(DataManagerBase),
                        nameof(ExecuteAsync));
                }
            }

            return responseData;
        }

        protected ResponseData<TResult> MapResponse<TDtoResult, TResult>(
            ResponseData<TDtoResult> responseData,
            TResult mappedData)
        {
            return new ResponseData<TResult>
            {
                Data = mappedData,
                Message = responseData.Message,
                StatusCode = responseData.StatusCode,
                RetryAfter = responseData.RetryAfter
            };
        }

        private int GetRetryAfterHeader(HttpResponseMessage httpResponseMessage)
        {
            if (httpResponseMessage?.Headers is not null && httpResponseMessage.Headers.Contains(USER_RESPONSE_RETRY_AFTER_SECONDS))
            {
                // A missing or non-numeric value parses to 0, meaning no delay.
                int.TryParse(httpResponseMessage.Headers.GetValues(USER_RESPONSE_RETRY_AFTER_SECONDS).FirstOrDefault(), out int retryAfter);

                return retryAfter;
            }

            return 0;
        }

        private string GetExceptionMessage(HttpResponseMessage response)
        {
            return GetExceptionMessage(response.RequestMessage, (int)response.StatusCode, response.ReasonPhrase);
        }

        private string GetExceptionMessage<T>(ApiResponse<T> response)
        {
            return GetExceptionMessage(response.RequestMessage, (int)response.StatusCode, response.ReasonPhrase);
        }

        private string GetExceptionMessage(HttpRequestMessage httpRequestMessage, int statusCode, string reasonPhrase)
        {
            var url = httpRequestMessage.RequestUri.AbsolutePath;

            // Refit stores its own metadata in request properties; those are skipped so only call
            // arguments remain.
            var queryParameters = httpRequestMessage.Properties?
                .Where(kvp => kvp.Key != HttpRequestMessageOptions.InterfaceType && kvp.Key != HttpRequestMessageOptions.RestMethodInfo)
                .ToList();

            if (queryParameters is not null)
            {
                foreach (var property in queryParameters)
                {
                    if (property.Value is not null)
                    {
                        // Replaces argument values in the path with {name}-style placeholders so
                        // messages group by endpoint, e.g. /users/42 becomes the path with the key
                        // in brackets.
                        url = url.Replace(property.Value.ToString(), CROCHET_LEFT + property.Key + CROCHET_RIGHT);
                    }
                }
            }

            return string.Format(EXCEPTION_MESSAGE_FORMAT_STRING, httpRequestMessage.Method, url, statusCode, reasonPhrase);
        }

        private string GetMessage(Exception exception)
        {
            return exception.Message + HORIZONTAL_BAR + exception.StackTrace;
        }

        private int GetStatusCode(Exception exception, HttpResponseMessage httpResponseMessage)
        {
            // Cancellation maps to status 0; a failure with no response maps to -1.
            if (exception is OperationCanceledException)
            {
                return 0;
            }

            return httpResponseMessage is null
                ? -1
                : (int)httpResponseMessage.StatusCode;
        }
    }
}
