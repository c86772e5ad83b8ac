using System.Diagnostics;

namespace GalroNex.Pantheon.Core.Common.Data
{
    /// <summary>
    /// Returned transaction result.
    /// </summary>
    public class ResponseData<T> : ResponseData, IResponseData<T>
    {
        #region Start : Public properties

        /// <summary>
        /// Backing field for <seealso cref="Data"/>.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private T _data;

        /// <summary>
        /// Data stored in this object.
        /// </summary>
        public T Data
        {
            get { return this._data; }
            set { this._data = value; }
        }

        #endregion | End: Public properties

        #region Start : Constructors

        /// <summary>
        /// Constructor - default.
        /// </summary>
        public ResponseData()
        {
        }

        /// <summary>
        /// Constructor - with data.
        /// </summary>
        /// <param name="data">Instance of data object.</param>
        /// <param name="statusCode">Standard HTTP status code</param>
        public ResponseData(T data, int statusCode = 200) : base(statusCode, null)
        {
            // The base constructor receives a null message, so a payload result carries no error
            // text. The status defaults to 200 unless a code is passed.
            this.Data = data;
        }

        /// <summary>
        /// Constructor - from  another <seealso cref="IResponseData{T}"/>.
        /// </summary>
        /// <param name="response">Instance of<seealso cref="IResponseData{T}"/></param>
        public ResponseData(IResponseData<T> response) : base(response)
        {
            // Only the reference is copied, so for a reference type T both results share one
            // payload instance. If response is null, this line throws NullReferenceException
            // unless the base constructor has already thrown.
            this.Data = response.Data;
        }

        /// <summary>
        /// Constructor - from  another <seealso cref="IResponseData"/>.
        /// </summary>
        /// <param name="response">Instance of <seealso cref="IResponseData"/></param>
        public ResponseData(IResponseData response) : base(response)
        {
        }

        /// <summary>
        /// Constructor - with error.
        /// </summary>
        /// <param name="statusCode">Standard HTTP status code</param>
        /// <param name="message">Error message</param>
        public ResponseData(int statusCode, string message) : base(statusCode, message)
        {
        }

        #endregion | End: Constructors
    }
}
