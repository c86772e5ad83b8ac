/*
 * Implements several HTTP client interfaces by turning each method call into an HTTP request
 * through Refit's request builder. Every method body follows the same three steps. It packs its
 * parameters into an object array in declaration order. It asks the shared requestBuilder for a
 * request function keyed by the interface method name and parameter types. It then invokes that
 * function with the class's HttpClient and casts the result to Task<HttpResponseMessage>. Each
 * class receives its HttpClient and IRequestBuilder at construction, and public and explicit
 * interface versions of a method have identical bodies.
 */
#pragma warning disable
using System;
using System.Net.Http;
using System.Threading.Tasks;

namespace Refit.Implementation {
#pragma warning restore
internal static partial class Generated
{
#pragma warning restore
    partial class GalroNexPantheonApiPantheonApiServicesIBookingApi : global::GalroNex.Pantheon.Api.PantheonApi.Services.IBookingApi
    {
        #region Public Interface Methods
        /// <inheritdoc />
        public System.Threading.Tasks.Task<System.Net.Http.HttpResponseMessage> RequestBookingCancellation(GalroNex.Pantheon.Api.PantheonApi.Dto.Booking.BookingCancellationDto bookingCancellationDto,System.Threading.CancellationToken cancellationToken)
        {
            // The argument order must match the Type array on the next line position for position.
            // The request function pairs values with interface parameters by index, so swapping
            // the DTO and the token here would bind each value to the wrong parameter.
            var arguments = new object[] { bookingCancellationDto,cancellationToken };
            // The method name together with the parameter types picks which interface method's
            // attributes describe the HTTP request. The name alone is not enough where overloads
            // exist, as with the two GetBookingServices methods below.
            var func = requestBuilder.BuildRestResultFuncForMethod("RequestBookingCancellation", new Type[] { typeof(GalroNex.Pantheon.Api.PantheonApi.Dto.Booking.BookingCancellationDto), typeof(System.Threading.CancellationToken) });
            // Invoking the function sends the request over Client. The cast holds because the
            // interface method declares Task<HttpResponseMessage>, so the caller receives the
            // whole response message to inspect rather than a parsed DTO.
            return (Task<HttpResponseMessage>)func(Client, arguments);
        }

        /// <inheritdoc />
        public System.Threading.Tasks.Task<System.Net.Http.HttpResponseMessage> ConfirmCancelBooking(string cancellationEnquiryId)
        {
            // No CancellationToken is taken here, so the caller cannot cancel this request through
            // a token. The single string is the only value handed to the builder.
            var arguments = new object[] { cancellationEnquiryId };
            var func = requestBuilder.BuildRestResultFuncForMethod("ConfirmCancelBooking", new Type[] { typeof(string) });
            return (Task<HttpResponseMessage>)func(Client, arguments);
        }

        /// <inheritdoc />
        public System.Threading.Tasks.Task<System.Net.Http.HttpResponseMessage> GetCalendarEvent(string bookingId)
        {
            // A null bookingId is stored as a null element of the array and passed on unchanged.
            // The request builder decides how it enters the request.
            var arguments = new object[] { bookingId };
            var func = requestBuilder.BuildRestResultFuncForMethod("GetCalendarEvent", new Type[] { typeof(string) });
            return (Task<HttpResponseMessage>)func(Client, arguments);
        }

        /// <inheritdoc />
        public System.Threading.Tasks.Task<System.Net.Http.HttpResponseMessage> GetBookingServices(string bookingId)
        {
            // This overload and the string[] one below share the name GetBookingServices. They are
            // told apart only by the Type array, which here holds a single typeof(string) and no
            // token.
            var arguments = new object[] { bookingId };
            var func = requestBuilder.BuildRestResultFuncForMethod("GetBookingServices", new Type[] { typeof(string) });
            return (Task<HttpResponseMessage>)func(Client, arguments);
        }

