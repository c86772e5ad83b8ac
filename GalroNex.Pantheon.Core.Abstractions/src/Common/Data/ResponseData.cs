/*
 * Stores a numeric status code and message, and maps the code to a ResponseStatus category on
 * every read, so Status and IsSuccessful always follow the latest StatusCode.
 */
using System.Diagnostics;

namespace GalroNex.Pantheon.Core.Common.Data
{
    public class ResponseData : IResponseData
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _message;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _statusCode;

        /// <summary>
        /// True only for codes 200–299: 204 gives Ok, while 302 gives NotSuccessfulRequest.
        /// </summary>
        public bool IsSuccessful => Status == ResponseStatus.Ok;

        public string Message
        {
            get => _message;
            set => _message = value;
        }

        public ResponseStatus Status
        {
            get
            {
                switch (StatusCode)
                {
                    case int statusCode when statusCode >= 200 && statusCode < 300:
                        return ResponseStatus.Ok;

                    // Every code from 500 up is ServerError except 502, which becomes BadGateway;
                    // 503 gives ServerError.
                    case int statusCode when statusCode >= 500:
                        return statusCode switch
                        {
                            502 => ResponseStatus.BadGateway,
                            _ => ResponseStatus.ServerError
                        };

                    // Handles codes below 500 outside 2xx: -1 and 0 become Unknown and Canceled,
                    // the listed 4xx codes get their own values, and anything else, such as 405 or
                    // -2, becomes NotSuccessfulRequest.
                    default:
                        return StatusCode switch
                        {
                            -1 => ResponseStatus.Unknown,
                            0 => ResponseStatus.Canceled,
                            400 => ResponseStatus.BadRequest,
                            401 => ResponseStatus.Unauthorized,
                            403 => ResponseStatus.Forbidden,
                            404 => ResponseStatus.NotFound,
                            409 => ResponseStatus.Conflict,
                            410 => ResponseStatus.Gone,
                            412 => ResponseStatus.PreconditionFailed,
                            406 => ResponseStatus.NotAcceptable,
                            _ => ResponseStatus.NotSuccessfulRequest,
                        };
                }
            }
        }

        public int StatusCode
        {
            get => _statusCode;
            set => _statusCode = value;
        }

        /// <summary>
        /// Leaves StatusCode at 0, so a new instance reports Canceled and Message stays null until
        /// it is set.
        /// </summary>
        public ResponseData()
        {
        }

        /// <summary>
        /// Copies only the status code and message of the given response; its derived Status is
        /// recomputed here from the copied code.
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
    }
}
