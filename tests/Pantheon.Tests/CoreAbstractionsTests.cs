using System;
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Abstractions.Application;
using GalroNex.Pantheon.Core.Abstractions.Base;
using GalroNex.Pantheon.Core.Abstractions.Data;
using Xunit;

namespace Pantheon.Tests {
    public class CoreAbstractionsTests {
        [Theory]
        [InlineData(200)]
        [InlineData(201)]
        [InlineData(204)]
        [InlineData(299)]
        public void EveryTwoHundredCodeIsASuccess(int code) {
            var response = new ResponseData(code, null);

            Assert.Equal(ResponseStatus.Ok, response.Status);
            Assert.True(response.IsSuccessful);
        }

        [Theory]
        [InlineData(400, ResponseStatus.BadRequest)]
        [InlineData(401, ResponseStatus.Unauthorized)]
        [InlineData(403, ResponseStatus.Forbidden)]
        [InlineData(404, ResponseStatus.NotFound)]
        [InlineData(406, ResponseStatus.NotAcceptable)]
        [InlineData(409, ResponseStatus.Conflict)]
        [InlineData(410, ResponseStatus.Gone)]
        [InlineData(412, ResponseStatus.PreconditionFailed)]
        [InlineData(422, ResponseStatus.UnprocessableEntity)]
        [InlineData(500, ResponseStatus.ServerError)]
        [InlineData(502, ResponseStatus.BadGateway)]
        [InlineData(503, ResponseStatus.ServerError)]
        [InlineData(504, ResponseStatus.ServerError)]
        public void HttpErrorCodesMapToTheirOwnStatus(int code, ResponseStatus status) {
            var response = new ResponseData(code, "failed");

            Assert.Equal(status, response.Status);
            Assert.False(response.IsSuccessful);
        }

        [Theory]
        [InlineData(0, ResponseStatus.Canceled)]
        [InlineData(-1, ResponseStatus.Unknown)]
        [InlineData(-2, ResponseStatus.NotSuccessfulRequest)]
        [InlineData(199, ResponseStatus.NotSuccessfulRequest)]
        [InlineData(300, ResponseStatus.NotSuccessfulRequest)]
        [InlineData(302, ResponseStatus.NotSuccessfulRequest)]
        [InlineData(405, ResponseStatus.NotSuccessfulRequest)]
        [InlineData(429, ResponseStatus.NotSuccessfulRequest)]
        public void NoResponseCancellationAndUnlistedCodesAreFailures(int code, ResponseStatus status) {
            var response = new ResponseData(code, null);

            Assert.Equal(status, response.Status);
            Assert.False(response.IsSuccessful);
        }

        [Fact]
        public void StatusFollowsTheCodeWhenTheCodeChanges() {
            var response = new ResponseData<string>("payload");
            Assert.True(response.IsSuccessful);

            response.StatusCode = 404;

            Assert.Equal(ResponseStatus.NotFound, response.Status);
            Assert.False(response.IsSuccessful);
        }

        [Fact]
        public void StatusesAreDistinctFlagsSoSetsCanBeCombined() {
            var ignored = ResponseStatus.Canceled | ResponseStatus.NotFound;

            Assert.True(ignored.HasFlag(new ResponseData(0, null).Status));
            Assert.True(ignored.HasFlag(new ResponseData(404, null).Status));
            Assert.False(ignored.HasFlag(new ResponseData(200, null).Status));
            Assert.False(ignored.HasFlag(new ResponseData(-1, null).Status));
        }

        [Fact]
        public void PayloadResultIsASuccessWithoutMessage() {
            var response = new ResponseData<int[]>(new[] { 1, 2 });

            Assert.Equal(200, response.StatusCode);
            Assert.True(response.IsSuccessful);
            Assert.Null(response.Message);
            Assert.Equal(new[] { 1, 2 }, response.Data);
        }

        [Fact]
        public void CopiedResultKeepsCodeMessageAndPayload() {
            var failed = new ResponseData<string>(409, "conflict", 30) { Data = "kept" };

            var untyped = new ResponseData(failed);
            var typed = new ResponseData<string>((IResponseData<string>)failed);
            var retyped = new ResponseData<int>((IResponseData)failed);

            Assert.Equal((409, "conflict", ResponseStatus.Conflict), (untyped.StatusCode, untyped.Message, untyped.Status));
            Assert.Equal((409, "conflict", "kept"), (typed.StatusCode, typed.Message, typed.Data));
            Assert.Equal((409, ResponseStatus.Conflict, 0), (retyped.StatusCode, retyped.Status, retyped.Data));
            Assert.Equal(30, failed.RetryAfter);
        }

        [Fact]
        public void FaultedFireAndForgetTaskGoesToTheGivenHandler() {
            var handler = new RecordingExceptionHandler();

            Task.FromException(new InvalidOperationException("boom")).FireAndForgetSafeAsync(handler);

            Assert.True(handler.Handled.Wait(TimeSpan.FromSeconds(5)));
            var aggregate = Assert.IsType<AggregateException>(handler.Exception);
            Assert.Equal("boom", aggregate.InnerException.Message);
        }

        [Fact]
        public void CanceledOrCompletedFireAndForgetTasksReachNoHandler() {
            var handler = new RecordingExceptionHandler();

            Task.FromCanceled(new CancellationToken(true)).FireAndForgetSafeAsync(handler);
            Task.CompletedTask.FireAndForgetSafeAsync(handler);

            Assert.False(handler.Handled.Wait(TimeSpan.FromMilliseconds(300)));
        }

        private sealed class RecordingExceptionHandler : IExceptionHandler {
            public ManualResetEventSlim Handled { get; } = new ManualResetEventSlim();

            public Exception Exception { get; private set; }

            public void HandleException(Exception e, System.Collections.Generic.Dictionary<string, string> properties = null) {
                Exception = e;
                Handled.Set();
            }

            public void HandleError(string message, bool notifyUser = false, string callerFilePath = null, string callerName = null) {
            }

            public void HandleApiException(Exception exception, System.Net.Http.HttpRequestMessage requestMessage, string reasonPhrase, string callerFilePath = null, string callerName = null, int callerLineNumber = 0) {
            }

            public void ResetLastHttpRequestExceptionReportTime() {
            }
        }
    }
}