        /// <inheritdoc />
        public System.Threading.Tasks.Task<System.Net.Http.HttpResponseMessage> GetBookingServices(string[] bookingIds,System.Threading.CancellationToken cancellationToken)
        {
            var arguments = new object[] { bookingIds,cancellationToken };
            // The pair typeof(string[]) plus the token selects the multi-booking overload. Listing
            // typeof(string) alone here would resolve to the single-id method and its different
            // request description.
            var func = requestBuilder.BuildRestResultFuncForMethod("GetBookingServices", new Type[] { typeof(string[]), typeof(System.Threading.CancellationToken) });
            return (Task<HttpResponseMessage>)func(Client, arguments);
        }

        /// <inheritdoc />
        public System.Threading.Tasks.Task<System.Net.Http.HttpResponseMessage> AddOrAmendBookingServices(string bookingId,GalroNex.Pantheon.Api.PantheonApi.Dto.Booking.AddOrAmendServicesRequestDto request)
        {
            // bookingId comes first and request second, mirroring the interface signature. The
            // builder uses the interface attributes to decide how each value enters the request,
            // for example as a route value or a body.
            var arguments = new object[] { bookingId,request };
            var func = requestBuilder.BuildRestResultFuncForMethod("AddOrAmendBookingServices", new Type[] { typeof(string), typeof(GalroNex.Pantheon.Api.PantheonApi.Dto.Booking.AddOrAmendServicesRequestDto) });
            return (Task<HttpResponseMessage>)func(Client, arguments);
        }

        /// <inheritdoc />
        public System.Threading.Tasks.Task<System.Net.Http.HttpResponseMessage> DownloadBookingsReportDocument(GalroNex.Pantheon.Api.PantheonApi.Dto.Booking.BookingReportRequestDto reportRequest)
        {
            // The report comes back as a whole HttpResponseMessage rather than a parsed DTO.
            // Reading the document content and disposing the message are therefore left to the
            // caller.
            var arguments = new object[] { reportRequest };
            var func = requestBuilder.BuildRestResultFuncForMethod("DownloadBookingsReportDocument", new Type[] { typeof(GalroNex.Pantheon.Api.PantheonApi.Dto.Booking.BookingReportRequestDto) });
            return (Task<HttpResponseMessage>)func(Client, arguments);
        }

        #endregion

        #region Explicit Interface Methods
        /// <inheritdoc />
        System.Threading.Tasks.Task<System.Net.Http.HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.IBookingApi.GetBookingSummary(GalroNex.Pantheon.Api.PantheonApi.Dto.Booking.BookingSummaryRequestDto requestDto,System.Threading.CancellationToken cancellationToken)
        {
            // Calls made through an IBookingApi reference run these explicit implementations,
            // while calls on the class type run any public method with the same signature. Both
            // versions must build the same request.
            var arguments = new object[] { requestDto,cancellationToken };
            var func = requestBuilder.BuildRestResultFuncForMethod("GetBookingSummary", new Type[] { typeof(GalroNex.Pantheon.Api.PantheonApi.Dto.Booking.BookingSummaryRequestDto), typeof(System.Threading.CancellationToken) });
            return (Task<HttpResponseMessage>)func(Client, arguments);
        }

        /// <inheritdoc />
        System.Threading.Tasks.Task<System.Net.Http.HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.IBookingApi.GetUpcomingShortStayBookings(GalroNex.Pantheon.Api.PantheonApi.Dto.Booking.BookingRequestDto request,System.Threading.CancellationToken cancellationToken)
        {
            // GetUpcomingShortStayBookings, GetShortStayBookings and GetPastShortStayBookings take
            // identical parameter types. Only the name string decides which request description
            // applies, so a mistyped name would send the wrong request.
            var arguments = new object[] { request,cancellationToken };
            var func = requestBuilder.BuildRestResultFuncForMethod("GetUpcomingShortStayBookings", new Type[] { typeof(GalroNex.Pantheon.Api.PantheonApi.Dto.Booking.BookingRequestDto), typeof(System.Threading.CancellationToken) });
            return (Task<HttpResponseMessage>)func(Client, arguments);
        }

