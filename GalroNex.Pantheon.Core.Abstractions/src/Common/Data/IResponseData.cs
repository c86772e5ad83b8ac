/*
 * Describes the outcome of a request: a numeric status code, a message, a status category derived
 * from the code and a success flag, plus a typed payload in the generic form.
 */
using System;

namespace GalroNex.Pantheon.Core.Common.Data
{
    public interface IResponseData
    {
        bool IsSuccessful { get; }

        string Message { get; set; }

        ResponseStatus Status { get; }

        int StatusCode { get; set; }
    }

    public interface IResponseData<T> : IResponseData
    {
        T? Data { get; set; }
    }

    /// <summary>
    /// Each member is its own bit, so values can be combined with | for checks such as Unauthorized
    /// | Forbidden.
    /// </summary>
    [Flags]
    public enum ResponseStatus
    {
        Ok = 1,
        BadRequest = 1 << 1,
        Unauthorized = 1 << 2,
        Forbidden = 1 << 3,
        NotFound = 1 << 4,
        Conflict = 1 << 5,
        Gone = 1 << 6,
        ServerError = 1 << 7,
        NotSuccessfulRequest = 1 << 8,
        PreconditionFailed = 1 << 9,
        BadGateway = 1 << 10,
        NotAcceptable = 1 << 11,
        Unknown = 1 << 12,
        Canceled = 1 << 13,
    }
}
