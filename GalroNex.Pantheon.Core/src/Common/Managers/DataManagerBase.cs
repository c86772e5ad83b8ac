/*
 * Wraps HTTP calls made through resilience policies and turns their outcome into ResponseData
 * values instead of letting exceptions escape. Each HttpResponseMessage overload funnels into
 * ExecuteCoreAsync. It runs the action under ExecutionPolicy and, when asked, reads the body into
 * TDto. On any failure it records a status code, a message with stack trace and a retry-after
 * delay, and reports the exception to ExceptionHandler unless its status is in the ignored set.
 * The two-type overloads then pass the result through Map, which converts the data and copies the
 * other fields. The Refit overload instead returns the ApiResponse itself, or null on failure.
 */
using GalroNex.Pantheon.Core.Abstractions.Base;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Enums;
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
    /// Derived managers pass their request delegates to these helpers, and one policy and one
    /// handler serve every call of an instance. ExceptionHandler may be null, in which case
    /// failures are only recorded in the returned ResponseData.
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
        /// Reads no body data. Its default ignored status is OperationCanceledException, unlike the
        /// Canceled default of the other overloads, so which failures skip the handler depends on
        /// the overload a caller picks.
        /// </summary>
        protected async Task<ResponseData> ExecuteAsync(Func<Task<HttpResponseMessage>> action, ResponseStatus ignoredStatus = ResponseStatus.OperationCanceledException)
            => await ExecuteCoreAsync<object>(action, ignoredStatus, Execution.None, false).ConfigureAwait(false);

        /// <summary>
        /// Like the other Execution overloads, this one fixes the ignored status at Canceled and in
        /// return lets the caller pass flags such as AuthIgnoreTokenRefresh.
        /// </summary>
        protected async Task<ResponseData> ExecuteAsync(Func<Task<HttpResponseMessage>> action, Execution execution)
            => await ExecuteCoreAsync<object>(action, ResponseStatus.Canceled, execution, false).ConfigureAwait(false);

        /// <summary>
        /// Reads the body of a successful response as TDto (JSON, or the raw bytes or text).
        /// </summary>
        protected Task<ResponseData<TDto>> ExecuteAsync<TDto>(Func<Task<HttpResponseMessage>> action, ResponseStatus ignoredStatus = ResponseStatus.Canceled)
            => ExecuteCoreAsync<TDto>(action, ignoredStatus, Execution.None, true);

        protected Task<ResponseData<TDto>> ExecuteAsync<TDto>(Func<Task<HttpResponseMessage>> action, Execution execution)
            => ExecuteCoreAsync<TDto>(action, ResponseStatus.Canceled, execution, true);

        /// <summary>
        /// A GET's form of ExecuteAsync: reads the body of a successful response as TDto.
        /// </summary>
        protected Task<ResponseData<TDto>> ExecuteGetAsync<TDto>(Func<Task<HttpResponseMessage>> action, ResponseStatus ignoredStatus = ResponseStatus.Canceled)
            => ExecuteAsync<TDto>(action, ignoredStatus);

        /// <summary>
        /// Reads the body as TDto and maps it; a null mapper passes a TDto that is already a
        /// TResult through unchanged. Failures keep their status and message with no data.
        /// </summary>
        protected async Task<ResponseData<TResult>> ExecuteAsync<TDto, TResult>(Func<Task<HttpResponseMessage>> action, Func<TDto, TResult> mapper = null, ResponseStatus ignoredStatus = ResponseStatus.Canceled)
            => Map(await ExecuteCoreAsync<TDto>(action, ignoredStatus, Execution.None, true).ConfigureAwait(false), mapper);

        protected async Task<ResponseData<TResult>> ExecuteAsync<TDto, TResult>(Func<Task<HttpResponseMessage>> action, Func<TDto, TResult> mapper, Execution execution)
            => Map(await ExecuteCoreAsync<TDto>(action, ResponseStatus.Canceled, execution, true).ConfigureAwait(false), mapper);

        /// <summary>
        /// For Refit calls that return ApiResponse: runs them under the typed policies and returns
        /// null when the call throws.
        /// </summary>
        protected async Task<ApiResponse<T>> ExecuteAsync<T>(Func<Task<ApiResponse<T>>> action)
        {
            try
            {
                return await ExecutionPolicy.GetPolicies<T>().ExecuteAsync(action).ConfigureAwait(false);
            }
            catch (Exception exception)
            {
                // Cancellation is not reported to the handler, but like any other failure it still
                // yields null, so callers must check the result before use.
                if (exception is not OperationCanceledException)
                {
                    ExceptionHandler?.HandleApiException(exception, null, null, nameof(DataManagerBase), nameof(ExecuteAsync));
                }

                return null;
            }
        }

        private async Task<ResponseData<TDto>> ExecuteCoreAsync<TDto>(Func<Task<HttpResponseMessage>> action, ResponseStatus ignoredStatus, Execution execution, bool readContent)
        {
            HttpResponseMessage response = null;
            // Stays 0 unless a non-success response arrives, so exceptions thrown before any
            // response, or while reading a successful body, carry no retry delay.
            int retryAfter = 0;
            ResponseData<TDto> responseData = null;

            try
            {
                // Retries happen inside the policies, so the response seen here is the final
                // attempt. Calls that must not refresh the token skip the 401 retry.
                response = execution.HasFlag(Execution.AuthIgnoreTokenRefresh)
                    ? await ExecutionPolicy.GetPolicy().ExecuteAsync(action).ConfigureAwait(false)
                    : await ExecutionPolicy.GetPolicies().ExecuteAsync(action).ConfigureAwait(false);

                if (response.IsSuccessStatusCode)
                {
                    responseData = new ResponseData<TDto>((int)response.StatusCode, response.ReasonPhrase);

                    if (readContent)
                    {
                        responseData.Data = await ReadContentAsync<TDto>(response).ConfigureAwait(false);
                    }
                }
                else
                {
                    // The header has to be read here, before the throw, because the catch block
                    // only rebuilds the status and message. Example: a 429 whose header value is
                    // "30" ends as StatusCode 429 with RetryAfter 30.
                    retryAfter = GetRetryAfterHeader(response);
                    // Throwing sends HTTP failures down the same catch path as transport and
                    // parsing errors, so every failure is built and reported in one place.
                    throw new PantheonApiException(GetExceptionMessage(response));
                }
            }
            catch (Exception exception)
            {
                // When the policy itself throws, response is still null, so the status becomes -1
                // and the handler receives a null request and reason phrase.
                responseData =
                    new ResponseData<TDto>(GetStatusCode(exception, response), GetMessage(exception), retryAfter);

                // HasFlag treats ResponseStatus as a bit set: the handler is skipped only when
                // every bit of the response's Status is present in ignoredStatus.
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

        private static async Task<TDto> ReadContentAsync<TDto>(HttpResponseMessage response)
        {
            if (response.Content is null)
            {
                return default;
            }

            if (typeof(TDto) == typeof(byte[]))
            {
                return (TDto)(object)await response.Content.ReadAsByteArrayAsync().ConfigureAwait(false);
            }

            var json = await response.Content.ReadAsStringAsync().ConfigureAwait(false);

            // An empty or whitespace body gives default, so an empty successful response counts as
            // a success with no data rather than a parse error.
            if (string.IsNullOrWhiteSpace(json))
            {
                return default;
            }

            // A plain-text body is taken as it is when a string is expected.
            if (typeof(TDto) == typeof(string) && !json.TrimStart().StartsWith("\""))
            {
                // For example, a body of hello is returned as it is, while a body of "hello" with
                // quotes goes through JSON and also yields hello without quotes.
                return (TDto)(object)json;
            }

            // Malformed JSON throws here and is caught in ExecuteCoreAsync, which maps it to
            // status -1 because the response itself succeeded.
            return JsonConvert.DeserializeObject<TDto>(json);
        }

        private ResponseData<TResult> Map<TDto, TResult>(ResponseData<TDto> responseData, Func<TDto, TResult> mapper)
        {
            TResult data = default;

            // Failed responses and null data skip the mapper, so it never receives null and the
            // result keeps a default Data.
            if (responseData.IsSuccessful && responseData.Data is not null)
            {
                data = mapper is not null
                    ? mapper(responseData.Data)
                    : responseData.Data is TResult result ? result : default;
            }

            return MapResponse(responseData, data);
        }

        protected ResponseData<TResult> MapResponse<TDtoResult, TResult>(
            ResponseData<TDtoResult> responseData,
            TResult mappedData = default)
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
                // Only the first value counts; a missing or non-numeric value leaves retryAfter at
                // 0, the same as having no header.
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

            var queryParameters = httpRequestMessage.Properties?
                .Where(kvp => kvp.Key != HttpRequestMessageOptions.InterfaceType && kvp.Key != HttpRequestMessageOptions.RestMethodInfo)
                .ToList();

            if (queryParameters is not null)
            {
                foreach (var property in queryParameters)
                {
                    if (property.Value is not null)
                    {
                        // Turns concrete values back into named placeholders so one endpoint
                        // yields one message text. For example, /users/42 with property userId =
                        // 42 becomes /users/ followed by userId between CROCHET_LEFT and
                        // CROCHET_RIGHT. Replace hits every occurrence, including a value that
                        // appears inside another segment.
                        url = url.Replace(property.Value.ToString(), CROCHET_LEFT + property.Key + CROCHET_RIGHT);
                    }
                }
            }

            return string.Format(EXCEPTION_MESSAGE_FORMAT_STRING, httpRequestMessage.Method, url, statusCode, reasonPhrase);
        }

        private string GetMessage(Exception exception)
        {
            // Message and stack trace are joined with HORIZONTAL_BAR. For the PantheonApiException
            // thrown above, the message is the formatted method, path, status and reason.
            return exception.Message + HORIZONTAL_BAR + exception.StackTrace;
        }

        private int GetStatusCode(Exception exception, HttpResponseMessage httpResponseMessage)
        {
            // Cancellation maps to status 0; a failure with no response, or a successful response
            // whose body could not be read, maps to -1.
            if (exception is OperationCanceledException)
            {
                return 0;
            }

            return httpResponseMessage is null || httpResponseMessage.IsSuccessStatusCode
                ? -1
                : (int)httpResponseMessage.StatusCode;
        }
    }
}
