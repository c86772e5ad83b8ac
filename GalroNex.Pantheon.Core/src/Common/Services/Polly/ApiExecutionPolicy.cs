/*
 * Builds Polly retry policies for API calls that return either a raw HttpResponseMessage or a
 * Refit ApiResponse<T>. Request exceptions, task cancellations and server errors picked by
 * CheckIfShouldExecuteAfter are retried up to three more times, after 0, 0.5 and 1 second, and
 * each retry is reported to the exception handler. Inside that retry, a 401 response gets one
 * extra attempt, preceded by a token refresh through a login service resolved from a new container
 * scope. The status check also starts a maintenance-mode check on 503 and resets the handler's
 * last report time whenever a response will not be retried.
 */
using DryIoc;
using GalroNex.Pantheon.Core.Abstractions.Application;
using GalroNex.Pantheon.Core.Abstractions.Base;
using GalroNex.Pantheon.Core.Common.Abstractions;
using Polly;
using Polly.Retry;
using Polly.Wrap;
using Refit;
using System;
using System.Net.Http;
using System.Threading.Tasks;

namespace GalroNex.Pantheon.Core.Common.Services.Polly
{
    public sealed partial class ApiExecutionPolicy : IExecutionPolicy
    {
        private readonly IExceptionHandler _exceptionHandler;
        private readonly IMaintanceModeService _maintanceModeService;

        public ApiExecutionPolicy(IExceptionHandler exceptionHandler, IMaintanceModeService maintanceModeService)
        {
            _exceptionHandler = exceptionHandler;
            _maintanceModeService = maintanceModeService;
        }
        
        public AsyncPolicyWrap<HttpResponseMessage> GetPolicies()
        {
            // Outer policy: at most four attempts in total, since the array gives three waits. The
            // onRetry delegate only logs the failure.
            AsyncRetryPolicy<HttpResponseMessage> retryPolicyForApi = Policy
                .Handle<HttpRequestException>()
                .Or<TaskCanceledException>()
                .OrResult<HttpResponseMessage>(r => CheckApiResultShouldExecute(r))
                .WaitAndRetryAsync(
                    new[] { TimeSpan.FromSeconds(0), TimeSpan.FromSeconds(0.5), TimeSpan.FromSeconds(1) },
                    (dr, ts) => TryRefreshTokenAfterError(dr, ts));

            // Inner policy: on a 401 it awaits the token refresh and then repeats the call once.
            // If the repeat still gets a 401, that result passes to the outer policy, which does
            // not retry it because 401 is below 500.
            AsyncRetryPolicy<HttpResponseMessage> retryOnceOnAuthentificationError = Policy.HandleResult<HttpResponseMessage>(r => MustExecutePoliciesAfterError(r))
                .RetryAsync(1, onRetryAsync: ExecutePoliciesAfterError);

            // WrapAsync puts the first policy outermost, so every outer attempt includes its own
            // 401 retry.
            var policyWrap = Policy.WrapAsync(retryPolicyForApi, retryOnceOnAuthentificationError);

            return policyWrap;
        }

        public AsyncPolicyWrap<ApiResponse<T>> GetPolicies<T>()
        {
            // Same structure as the non-generic overload, with Refit's ApiResponse<T> as the
            // result type.
            AsyncRetryPolicy<ApiResponse<T>> retryPolicyForApi = Policy<ApiResponse<T>>
                .Handle<HttpRequestException>()
                .Or<TaskCanceledException>()
                .OrResult(r => CheckApiResultShouldExecute(r))
                .WaitAndRetryAsync(
                    new[] { TimeSpan.FromSeconds(0), TimeSpan.FromSeconds(0.5), TimeSpan.FromSeconds(1) },
                    (dr, ts) => TryRefreshTokenAfterError(dr, ts));

            AsyncRetryPolicy<ApiResponse<T>> retryOnceOnAuthentificationError = Policy.HandleResult<ApiResponse<T>>(r => MustExecutePoliciesAfterError(r))
                .RetryAsync(1, onRetryAsync: ExecutePoliciesAfterError<T>);

            var policyWrap = Policy.WrapAsync(retryPolicyForApi, retryOnceOnAuthentificationError);

            return policyWrap;
        }

        /// <summary>
        /// A lighter single policy. It does not handle TaskCanceledException, and it has no 401
        /// refresh step.
        /// </summary>
        public AsyncRetryPolicy<HttpResponseMessage> GetPolicy()
        {
            return Policy
                .HandleResult<HttpResponseMessage>(r => CheckApiResultShouldExecute(r))
                .Or<HttpRequestException>()
                .WaitAndRetryAsync(
                    new[] { TimeSpan.FromSeconds(0), TimeSpan.FromSeconds(0.5), TimeSpan.FromSeconds(1) },
                    (dr, ts) => LogApiErrorOnRetry(dr, ts));
        }

        /// <summary>
        /// Any exception while reading the response, such as a null apiResponse, is logged and
        /// treated as retryable.
        /// </summary>
        private bool CheckApiResultShouldExecute(HttpResponseMessage apiResponse)
        {
            try
            {
                var isAfterError = CheckIfShouldExecuteAfter(
                    (int)apiResponse.StatusCode, 
                    apiResponse.RequestMessage?.Method);
                
                return isAfterError;
            }
            catch (Exception ex)
            {
                _exceptionHandler.HandleApiException(ex, apiResponse?.RequestMessage, apiResponse?.ReasonPhrase);
                return true;
            }
        }
        