        /// <inheritdoc />
        System.Threading.Tasks.Task<System.Net.Http.HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.IBookingApi.GetShortStayBookings(GalroNex.Pantheon.Api.PantheonApi.Dto.Booking.BookingRequestDto request,System.Threading.CancellationToken cancellationToken)
        {
            // This method has the same BookingRequestDto and token pair as its neighbours, so the
            // name string is again the only thing selecting the request.
            var arguments = new object[] { request,cancellationToken };
            var func = requestBuilder.BuildRestResultFuncForMethod("GetShortStayBookings", new Type[] { typeof(GalroNex.Pantheon.Api.PantheonApi.Dto.Booking.BookingRequestDto), typeof(System.Threading.CancellationToken) });
            return (Task<HttpResponseMessage>)func(Client, arguments);
        }

        /// <inheritdoc />
        System.Threading.Tasks.Task<System.Net.Http.HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.IBookingApi.GetPastShortStayBookings(GalroNex.Pantheon.Api.PantheonApi.Dto.Booking.BookingRequestDto request,System.Threading.CancellationToken cancellationToken)
        {
            // The DTO instance is passed by reference into the array. Changes the caller makes to
            // it before the request is built could show up in what is sent.
            var arguments = new object[] { request,cancellationToken };
            var func = requestBuilder.BuildRestResultFuncForMethod("GetPastShortStayBookings", new Type[] { typeof(GalroNex.Pantheon.Api.PantheonApi.Dto.Booking.BookingRequestDto), typeof(System.Threading.CancellationToken) });
            return (Task<HttpResponseMessage>)func(Client, arguments);
        }

        /// <inheritdoc />
        System.Threading.Tasks.Task<System.Net.Http.HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.IBookingApi.HasAnyLongTermBookings(int centreNumber,System.Threading.CancellationToken cancellationToken)
        {
            // centreNumber is boxed when stored in the object array. The lookup still matches
            // because the Type array states typeof(int), not the runtime type of the boxed
            // element.
            var arguments = new object[] { centreNumber,cancellationToken };
            var func = requestBuilder.BuildRestResultFuncForMethod("HasAnyLongTermBookings", new Type[] { typeof(int), typeof(System.Threading.CancellationToken) });
            return (Task<HttpResponseMessage>)func(Client, arguments);
        }

        /// <inheritdoc />
        System.Threading.Tasks.Task<System.Net.Http.HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.IBookingApi.GetBookingDetails(string bookingId,System.Threading.CancellationToken cancellationToken)
        {
            // The token sits in the arguments array like any other value. Refit recognises a
            // CancellationToken parameter and uses it to cancel the send, not as request data.
            var arguments = new object[] { bookingId,cancellationToken };
            var func = requestBuilder.BuildRestResultFuncForMethod("GetBookingDetails", new Type[] { typeof(string), typeof(System.Threading.CancellationToken) });
            return (Task<HttpResponseMessage>)func(Client, arguments);
        }

        /// <inheritdoc />
        System.Threading.Tasks.Task<System.Net.Http.HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.IBookingApi.GetBookingInvites(string bookingId,System.Threading.CancellationToken cancellationToken)
        {
            // GetBookingInvites accepts a token, but MakeBookingInvites below does not. Only reads
            // of invites can be cancelled by the caller.
            var arguments = new object[] { bookingId,cancellationToken };
            var func = requestBuilder.BuildRestResultFuncForMethod("GetBookingInvites", new Type[] { typeof(string), typeof(System.Threading.CancellationToken) });
            return (Task<HttpResponseMessage>)func(Client, arguments);
        }

        /// <inheritdoc />
        System.Threading.Tasks.Task<System.Net.Http.HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.IBookingApi.MakeBookingInvites(string bookingId,GalroNex.Pantheon.Api.PantheonApi.Dto.Booking.MeetingInviteDto invite)
        {
            // Without a token, this invite request cannot be cancelled through a token once
            // started. Any timeout comes only from the HttpClient's own settings.
            var arguments = new object[] { bookingId,invite };
            var func = requestBuilder.BuildRestResultFuncForMethod("MakeBookingInvites", new Type[] { typeof(string), typeof(GalroNex.Pantheon.Api.PantheonApi.Dto.Booking.MeetingInviteDto) });
            return (Task<HttpResponseMessage>)func(Client, arguments);
        }

