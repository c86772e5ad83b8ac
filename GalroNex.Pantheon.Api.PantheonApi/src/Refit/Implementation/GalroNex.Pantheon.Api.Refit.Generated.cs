/*
 * Implements six service interfaces (static references, surveys, switchable accounts, temporary
 * reservations, titles and transactions) as thin Refit clients that turn each interface call into
 * one HTTP request. Every request method packs its parameters into an object array. It then asks
 * the IRequestBuilder for a delegate matched to the interface method by name and parameter types,
 * and invokes that delegate with the class's HttpClient. Each returns Task<HttpResponseMessage>,
 * so callers get the raw response message and read its body themselves. Every call reads Client
 * and requestBuilder, so both must be set before any request method runs.
 */
#pragma warning disable
namespace Refit.Implementation
{
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;
    using System.Net.Http;
    using System.Net.Http.Headers;
    using System.Text.Json;
    using System.Threading;
    using System.Threading.Tasks;
    using System.Linq;
    using System.Collections.Generic;
    using System.Reflection;

    using Refit;
    #nullable enable

    /// <inheritdoc />
    [Obfuscation(Exclude = true)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [DebuggerNonUserCode]
    [global::RefitInternalGenerated.Preserve]
    [ExcludeFromCodeCoverage]
    static partial class Generated
    {
        /// <inheritdoc />
        partial class GalroNexPantheonApiPantheonApiServicesIStaticReferencesApi
            : global::GalroNex.Pantheon.Api.PantheonApi.Services.IStaticReferencesApi
        {
            /// <inheritdoc />
            Task<HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.IStaticReferencesApi.GetCurrencies()
            {
                // GetCurrencies has no parameters, so the argument array is empty. The builder
                // still receives an empty Type array, which lets it pick the parameterless method
                // named GetCurrencies on IStaticReferencesApi.
                var arguments = new object[] { };
                // The HTTP verb and relative path are not decided here. The builder reads them
                // from the Refit attributes on the interface method it finds under this name and
                // signature.
                var func = requestBuilder.BuildRestResultFuncForMethod("GetCurrencies", new Type[] {  });
                // Invoking the delegate sends the request through Client. The delegate returns an
                // object, so the cast to Task<HttpResponseMessage> relies on the builder having
                // made it for a method with that return type; any other type would throw
                // InvalidCastException here.
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }

            /// <summary>
            /// This explicit interface implementation can only be reached through an
            /// IStaticReferencesApi reference, not through the class type.
            /// </summary>
            Task<HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.IStaticReferencesApi.GetTimeZones()
            {
                // GetTimeZones follows the same path as GetCurrencies. Only the method name passed
                // to the builder differs, and that name alone selects the request.
                var arguments = new object[] { };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetTimeZones", new Type[] {  });
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }
        }

        /// <inheritdoc />
        [Obfuscation(Exclude = true)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerNonUserCode]
        [global::RefitInternalGenerated.Preserve]
        [ExcludeFromCodeCoverage]
        class GalroNexPantheonApiPantheonApiServicesISurveyApi
            : global::GalroNex.Pantheon.Api.PantheonApi.Services.ISurveyApi
        {
            /// <inheritdoc />
            public HttpClient Client { get; }
            /// <inheritdoc />
            readonly IRequestBuilder requestBuilder;

            /// <inheritdoc />
            public GalroNexPantheonApiPantheonApiServicesISurveyApi(HttpClient client, IRequestBuilder requestBuilder)
            {
                // Refit combines the relative path from the interface attributes with this
                // client's BaseAddress, so the client's configuration decides which host every
                // survey call reaches.
                Client = client;
                // This class holds no delegate of its own. Each call asks the stored builder for a
                // delegate again, using the name and types it supplies.
                this.requestBuilder = requestBuilder;
            }

            /// <inheritdoc />
            public Task<HttpResponseMessage> GetSurveysAsync(CancellationToken cancellationToken)
            {
                // The CancellationToken is boxed into the object array along with any other
                // arguments. Refit recognises a CancellationToken parameter and uses it to cancel
                // the send, rather than turning it into part of the request.
                var arguments = new object[] { cancellationToken };
                // The Type array must list the parameter types in the interface's declared order.
                // The builder matches on name plus these types, so a mismatch stops it from
                // matching the method.
                var func = requestBuilder.BuildRestResultFuncForMethod("GetSurveysAsync", new Type[] { typeof(CancellationToken) });
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }

            /// <inheritdoc />
            public Task<HttpResponseMessage> SendSurveyActionAsync(global::GalroNex.Pantheon.Api.PantheonApi.Dto.Survey.SurveyActionRequestDto surveyAction)
            {
                // The survey action DTO is passed as given. Whether it becomes the request body or
                // query values is decided by the builder from the interface method's attributes
                // and verb, not by this code.
                var arguments = new object[] { surveyAction };
                var func = requestBuilder.BuildRestResultFuncForMethod("SendSurveyActionAsync", new Type[] { typeof(global::GalroNex.Pantheon.Api.PantheonApi.Dto.Survey.SurveyActionRequestDto) });
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }
            /// <summary>
            /// When code calls GetSurveysAsync through an ISurveyApi reference, the call lands here
            /// rather than on the public method above. Both paths build the same request from the
            /// same name and types.
            /// </summary>
            Task<HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.ISurveyApi.GetSurveysAsync(CancellationToken cancellationToken)
            {
                var arguments = new object[] { cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetSurveysAsync", new Type[] { typeof(CancellationToken) });
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }

            /// <summary>
            /// Explicit implementation for callers holding ISurveyApi. Its body matches the public
            /// SendSurveyActionAsync, so a change to one must be mirrored in the other to keep
            /// interface and class callers consistent.
            /// </summary>
            Task<HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.ISurveyApi.SendSurveyActionAsync(global::GalroNex.Pantheon.Api.PantheonApi.Dto.Survey.SurveyActionRequestDto surveyAction)
            {
                var arguments = new object[] { surveyAction };
                var func = requestBuilder.BuildRestResultFuncForMethod("SendSurveyActionAsync", new Type[] { typeof(global::GalroNex.Pantheon.Api.PantheonApi.Dto.Survey.SurveyActionRequestDto) });
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }
        }

        /// <inheritdoc />
        [Obfuscation(Exclude = true)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerNonUserCode]
        [global::RefitInternalGenerated.Preserve]
        [ExcludeFromCodeCoverage]
        class GalroNexPantheonApiPantheonApiServicesISwitchableAccountsApi
            : global::GalroNex.Pantheon.Api.PantheonApi.Services.ISwitchableAccountsApi
        {
            /// <inheritdoc />
            public HttpClient Client { get; }
            /// <inheritdoc />
            readonly IRequestBuilder requestBuilder;

            /// <inheritdoc />
            public GalroNexPantheonApiPantheonApiServicesISwitchableAccountsApi(HttpClient client, IRequestBuilder requestBuilder)
            {
                // Same wiring as the other clients: the HttpClient supplies base address and
                // handlers for every switchable-account request.
                Client = client;
                this.requestBuilder = requestBuilder;
            }

            /// <inheritdoc />
            public Task<HttpResponseMessage> GetSwitchableAccount(CancellationToken cancellationToken)
            {
                // Only the token travels in the array, so the request carries no caller data
                // beyond what the interface attributes define.
                var arguments = new object[] { cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetSwitchableAccount", new Type[] { typeof(CancellationToken) });
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }

            /// <inheritdoc />
            public Task<HttpResponseMessage> GetAllAccounts(global::GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.AccountFilterRequestDto filters, CancellationToken cancellationToken)
            {
                // Positions in this array line up with the Type array below. For example,
                // GetAllAccounts(filters, token) gives arguments [filters, token] and types
                // [AccountFilterRequestDto, CancellationToken], and the builder reads filters as
                // parameter 0.
                var arguments = new object[] { filters, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetAllAccounts", new Type[] { typeof(global::GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.AccountFilterRequestDto), typeof(CancellationToken) });
                // The filter DTO is not validated here; a null filters value is simply boxed into
                // the array and handed to the builder.
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }

            /// <inheritdoc />
            public Task<HttpResponseMessage> GetFilterOptions(CancellationToken cancellationToken)
            {
                // GetFilterOptions shares its parameter list with GetSwitchableAccount, so only
                // the name string passed to the builder separates the two requests.
                var arguments = new object[] { cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetFilterOptions", new Type[] { typeof(CancellationToken) });
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }
            /// <summary>
            /// Reached through ISwitchableAccountsApi references; it builds the same request as the
            /// public GetSwitchableAccount.
            /// </summary>
            Task<HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.ISwitchableAccountsApi.GetSwitchableAccount(CancellationToken cancellationToken)
            {
                var arguments = new object[] { cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetSwitchableAccount", new Type[] { typeof(CancellationToken) });
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }

            /// <summary>
            /// Interface-side counterpart of GetAllAccounts. The argument order and Type array must
            /// stay identical to the public version so both produce the same request.
            /// </summary>
            Task<HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.ISwitchableAccountsApi.GetAllAccounts(global::GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.AccountFilterRequestDto filters, CancellationToken cancellationToken)
            {
                var arguments = new object[] { filters, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetAllAccounts", new Type[] { typeof(global::GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.AccountFilterRequestDto), typeof(CancellationToken) });
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }

            /// <summary>
            /// Interface-side counterpart of GetFilterOptions, reached only through an
            /// ISwitchableAccountsApi reference.
            /// </summary>
            Task<HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.ISwitchableAccountsApi.GetFilterOptions(CancellationToken cancellationToken)
            {
                var arguments = new object[] { cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetFilterOptions", new Type[] { typeof(CancellationToken) });
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }
        }

        /// <inheritdoc />
        [Obfuscation(Exclude = true)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerNonUserCode]
        [global::RefitInternalGenerated.Preserve]
        [ExcludeFromCodeCoverage]
        class GalroNexPantheonApiPantheonApiServicesITemporaryReservationApi
            : global::GalroNex.Pantheon.Api.PantheonApi.Services.ITemporaryReservationApi
        {
            /// <inheritdoc />
            public HttpClient Client { get; }
            /// <inheritdoc />
            readonly IRequestBuilder requestBuilder;

            /// <inheritdoc />
            public GalroNexPantheonApiPantheonApiServicesITemporaryReservationApi(HttpClient client, IRequestBuilder requestBuilder)
            {
                // The reservation client keeps the same two dependencies as the others. Every
                // reservation, slot and availability call below goes through this one HttpClient.
                Client = client;
                this.requestBuilder = requestBuilder;
            }

            /// <inheritdoc />
            public Task<HttpResponseMessage> MakeReservation(global::GalroNex.Pantheon.Api.PantheonApi.Dto.TemporaryReservation.MakeTemporaryReservationRequestDto request, CancellationToken cancellationToken)
            {
                // The make-reservation DTO comes first and the token second, matching the
                // interface's parameter order.
                var arguments = new object[] { request, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("MakeReservation", new Type[] { typeof(global::GalroNex.Pantheon.Api.PantheonApi.Dto.TemporaryReservation.MakeTemporaryReservationRequestDto), typeof(CancellationToken) });
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }

            /// <inheritdoc />
            public Task<HttpResponseMessage> ConfirmReservation(string temporaryReservationId, global::GalroNex.Pantheon.Api.PantheonApi.Dto.TemporaryReservation.ConfirmTemporaryReservationRequestDto request)
            {
                // ConfirmReservation takes no token, so the array holds only the reservation id
                // and the confirmation DTO.
                var arguments = new object[] { temporaryReservationId, request };
                // The string id either fills a path placeholder of the same name or, if the route
                // has none, is sent as a query value. The interface method's route decides which.
                var func = requestBuilder.BuildRestResultFuncForMethod("ConfirmReservation", new Type[] { typeof(string), typeof(global::GalroNex.Pantheon.Api.PantheonApi.Dto.TemporaryReservation.ConfirmTemporaryReservationRequestDto) });
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }

            /// <inheritdoc />
            public Task<HttpResponseMessage> RefreshReservation(string temporaryReservationId)
            {
                // RefreshReservation sends just the reservation id, so the array has a single
                // element and the Type array a single string.
                var arguments = new object[] { temporaryReservationId };
                var func = requestBuilder.BuildRestResultFuncForMethod("RefreshReservation", new Type[] { typeof(string) });
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }

            /// <inheritdoc />
            public Task<HttpResponseMessage> RepriceReservation(string temporaryReservationId, CancellationToken cancellationToken)
            {
                // Reprice pairs the id with a token, so the caller can cancel this request while
                // it is in flight.
                var arguments = new object[] { temporaryReservationId, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("RepriceReservation", new Type[] { typeof(string), typeof(CancellationToken) });
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }

            /// <inheritdoc />
            public Task<HttpResponseMessage> DeleteReservation(string temporaryReservationId, CancellationToken cancellationToken)
            {
                // DeleteReservation has the same parameter types as RepriceReservation. The name
                // string is the only thing telling the builder which request to build.
                var arguments = new object[] { temporaryReservationId, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("DeleteReservation", new Type[] { typeof(string), typeof(CancellationToken) });
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }

            /// <inheritdoc />
            public Task<HttpResponseMessage> ReleaseSlot(string temporaryReservationId, string slotId)
            {
                // Both arguments are strings, so type matching cannot catch a swapped order.
                // temporaryReservationId must stay at index 0 and slotId at index 1, or the values
                // reach the wrong parts of the request.
                var arguments = new object[] { temporaryReservationId, slotId };
                var func = requestBuilder.BuildRestResultFuncForMethod("ReleaseSlot", new Type[] { typeof(string), typeof(string) });
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }

            /// <inheritdoc />
            public Task<HttpResponseMessage> AddReservationSlots(string temporaryReservationId, global::GalroNex.Pantheon.Api.PantheonApi.Dto.Booking.CreateSlotsRequestDto createSlotsRequest, CancellationToken cancellationToken)
            {
                // Three arguments: index 0 is the reservation id, index 1 the slot-creation DTO
                // and index 2 the token. The Type array below lists the same three types in the
                // same order.
                var arguments = new object[] { temporaryReservationId, createSlotsRequest, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("AddReservationSlots", new Type[] { typeof(string), typeof(global::GalroNex.Pantheon.Api.PantheonApi.Dto.Booking.CreateSlotsRequestDto), typeof(CancellationToken) });
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }

            /// <inheritdoc />
            public Task<HttpResponseMessage> GetNextTimeSlot(string centreNumber, DateTime from)
            {
                // The DateTime is boxed into the object array. How it is formatted into the
                // request is left to the builder and its configured settings.
                var arguments = new object[] { centreNumber, from };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetNextTimeSlot", new Type[] { typeof(string), typeof(DateTime) });
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }

            /// <inheritdoc />
            public Task<HttpResponseMessage> AddSlots(string temporaryReservationId)
            {
                // AddSlots and AddReservationSlots differ in name and parameter count, so each
                // lookup resolves to its own interface method.
                var arguments = new object[] { temporaryReservationId };
                var func = requestBuilder.BuildRestResultFuncForMethod("AddSlots", new Type[] { typeof(string) });
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }

            /// <inheritdoc />
            public Task<HttpResponseMessage> CheckAvailability(string temporaryReservationId, global::GalroNex.Pantheon.Api.PantheonApi.Dto.TemporaryReservation.AvailabilityCheckDto availabilityCheckDto)
            {
                // CheckAvailability carries the reservation id and an availability DTO but no
                // token, so the array has two elements.
                var arguments = new object[] { temporaryReservationId, availabilityCheckDto };
                var func = requestBuilder.BuildRestResultFuncForMethod("CheckAvailability", new Type[] { typeof(string), typeof(global::GalroNex.Pantheon.Api.PantheonApi.Dto.TemporaryReservation.AvailabilityCheckDto) });
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }
            /// <summary>
            /// Interface-side MakeReservation. Calls through ITemporaryReservationApi land here; it
            /// repeats the public method's name, arguments and types exactly.
            /// </summary>
            Task<HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.ITemporaryReservationApi.MakeReservation(global::GalroNex.Pantheon.Api.PantheonApi.Dto.TemporaryReservation.MakeTemporaryReservationRequestDto request, CancellationToken cancellationToken)
            {
                var arguments = new object[] { request, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("MakeReservation", new Type[] { typeof(global::GalroNex.Pantheon.Api.PantheonApi.Dto.TemporaryReservation.MakeTemporaryReservationRequestDto), typeof(CancellationToken) });
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }

            /// <summary>
            /// Interface-side ConfirmReservation. It keeps the id-then-DTO order of the public
            /// version.
            /// </summary>
            Task<HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.ITemporaryReservationApi.ConfirmReservation(string temporaryReservationId, global::GalroNex.Pantheon.Api.PantheonApi.Dto.TemporaryReservation.ConfirmTemporaryReservationRequestDto request)
            {
                var arguments = new object[] { temporaryReservationId, request };
                var func = requestBuilder.BuildRestResultFuncForMethod("ConfirmReservation", new Type[] { typeof(string), typeof(global::GalroNex.Pantheon.Api.PantheonApi.Dto.TemporaryReservation.ConfirmTemporaryReservationRequestDto) });
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }

            /// <summary>
            /// Interface-side RefreshReservation with a single string argument.
            /// </summary>
            Task<HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.ITemporaryReservationApi.RefreshReservation(string temporaryReservationId)
            {
                var arguments = new object[] { temporaryReservationId };
                var func = requestBuilder.BuildRestResultFuncForMethod("RefreshReservation", new Type[] { typeof(string) });
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }

            /// <summary>
            /// Interface-side RepriceReservation; the token reaches the builder as the second
            /// argument.
            /// </summary>
            Task<HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.ITemporaryReservationApi.RepriceReservation(string temporaryReservationId, CancellationToken cancellationToken)
            {
                var arguments = new object[] { temporaryReservationId, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("RepriceReservation", new Type[] { typeof(string), typeof(CancellationToken) });
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }

            /// <summary>
            /// Interface-side DeleteReservation. As with the public version, only the name string
            /// distinguishes it from RepriceReservation.
            /// </summary>
            Task<HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.ITemporaryReservationApi.DeleteReservation(string temporaryReservationId, CancellationToken cancellationToken)
            {
                var arguments = new object[] { temporaryReservationId, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("DeleteReservation", new Type[] { typeof(string), typeof(CancellationToken) });
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }

            /// <summary>
            /// Interface-side ReleaseSlot. The two string arguments must stay in the same order as
            /// the public method.
            /// </summary>
            Task<HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.ITemporaryReservationApi.ReleaseSlot(string temporaryReservationId, string slotId)
            {
                var arguments = new object[] { temporaryReservationId, slotId };
                var func = requestBuilder.BuildRestResultFuncForMethod("ReleaseSlot", new Type[] { typeof(string), typeof(string) });
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }

            /// <summary>
            /// Interface-side AddReservationSlots, with the same three-element argument and type
            /// layout as the public method.
            /// </summary>
            Task<HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.ITemporaryReservationApi.AddReservationSlots(string temporaryReservationId, global::GalroNex.Pantheon.Api.PantheonApi.Dto.Booking.CreateSlotsRequestDto createSlotsRequest, CancellationToken cancellationToken)
            {
                var arguments = new object[] { temporaryReservationId, createSlotsRequest, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("AddReservationSlots", new Type[] { typeof(string), typeof(global::GalroNex.Pantheon.Api.PantheonApi.Dto.Booking.CreateSlotsRequestDto), typeof(CancellationToken) });
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }

            /// <summary>
            /// Interface-side GetNextTimeSlot. The centre number comes first and the DateTime
            /// second.
            /// </summary>
            Task<HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.ITemporaryReservationApi.GetNextTimeSlot(string centreNumber, DateTime from)
            {
                var arguments = new object[] { centreNumber, from };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetNextTimeSlot", new Type[] { typeof(string), typeof(DateTime) });
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }

            /// <summary>
            /// Interface-side AddSlots, reached only through an ITemporaryReservationApi reference.
            /// </summary>
            Task<HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.ITemporaryReservationApi.AddSlots(string temporaryReservationId)
            {
                var arguments = new object[] { temporaryReservationId };
                var func = requestBuilder.BuildRestResultFuncForMethod("AddSlots", new Type[] { typeof(string) });
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }

            /// <summary>
            /// Interface-side CheckAvailability, passing the id and the DTO in declared order.
            /// </summary>
            Task<HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.ITemporaryReservationApi.CheckAvailability(string temporaryReservationId, global::GalroNex.Pantheon.Api.PantheonApi.Dto.TemporaryReservation.AvailabilityCheckDto availabilityCheckDto)
            {
                var arguments = new object[] { temporaryReservationId, availabilityCheckDto };
                var func = requestBuilder.BuildRestResultFuncForMethod("CheckAvailability", new Type[] { typeof(string), typeof(global::GalroNex.Pantheon.Api.PantheonApi.Dto.TemporaryReservation.AvailabilityCheckDto) });
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }
        }

        /// <inheritdoc />
        [Obfuscation(Exclude = true)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerNonUserCode]
        [global::RefitInternalGenerated.Preserve]
        [ExcludeFromCodeCoverage]
        class GalroNexPantheonApiPantheonApiServicesITitleApi
            : global::GalroNex.Pantheon.Api.PantheonApi.Services.ITitleApi
        {
            /// <inheritdoc />
            public HttpClient Client { get; }
            /// <inheritdoc />
            readonly IRequestBuilder requestBuilder;

            /// <inheritdoc />
            public GalroNexPantheonApiPantheonApiServicesITitleApi(HttpClient client, IRequestBuilder requestBuilder)
            {
                // The title client wraps one endpoint, and the stored client and builder serve it
                // for both the public and the interface entry points.
                Client = client;
                this.requestBuilder = requestBuilder;
            }

            /// <inheritdoc />
            public Task<HttpResponseMessage> GetTitles(CancellationToken cancellationToken)
            {
                // GetTitles sends only a token, so the argument array holds one boxed
                // CancellationToken.
                var arguments = new object[] { cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetTitles", new Type[] { typeof(CancellationToken) });
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }
            /// <summary>
            /// Calls through ITitleApi arrive here and build the same request as the public
            /// GetTitles.
            /// </summary>
            Task<HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.ITitleApi.GetTitles(CancellationToken cancellationToken)
            {
                var arguments = new object[] { cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetTitles", new Type[] { typeof(CancellationToken) });
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }
        }

        /// <inheritdoc />
        [Obfuscation(Exclude = true)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerNonUserCode]
        [global::RefitInternalGenerated.Preserve]
        [ExcludeFromCodeCoverage]
        partial class GalroNexPantheonApiPantheonApiServicesITransactionsApi
            : global::GalroNex.Pantheon.Api.PantheonApi.Services.ITransactionsApi
        {
            /// <inheritdoc />
            public HttpClient Client { get; }
            /// <inheritdoc />
            readonly IRequestBuilder requestBuilder;

            /// <inheritdoc />
            public GalroNexPantheonApiPantheonApiServicesITransactionsApi(HttpClient client, IRequestBuilder requestBuilder)
            {
                // The transactions client keeps the same HttpClient and builder pair used by every
                // transaction request below.
                Client = client;
                this.requestBuilder = requestBuilder;
            }

            /// <inheritdoc />
            public Task<HttpResponseMessage> GetTransactions(global::GalroNex.Pantheon.Api.PantheonApi.Dto.Transactions.TransactionsRequestDto request, CancellationToken cancellationToken)
            {
                // GetTransactions and GetCentreTransactionSummary take identical parameter types,
                // so only the method name string selects which request is built.
                var arguments = new object[] { request, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetTransactions", new Type[] { typeof(global::GalroNex.Pantheon.Api.PantheonApi.Dto.Transactions.TransactionsRequestDto), typeof(CancellationToken) });
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }

            /// <inheritdoc />
            public Task<HttpResponseMessage> GetCentreTransactionSummary(global::GalroNex.Pantheon.Api.PantheonApi.Dto.Transactions.TransactionsRequestDto request, CancellationToken cancellationToken)
            {
                // Same request DTO and token layout as GetTransactions. The name
                // "GetCentreTransactionSummary" makes the builder use that method's own route and
                // verb.
                var arguments = new object[] { request, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetCentreTransactionSummary", new Type[] { typeof(global::GalroNex.Pantheon.Api.PantheonApi.Dto.Transactions.TransactionsRequestDto), typeof(CancellationToken) });
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }

            /// <inheritdoc />
            public Task<HttpResponseMessage> GetTransactionCountryCodes(CancellationToken cancellationToken)
            {
                // The only argument is the token, so the request content comes entirely from the
                // interface method's attributes.
                var arguments = new object[] { cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetTransactionCountryCodes", new Type[] { typeof(CancellationToken) });
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }

            /// <inheritdoc />
            public Task<HttpResponseMessage> GetMySummaryTransactions(string countryIsoCode, CancellationToken cancellationToken)
            {
                // The country code string is placed at index 0, ahead of the token, matching the
                // interface's parameter order.
                var arguments = new object[] { countryIsoCode, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetMySummaryTransactions", new Type[] { typeof(string), typeof(CancellationToken) });
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }

            /// <inheritdoc />
            public Task<HttpResponseMessage> GetInvoicesById(IEnumerable<string> invoiceNumbers, CancellationToken cancellationToken)
            {
                // The Type array lists IEnumerable<string> as declared rather than the runtime
                // type of invoiceNumbers. The lookup matches declared parameter types, so a
                // List<string> argument still resolves correctly.
                var arguments = new object[] { invoiceNumbers, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetInvoicesById", new Type[] { typeof(IEnumerable<string>), typeof(CancellationToken) });
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }
        }
    }
}
#pragma warning restore
