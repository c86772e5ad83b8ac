using Refit;
using System;
using System.Net.Http;
using System.Net.Http.Headers;

namespace GalroNex.Pantheon.Core.Abstractions.Data
{
    public interface IResponseData
    {
        /// <summary>
        /// Callers check this before reading Data, which may be unset on failure.
        /// </summary>
        bool IsSuccessful { get; }
        string Message { get; set; }
        ResponseStatus Status { get; }
        /// <summary>
        /// The raw HTTP code, kept beside the mapped Status.
        /// </summary>
        int StatusCode { get; set; }
    }

    public interface IResponseData<T> : IResponseData
    {
        T Data { get; set; }
    }

    /// <summary>
    /// Flag values are powers of two so several statuses can combine, e.g. Ok | Canceled = 8193.
    /// </summary>
    [Flags]
    public enum ResponseStatus
    {
        Ok = 1,
        BadRequest = 2,
        Unauthorized = 4,
        Forbidden = 8,
        NotFound = 16,
        Conflict = 32,
        Gone = 64,
        ServerError = 128,
        NotSuccessfulRequest = 256,
        PreconditionFailed = 512,
        BadGateway = 1024,
        NotAcceptable = 2048,
        Unknown = 4096,
        Canceled = 8192,
        UnprocessableEntity = 16384,
        TooManyRequests = 32768,
        /// <summary>
        /// The HTTP code 200, for results the app builds itself; Status reads it back as Ok.
        /// </summary>
        SuccessOk = 200,
        /// <summary>
        /// The remote services' names for the successful outcome.
        /// </summary>
        Success = Ok,
        SuccessNoContent = Ok,
        NoContent = Ok,
        ServiceResultGeneric = Ok,
        ServiceResultGetProfile = Ok,
        ServiceResultUpdateProfile = Ok,
        ServiceResultRegistrationStatus = Ok,
        ServiceResultVerifyEmail = Ok,
        /// <summary>
        /// The names the favourite centre, network device and e-mail registration pages give these outcomes.
        /// </summary>
        AddFavouriteCentreError = BadRequest,
        HashCollisionOccurred = Conflict,
        EmailMalformed = BadRequest,
        SendSmsOtpAfterResetPasswordAndNotVerifiedMobile = PreconditionFailed,
        /// <summary>
        /// The status the membership calls leave out of the exception handler; nothing names its own value, so it is the default, Canceled.
        /// </summary>
        LogAndDisplayPage = Canceled,
        /// <summary>
        /// The names the profile registration gives a taken e-mail and refused input.
        /// </summary>
        EmailDuplicate = Conflict,
        ValidationError = BadRequest,
        /// <summary>
        /// The managers' names of a request with no response (status code -1) and of a cancelled one.
        /// </summary>
        IOException = Unknown,
        NetworkUnavailable = Unknown,
        InternetUnavailable = Unknown,
        OperationCanceledException = Canceled,
        /// <summary>
        /// The names the team, call divert, countries, service settings, fiscal data and password pages give these outcomes.
        /// </summary>
        None = Unknown,
        UnprocessableContent = BadRequest,
        TypedError = Canceled,
        InternalServerError = ServerError,
        ConnectivityFailure = Canceled,
        Validation = BadRequest,
        Failed = NotFound,
        /// <summary>
        /// The reset password and password recovery pages' names of a refused state change, a refused input and a code not found.
        /// </summary>
        InvalidStateTransition = Conflict,
        BusinessRuleValidationError = BadRequest,
        NotFoundHeaders = NotFound,
        /// <summary>
        /// The registration contacts calls' statuses, combined there into one mask; nothing names their own values, so each is Canceled, as that mask was mended to.
        /// </summary>
        Partial = Canceled,
        Site = Canceled,
        Network = Canceled,
        /// <summary>
        /// The centre balance service's name of the offline outcome and the favourite locations page's name of an API error.
        /// </summary>
        Offline = Canceled,
        ApiError = ServerError,
        /// <summary>
        /// The remote services' names of a received, completed, updated or sent answer, and of a blocked or unreachable call.
        /// </summary>
        ConfigurationReceivedFromApi = Ok,
        Complete = Ok,
        Updated = Ok,
        Sent = Ok,
        BlockAll = Canceled,
        ConnectivityError = Canceled,
        /// <summary>
        /// The company set-up's names of a refused request to join an account: a reference that names no account
        /// (the backend's 404), and a switch or a subscription the account refuses, which no answer's code names:
        /// their own values, so they stay apart.
        /// </summary>
        membershipNumberInvalidResponse = NotFound,
        joinAccountInvalidSwitch = 1 << 16,
        invalidSubscriptionStatusCode = 1 << 17,
    }
}