        /// <inheritdoc />
        System.Threading.Tasks.Task<System.Net.Http.HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.IBookingApi.RequestBookingCancellation(GalroNex.Pantheon.Api.PantheonApi.Dto.Booking.BookingCancellationDto bookingCancellationDto,System.Threading.CancellationToken cancellationToken)
        {
            // This body is the same as the public RequestBookingCancellation above. The two must
            // be kept in step, because which one runs depends only on whether the caller holds the
            // class or the interface.
            var arguments = new object[] { bookingCancellationDto,cancellationToken };
            var func = requestBuilder.BuildRestResultFuncForMethod("RequestBookingCancellation", new Type[] { typeof(GalroNex.Pantheon.Api.PantheonApi.Dto.Booking.BookingCancellationDto), typeof(System.Threading.CancellationToken) });
            return (Task<HttpResponseMessage>)func(Client, arguments);
        }

        /// <inheritdoc />
        System.Threading.Tasks.Task<System.Net.Http.HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.IBookingApi.ConfirmCancelBooking(string cancellationEnquiryId)
        {
            // This has the same body as the public ConfirmCancelBooking: one string argument and
            // no token. A change to the interface signature must be reflected in both Type arrays.
            var arguments = new object[] { cancellationEnquiryId };
            var func = requestBuilder.BuildRestResultFuncForMethod("ConfirmCancelBooking", new Type[] { typeof(string) });
            return (Task<HttpResponseMessage>)func(Client, arguments);
        }

        /// <inheritdoc />
        System.Threading.Tasks.Task<System.Net.Http.HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.IBookingApi.GetCalendarEvent(string bookingId)
        {
            // This mirrors the public GetCalendarEvent. Both look up the request by the name
            // GetCalendarEvent and the single typeof(string).
            var arguments = new object[] { bookingId };
            var func = requestBuilder.BuildRestResultFuncForMethod("GetCalendarEvent", new Type[] { typeof(string) });
            return (Task<HttpResponseMessage>)func(Client, arguments);
        }

        /// <inheritdoc />
        System.Threading.Tasks.Task<System.Net.Http.HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.IBookingApi.GetBookingServices(string bookingId)
        {
            // This single-id overload is selected by a Type array of just typeof(string). Adding a
            // token type here without changing the interface would fail to match any method.
            var arguments = new object[] { bookingId };
            var func = requestBuilder.BuildRestResultFuncForMethod("GetBookingServices", new Type[] { typeof(string) });
            return (Task<HttpResponseMessage>)func(Client, arguments);
        }

        /// <inheritdoc />
        System.Threading.Tasks.Task<System.Net.Http.HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.IBookingApi.GetBookingServices(string[] bookingIds,System.Threading.CancellationToken cancellationToken)
        {
            // The string[] is stored as one element of the array, not spread into it. It therefore
            // lines up with the single typeof(string[]) entry, and the token falls at index 1.
            var arguments = new object[] { bookingIds,cancellationToken };
            var func = requestBuilder.BuildRestResultFuncForMethod("GetBookingServices", new Type[] { typeof(string[]), typeof(System.Threading.CancellationToken) });
            return (Task<HttpResponseMessage>)func(Client, arguments);
        }

        /// <inheritdoc />
        System.Threading.Tasks.Task<System.Net.Http.HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.IBookingApi.AddOrAmendBookingServices(string bookingId,GalroNex.Pantheon.Api.PantheonApi.Dto.Booking.AddOrAmendServicesRequestDto request)
        {
            // This has the same argument order as the public AddOrAmendBookingServices, with the
            // id first and the DTO second.
            var arguments = new object[] { bookingId,request };
            var func = requestBuilder.BuildRestResultFuncForMethod("AddOrAmendBookingServices", new Type[] { typeof(string), typeof(GalroNex.Pantheon.Api.PantheonApi.Dto.Booking.AddOrAmendServicesRequestDto) });
            return (Task<HttpResponseMessage>)func(Client, arguments);
        }

