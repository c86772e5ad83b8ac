using Refit;
using System.Diagnostics;
using System.Linq;

namespace GalroNex.Pantheon.Core.Abstractions.Data
{
    /// <summary>
    /// The successful result returned by an operation and a status code.
    /// </summary>
    /// <typeparam name="T">the type of payload expected</typeparam>
    public sealed class ResponseData<T> : ResponseData, IResponseData<T>
    {
        /// <summary>
        /// A payload of results from an action.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private T _data;

        /// <summary>
        /// Default constructor does nothing
        /// </summary>
        public ResponseData() : base() { }

        /// <summary>
        /// Passes the arguments through to the unwrapped result.
        /// </summary>
        /// <param name="statusCode">an status code representing the result</param>
        /// <param name="message">a message that may describe the result</param>
        public ResponseData(int statusCode, string message)
            : base(statusCode, message)
        { }

        /// <summary>
        /// Passes the arguments through to the unwrapped result.
        /// </summary>
        /// <param name="statusCode">an status code representing the result</param>
        /// <param name="message">a message that may describe the result</param>
        /// <param name="retryAfter">a suggested number of seconds to
        ///     wait before retrying the action if Status is RateLimited
        ///     or 0</param>
        public ResponseData(int statusCode, string message, int retryAfter)
            : base(statusCode, message, retryAfter)
        { }

        /// <summary>
        /// Passes the base component.
        /// </summary>
        /// <param name="response">the response data from which to draw</param>
        public ResponseData(IResponseData response) : base(response)
        { }

        /// <summary>
        /// Populates the instance.
        /// </summary>
        /// <param name="data">the result of the successful operation</param>
        /// <param name="statusCode">the api result</param>
        public ResponseData(T data, int statusCode = 200) : base(statusCode, null)
        {
            // A payload result always passes a null message to the base. Its status is 200 unless
            // another code is given. The payload is stored as given, so a null or default(T) value
            // is accepted unchecked.
            Data = data;
        }

        public ResponseData(T data, ResponseStatus status) : this(data, (int)status)
        {
        }

        /// <summary>
        /// Passes the base component.
        /// </summary>
        /// <param name="response">the response data from which to draw</param>
        public ResponseData(IResponseData<T> response) : base((IResponseData)response)
        {
            // The base constructor receives the response only as IResponseData, so it has no
            // access to the typed payload, which is copied here. A null response throws here
            // unless the base constructor has already rejected it.
            Data = response.Data;
        }

        /// <summary>
        /// The data retrieved.
        /// </summary>
        public T Data { get => _data; set => _data = value; }
    }
}
