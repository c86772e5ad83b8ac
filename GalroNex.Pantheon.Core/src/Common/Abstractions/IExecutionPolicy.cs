/*
 * Hands out Polly policies: a wrap for raw HttpResponseMessage calls, a wrap for Refit
 * ApiResponse<T> calls and a single retry policy.
 */
namespace GalroNex.Pantheon.Core.Common.Abstractions
{
    using Polly.Retry;
    using Polly.Wrap;
    using Refit;
    using System.Net.Http;

    public interface IExecutionPolicy
    {
        AsyncPolicyWrap<HttpResponseMessage> GetPolicies();
        AsyncPolicyWrap<ApiResponse<T>> GetPolicies<T>();
        AsyncRetryPolicy<HttpResponseMessage> GetPolicy();
    }
}