        /// <inheritdoc />
        System.Threading.Tasks.Task<System.Net.Http.HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.IBookingApi.DownloadBookingsReportDocument(GalroNex.Pantheon.Api.PantheonApi.Dto.Booking.BookingReportRequestDto reportRequest)
        {
            // This mirrors the public DownloadBookingsReportDocument. Both build the same request
            // from the single report DTO and return the raw response.
            var arguments = new object[] { reportRequest };
            var func = requestBuilder.BuildRestResultFuncForMethod("DownloadBookingsReportDocument", new Type[] { typeof(GalroNex.Pantheon.Api.PantheonApi.Dto.Booking.BookingReportRequestDto) });
            return (Task<HttpResponseMessage>)func(Client, arguments);
        }
        #endregion
    }

    /// <summary>
    /// These attributes keep the class out of code coverage, debugger stepping and editor
    /// completion. PreserveAttribute marks it to be kept when unused code is trimmed. None of them
    /// change how requests are built.
    /// </summary>
    [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverageAttribute]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::RefitInternalGenerated.PreserveAttribute]
    [global::System.Reflection.ObfuscationAttribute(Exclude=true)]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
#pragma warning restore
    partial class GalroNexPantheonApiPantheonApiServicesICallDivertApi : global::GalroNex.Pantheon.Api.PantheonApi.Services.ICallDivertApi
    {
        /// <inheritdoc />
        public HttpClient Client { get; }

        /// <summary>
        /// requestBuilder is the only source of request functions in this class. It is assigned
        /// once in the constructor and is readonly, so every call on an instance uses the same
        /// builder.
        /// </summary>
        readonly IRequestBuilder requestBuilder;

        /// <inheritdoc />
        public GalroNexPantheonApiPantheonApiServicesICallDivertApi(HttpClient client, IRequestBuilder requestBuilder)
        {
            // Client is handed to every request function the class invokes. The base address,
            // headers and handlers configured on this HttpClient therefore apply to all of its
            // calls.
            Client = client;
            this.requestBuilder = requestBuilder;
        }

        #region Public Interface Methods
        /// <inheritdoc />
        public System.Threading.Tasks.Task<System.Net.Http.HttpResponseMessage> GetTelephonySettings(System.Threading.CancellationToken cancellationToken)
        {
            // The token is the only argument, so the request carries no caller-supplied data. The
            // one-entry Type array must match the interface parameter list exactly for the lookup
            // to succeed.
            var arguments = new object[] { cancellationToken };
            var func = requestBuilder.BuildRestResultFuncForMethod("GetTelephonySettings", new Type[] { typeof(System.Threading.CancellationToken) });
            return (Task<HttpResponseMessage>)func(Client, arguments);
        }

        /// <inheritdoc />
        public System.Threading.Tasks.Task<System.Net.Http.HttpResponseMessage> UpdateTelephonySettings(GalroNex.Pantheon.Api.PantheonApi.Dto.CallDivert.TelephonyCallDivertSettingsDto telephonyCallDivertSettings)
        {
            // The settings DTO is the sole argument and no token is accepted. This update cannot
            // be cancelled by the caller once it has started.
            var arguments = new object[] { telephonyCallDivertSettings };
            var func = requestBuilder.BuildRestResultFuncForMethod("UpdateTelephonySettings", new Type[] { typeof(GalroNex.Pantheon.Api.PantheonApi.Dto.CallDivert.TelephonyCallDivertSettingsDto) });
            return (Task<HttpResponseMessage>)func(Client, arguments);
        }

        /// <inheritdoc />
        public System.Threading.Tasks.Task<System.Net.Http.HttpResponseMessage> CreateTelephonyAssignment(GalroNex.Pantheon.Api.PantheonApi.Dto.CallDivert.CreateTelephonyAssignmentRequestDto createTelephonyAssignmentRequest)
        {
            // As with the other write methods in this class, no token is taken. The one DTO is the
            // request's only input.
            var arguments = new object[] { createTelephonyAssignmentRequest };
            var func = requestBuilder.BuildRestResultFuncForMethod("CreateTelephonyAssignment", new Type[] { typeof(GalroNex.Pantheon.Api.PantheonApi.Dto.CallDivert.CreateTelephonyAssignmentRequestDto) });
            return (Task<HttpResponseMessage>)func(Client, arguments);
        }