        private bool CheckApiResultShouldExecute<T>(ApiResponse<T> apiResponse)
        {
            try
            {
                var isAfterError = CheckIfShouldExecuteAfter(
                    (int)apiResponse.StatusCode,
                    apiResponse.RequestMessage?.Method);
                
                return isAfterError;
            }
            catch (Exception ex)
            {
                _exceptionHandler.HandleApiException(ex, apiResponse?.RequestMessage, apiResponse?.ReasonPhrase);
                return true;
            }
        }

        /// <summary>
        /// Decides whether a status is retried. GET 500 gives true. POST 503 gives false. DELETE
        /// 502 gives false, while DELETE 503 gives true. A null method counts as non-POST, so any
        /// status of 500 or above is retried.
        /// </summary>
        private bool CheckIfShouldExecuteAfter(
            int statusCode,
            HttpMethod httpMethod = null)
        {
            if (statusCode == 503)
            {
                // The maintenance check is not awaited, so the retry decision is not delayed by
                // it.
                _maintanceModeService.CheckMaintanceMode().FireAndForgetSafeAsync(null);
                _exceptionHandler.ResetLastHttpRequestExceptionReportTime();
            }

            bool shouldExecuteAfterError =
                (httpMethod != HttpMethod.Post
                && statusCode >= 500) 
                && !(httpMethod == HttpMethod.Delete && statusCode == 502);

            // The reset happens both for successes and for non-retried errors. A retried 503 also
            // gets a reset from the block above.
            if (!shouldExecuteAfterError)
                _exceptionHandler.ResetLastHttpRequestExceptionReportTime();

            return shouldExecuteAfterError;
        }
        
        /// <summary>
        /// Only 401 triggers the refresh retry. As in the other checks, an exception while reading
        /// the status counts as a match.
        /// </summary>
        private bool MustExecutePoliciesAfterError(HttpResponseMessage apiResponse)
        {
            try
            {
                var statusCode = (int)apiResponse.StatusCode;

                if (statusCode == 401)
                {
                    return true;
                }

                return false;
            }
            catch (Exception ex)
            {
                _exceptionHandler.HandleApiException(ex, apiResponse?.RequestMessage, apiResponse?.ReasonPhrase);
                return true;
            }
        }

        private bool MustExecutePoliciesAfterError<T>(ApiResponse<T> apiResponse)
        {
            try
            {
                var statusCode = (int)apiResponse.StatusCode;

                if (statusCode == 401)
                {
                    return true;
                }

                return false;
            }
            catch (Exception ex)
            {
                _exceptionHandler.HandleApiException(ex, apiResponse?.RequestMessage, apiResponse?.ReasonPhrase);
                return true;
            }
        }


        /// <summary>
        /// Each refresh opens its own DryIoc scope, and that scope is disposed once
        /// TryRefreshTokenOrLogOut completes. The boolean it returns is not checked here.
        /// </summary>
        private async Task ExecutePoliciesAfterError()
        {
            using (var container = AppContainer.Instance.OpenScope())
            {
                var loginService = container.Resolve<ILoginService>();
                
                var refreshLoginSuccess = await loginService.TryRefreshTokenOrLogOut(false);
            }
        }

        /// <summary>
        /// For a failure matched on its result, Exception is null. For a thrown exception, Result
        /// is null, so the null-conditional accesses pass nulls to the handler.
        /// </summary>
        private void TryRefreshTokenAfterError(DelegateResult<HttpResponseMessage> response, TimeSpan timespan)
        {
            _exceptionHandler.HandleApiException(response.Exception, response.Result?.RequestMessage, response.Result?.ReasonPhrase);
        }

        /// <summary>
        /// This adapter gives the refresh the signature RetryAsync expects for onRetryAsync. Here
        /// statusCode receives Polly's retry count, not an HTTP status.
        /// </summary>
        private async Task ExecutePoliciesAfterError(DelegateResult<HttpResponseMessage> response, int statusCode, Context context)
        {
            await ExecutePoliciesAfterError();
        }

        private async Task ExecutePoliciesAfterError<T>(DelegateResult<ApiResponse<T>> response, int statusCode, Context context)
        {
            await ExecutePoliciesAfterError();
        }

        /// <summary>
        /// Generic counterpart of the logging callback, used by the ApiResponse&lt;T&gt; outer
        /// policy.
        /// </summary>
        private void TryRefreshTokenAfterError<T>(DelegateResult<ApiResponse<T>> response, TimeSpan timespan)
        {
            _exceptionHandler.HandleApiException(response.Exception, response.Result?.RequestMessage, response.Result?.ReasonPhrase);
        }

        /// <summary>
        /// Used only by GetPolicy. Like the other onRetry delegates, it logs and does nothing else.
        /// </summary>
        private void LogApiErrorOnRetry(DelegateResult<HttpResponseMessage> response, TimeSpan timespan)
        {
            _exceptionHandler.HandleApiException(response.Exception, response.Result?.RequestMessage, response.Result?.ReasonPhrase);
        }
    }
}
