/*
 * Carries an HTTP-style status code, a message and a retry delay, and derives a ResponseStatus
 * from the code on every read. IsSuccessful is true only when that status is Ok, which the switch
 * gives for codes 200 to 299. Changing StatusCode therefore changes Status and IsSuccessful at
 * once, with no stored status to fall out of step.
 */
using System.Diagnostics;
using GalroNex.Pantheon.Models.Validation.Abstractions;

namespace GalroNex.Pantheon.Core.Abstractions.Data
{
    public class ResponseData : IResponseData
    {
        /// <summary>
        /// These backing fields are hidden from the debugger, so only the properties appear in
        /// watch windows.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _message;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _statusCode;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _retryAfter;

        public bool IsSuccessful => Status == ResponseStatus.Ok;

        public string Message { get => _message; set => _message = value; }

        public ResponseStatus Status
        {
            get
            {
                // Cases are tested top to bottom. Code 0 gives Canceled and -1 gives Unknown. Any
                // code of 500 or above is ServerError except 502, which reaches the BadGateway
                // case. For example, 503 gives ServerError, 502 gives BadGateway, and 418 or 301
                // fall to the default NotSuccessfulRequest.
                switch (StatusCode)
                {
                    case int r when r >= 200 && r < 300: return ResponseStatus.Ok;
                    case 0: return ResponseStatus.Canceled;
                    case 400: return ResponseStatus.BadRequest;
                    case 401: return ResponseStatus.Unauthorized;
                    case 403: return ResponseStatus.Forbidden;
                    case 404: return ResponseStatus.NotFound;
                    case 409: return ResponseStatus.Conflict;
                    case 410: return ResponseStatus.Gone;
                    case 412: return ResponseStatus.PreconditionFailed;
                    case 406: return ResponseStatus.NotAcceptable;
                    case 422: return ResponseStatus.UnprocessableEntity;
                    case int r when r >= 500 && r != 502: return ResponseStatus.ServerError;
                    case 502: return ResponseStatus.BadGateway;
                    case -1: return ResponseStatus.Unknown;

                    default: return ResponseStatus.NotSuccessfulRequest;
                }
            }
        }

        public int StatusCode { get => _statusCode; set => _statusCode = value; }
        public int RetryAfter { get => _retryAfter; set => _retryAfter = value; }

        /// <summary>
        /// StatusCode starts at 0, so a fresh instance reports Canceled until a code is set.
        /// </summary>
        public ResponseData()
        {
        }

        /// <summary>
        /// Copies only StatusCode and Message, so RetryAfter stays 0. A null response throws when
        /// its StatusCode is read.
        /// </summary>
        public ResponseData(IResponseData response)
            : this(response.StatusCode, response.Message)
        {
        }

        public ResponseData(int statusCode, string message)
        {
            Message = message;
            StatusCode = statusCode;
        }

        public ResponseData(int statusCode, string message, int retryAfter)
            : this(statusCode, message) => RetryAfter = retryAfter;

        /// <summary>
        /// Stores (int)status as StatusCode. Status reads back the same member only if that
        /// member's numeric value is one the switch maps to it.
        /// </summary>
        public ResponseData(ResponseStatus status, string message)
            : this((int)status, message)
        {
        }
    }
}