        /// <inheritdoc />
        public System.Threading.Tasks.Task<System.Net.Http.HttpResponseMessage> GetTelephonyAssignment(System.Threading.CancellationToken cancellationToken)
        {
            // GetTelephonyAssignment pairs with CreateTelephonyAssignment above. The read accepts
            // a token and the create does not.
            var arguments = new object[] { cancellationToken };
            var func = requestBuilder.BuildRestResultFuncForMethod("GetTelephonyAssignment", new Type[] { typeof(System.Threading.CancellationToken) });
            return (Task<HttpResponseMessage>)func(Client, arguments);
        }

        /// <inheritdoc />
        public System.Threading.Tasks.Task<System.Net.Http.HttpResponseMessage> GetLocationTelephonySettings(System.Threading.CancellationToken cancellationToken)
        {
            // This has the same shape as GetTelephonySettings, with only a token. The name string
            // is what separates the two requests.
            var arguments = new object[] { cancellationToken };
            var func = requestBuilder.BuildRestResultFuncForMethod("GetLocationTelephonySettings", new Type[] { typeof(System.Threading.CancellationToken) });
            return (Task<HttpResponseMessage>)func(Client, arguments);
        }

        /// <inheritdoc />
        public System.Threading.Tasks.Task<System.Net.Http.HttpResponseMessage> ChangeLocationTelephonySettings(GalroNex.Pantheon.Api.PantheonApi.Dto.CallDivert.ChangeLocationRequestDto changeLocationRequest)
        {
            // The change request DTO is the only argument. The matching Type array entry must name
            // ChangeLocationRequestDto for the lookup to find this method.
            var arguments = new object[] { changeLocationRequest };
            var func = requestBuilder.BuildRestResultFuncForMethod("ChangeLocationTelephonySettings", new Type[] { typeof(GalroNex.Pantheon.Api.PantheonApi.Dto.CallDivert.ChangeLocationRequestDto) });
            return (Task<HttpResponseMessage>)func(Client, arguments);
        }

        #endregion

        #region Explicit Interface Methods
        /// <inheritdoc />
        System.Threading.Tasks.Task<System.Net.Http.HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.ICallDivertApi.GetTelephonySettings(System.Threading.CancellationToken cancellationToken)
        {
            // Calls through an ICallDivertApi reference run these explicit implementations. Each
            // one repeats its public counterpart's arrays exactly.
            var arguments = new object[] { cancellationToken };
            var func = requestBuilder.BuildRestResultFuncForMethod("GetTelephonySettings", new Type[] { typeof(System.Threading.CancellationToken) });
            return (Task<HttpResponseMessage>)func(Client, arguments);
        }

        /// <inheritdoc />
        System.Threading.Tasks.Task<System.Net.Http.HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.ICallDivertApi.UpdateTelephonySettings(GalroNex.Pantheon.Api.PantheonApi.Dto.CallDivert.TelephonyCallDivertSettingsDto telephonyCallDivertSettings)
        {
            // This mirrors the public UpdateTelephonySettings, with a single DTO and no token.
            var arguments = new object[] { telephonyCallDivertSettings };
            var func = requestBuilder.BuildRestResultFuncForMethod("UpdateTelephonySettings", new Type[] { typeof(GalroNex.Pantheon.Api.PantheonApi.Dto.CallDivert.TelephonyCallDivertSettingsDto) });
            return (Task<HttpResponseMessage>)func(Client, arguments);
        }

        /// <inheritdoc />
        System.Threading.Tasks.Task<System.Net.Http.HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.ICallDivertApi.CreateTelephonyAssignment(GalroNex.Pantheon.Api.PantheonApi.Dto.CallDivert.CreateTelephonyAssignmentRequestDto createTelephonyAssignmentRequest)
        {
            // This mirrors the public CreateTelephonyAssignment. Both must list the same DTO type
            // for the lookup.
            var arguments = new object[] { createTelephonyAssignmentRequest };
            var func = requestBuilder.BuildRestResultFuncForMethod("CreateTelephonyAssignment", new Type[] { typeof(GalroNex.Pantheon.Api.PantheonApi.Dto.CallDivert.CreateTelephonyAssignmentRequestDto) });
            return (Task<HttpResponseMessage>)func(Client, arguments);
        }

        /// <inheritdoc />
        System.Threading.Tasks.Task<System.Net.Http.HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.ICallDivertApi.GetTelephonyAssignment(System.Threading.CancellationToken cancellationToken)
        {
            // This mirrors the public GetTelephonyAssignment, with the token as the only argument.
            var arguments = new object[] { cancellationToken };
            var func = requestBuilder.BuildRestResultFuncForMethod("GetTelephonyAssignment", new Type[] { typeof(System.Threading.CancellationToken) });
            return (Task<HttpResponseMessage>)func(Client, arguments);
        }

        /// <inheritdoc />
        System.Threading.Tasks.Task<System.Net.Http.HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.ICallDivertApi.GetLocationTelephonySettings(System.Threading.CancellationToken cancellationToken)
        {
            // This mirrors the public GetLocationTelephonySettings, again with a token only.
            var arguments = new object[] { cancellationToken };
            var func = requestBuilder.BuildRestResultFuncForMethod("GetLocationTelephonySettings", new Type[] { typeof(System.Threading.CancellationToken) });
            return (Task<HttpResponseMessage>)func(Client, arguments);
        }

        /// <inheritdoc />
        System.Threading.Tasks.Task<System.Net.Http.HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.ICallDivertApi.ChangeLocationTelephonySettings(GalroNex.Pantheon.Api.PantheonApi.Dto.CallDivert.ChangeLocationRequestDto changeLocationRequest)
        {
            // This mirrors the public ChangeLocationTelephonySettings, with the DTO as the single
            // argument.
            var arguments = new object[] { changeLocationRequest };
            var func = requestBuilder.BuildRestResultFuncForMethod("ChangeLocationTelephonySettings", new Type[] { typeof(GalroNex.Pantheon.Api.PantheonApi.Dto.CallDivert.ChangeLocationRequestDto) });
            return (Task<HttpResponseMessage>)func(Client, arguments);
        }
        #endregion
    }

    [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverageAttribute]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::RefitInternalGenerated.PreserveAttribute]
    [global::System.Reflection.ObfuscationAttribute(Exclude=true)]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
#pragma warning restore
    partial class GalroNexPantheonApiPantheonApiServicesICaptchaApi : global::GalroNex.Pantheon.Api.PantheonApi.Services.ICaptchaApi
    {
        /// <inheritdoc />
        public HttpClient Client { get; }

        /// <summary>
        /// This builder field is set once and is readonly. Its only use is to look up the request
        /// function for GetCaptchaProvider.
        /// </summary>
        readonly IRequestBuilder requestBuilder;

        /// <inheritdoc />
        public GalroNexPantheonApiPantheonApiServicesICaptchaApi(HttpClient client, IRequestBuilder requestBuilder)
        {
            // The constructor stores the HttpClient and builder without further work. Requests are
            // built only when a method is called.
            Client = client;
            this.requestBuilder = requestBuilder;
        }

        #region Public Interface Methods
        /// <inheritdoc />
        public System.Threading.Tasks.Task<System.Net.Http.HttpResponseMessage> GetCaptchaProvider(System.Threading.CancellationToken cancellationToken)
        {
            // This class has a single operation, carrying only a token. The request needs no
            // caller data beyond what the interface attributes define.
            var arguments = new object[] { cancellationToken };
            var func = requestBuilder.BuildRestResultFuncForMethod("GetCaptchaProvider", new Type[] { typeof(System.Threading.CancellationToken) });
            return (Task<HttpResponseMessage>)func(Client, arguments);
        }

        #endregion

        #region Explicit Interface Methods
        /// <inheritdoc />
        System.Threading.Tasks.Task<System.Net.Http.HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.ICaptchaApi.GetCaptchaProvider(System.Threading.CancellationToken cancellationToken)
        {
            // This explicit version is what runs when the call goes through an ICaptchaApi
            // reference. Its arrays match the public one above.
            var arguments = new object[] { cancellationToken };
            var func = requestBuilder.BuildRestResultFuncForMethod("GetCaptchaProvider", new Type[] { typeof(System.Threading.CancellationToken) });
            return (Task<HttpResponseMessage>)func(Client, arguments);
        }
        #endregion
    }

    [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverageAttribute]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::RefitInternalGenerated.PreserveAttribute]
    [global::System.Reflection.ObfuscationAttribute(Exclude=true)]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
#pragma warning restore
    partial class GalroNexPantheonApiPantheonApiServicesICentreApi : global::GalroNex.Pantheon.Api.PantheonApi.Services.ICentreApi
    {
        /// <inheritdoc />
        public HttpClient Client { get; }

        /// <summary>
        /// This builder field is readonly and shared by all four centre methods on the instance.
        /// </summary>
        readonly IRequestBuilder requestBuilder;

        /// <inheritdoc />
        public GalroNexPantheonApiPantheonApiServicesICentreApi(HttpClient client, IRequestBuilder requestBuilder)
        {
            // The HttpClient stored here determines where all centre requests are sent.
            Client = client;
            this.requestBuilder = requestBuilder;
        }

        #region Public Interface Methods
        /// <inheritdoc />
        public System.Threading.Tasks.Task<System.Net.Http.HttpResponseMessage> GetCentreByCentreNumber(int centreNumber,System.Threading.CancellationToken cancellationToken)
        {
            // centreNumber is boxed into the array, and typeof(int) in the Type array matches the
            // interface's int parameter.
            var arguments = new object[] { centreNumber,cancellationToken };
            var func = requestBuilder.BuildRestResultFuncForMethod("GetCentreByCentreNumber", new Type[] { typeof(int), typeof(System.Threading.CancellationToken) });
            return (Task<HttpResponseMessage>)func(Client, arguments);
        }

        /// <inheritdoc />
        public System.Threading.Tasks.Task<System.Net.Http.HttpResponseMessage> GetCentreImagesByCentreNumber(int centreNumber,System.Nullable<int> width,System.Nullable<int> height,System.Threading.CancellationToken cancellationToken)
        {
            // width and height are Nullable<int>. A null value becomes a null reference in the
            // array, while a value such as 300 is boxed as an int 300. The Type array names
            // typeof(Nullable<int>) twice, so the lookup matches the nullable parameters.
            var arguments = new object[] { centreNumber,width,height,cancellationToken };
            var func = requestBuilder.BuildRestResultFuncForMethod("GetCentreImagesByCentreNumber", new Type[] { typeof(int), typeof(System.Nullable<int>), typeof(System.Nullable<int>), typeof(System.Threading.CancellationToken) });
            return (Task<HttpResponseMessage>)func(Client, arguments);
        }

        /// <inheritdoc />
        public System.Threading.Tasks.Task<System.Net.Http.HttpResponseMessage> GetWorkingSchedule(int centreNumber,System.Threading.CancellationToken cancellationToken)
        {
            // This has the same parameter types as GetCentreByCentreNumber, so only the name
            // string picks the working-schedule request.
            var arguments = new object[] { centreNumber,cancellationToken };
            var func = requestBuilder.BuildRestResultFuncForMethod("GetWorkingSchedule", new Type[] { typeof(int), typeof(System.Threading.CancellationToken) });
            return (Task<HttpResponseMessage>)func(Client, arguments);
        }

        /// <inheritdoc />
        public System.Threading.Tasks.Task<System.Net.Http.HttpResponseMessage> SubmitEnquiry(GalroNex.Pantheon.Api.PantheonApi.Dto.Centres.EnquiryDto enquiryDto,int centreNumber)
        {
            // Here the DTO precedes centreNumber, unlike the other centre methods where the number
            // comes first. Both arrays follow that same order, and no token is accepted.
            var arguments = new object[] { enquiryDto,centreNumber };
            var func = requestBuilder.BuildRestResultFuncForMethod("SubmitEnquiry", new Type[] { typeof(GalroNex.Pantheon.Api.PantheonApi.Dto.Centres.EnquiryDto), typeof(int) });
            return (Task<HttpResponseMessage>)func(Client, arguments);
        }

        #endregion
    }
}
}
#pragma warning restore
