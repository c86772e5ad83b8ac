/*
 * Implements three HTTP client interfaces (network devices, network device usage reports, and
 * onboarding/authentication) by handing every call to Refit's request builder. Each method packs
 * its arguments into an object array in parameter order. It then asks the IRequestBuilder for a
 * request function keyed by the interface method's name and parameter types, runs that function
 * with the instance's HttpClient, and casts the untyped result to the method's declared task type.
 * The HTTP verb, route and serialization come from the interface's Refit metadata, not from this
 * code. Several methods exist both as public members and as explicit interface implementations;
 * calls through the interface reach the explicit ones.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Net.Http;
using System.Threading.Tasks;
using Refit;
using RefitInternalGenerated;
using GalroNex.Pantheon.Diagnostics;

namespace Refit.Implementation {
partial class Generated
{

            /// <inheritdoc />
            partial class GalroNexPantheonApiPantheonApiServicesINetworkDeviceApi
                : global::GalroNex.Pantheon.Api.PantheonApi.Services.INetworkDeviceApi
            {

        /// <inheritdoc />
        public Task<HttpResponseMessage> DeleteNetworkDevices(global::GalroNex.Pantheon.Api.PantheonApi.Dto.NetworkDevice.NetworkDevicesIdsDto networkDevicesIdsDto)
        {
            // The request function reads arguments by position, so this array must follow the
            // interface method's parameter order and line up with the Type array below; here the
            // single NetworkDevicesIdsDto is element 0.
            var arguments = new object[] { networkDevicesIdsDto };
            // The builder looks up the INetworkDeviceApi method named DeleteNetworkDevices whose
            // parameter types equal this array, and returns a function that builds and sends the
            // HTTP request described by that method's Refit attributes; the lookup depends on both
            // the name string and the types matching.
            var __func = requestBuilder.BuildRestResultFuncForMethod(
                "DeleteNetworkDevices",
                new Type[] { typeof(global::GalroNex.Pantheon.Api.PantheonApi.Dto.NetworkDevice.NetworkDevicesIdsDto) }
            );
            // The function returns object, so this direct cast must name exactly the interface's
            // return type Task<HttpResponseMessage>; any other type would throw
            // InvalidCastException at run time instead of failing to compile.
            return (Task<HttpResponseMessage>) __func(this.Client, arguments);
        }

        /// <inheritdoc />
        public Task<HttpResponseMessage> CreateNetworkDevice(global::GalroNex.Pantheon.Api.PantheonApi.Dto.NetworkDevice.CreateNetworkDeviceRequestDto createNetworkDeviceDto)
        {
            // This public method runs only when the caller holds the concrete class type. A call
            // through an INetworkDeviceApi reference binds to the explicit implementation with the
            // same signature further down, which builds the same request.
            var arguments = new object[] { createNetworkDeviceDto };
            var __func = requestBuilder.BuildRestResultFuncForMethod(
                "CreateNetworkDevice",
                new Type[] { typeof(global::GalroNex.Pantheon.Api.PantheonApi.Dto.NetworkDevice.CreateNetworkDeviceRequestDto) }
            );
            // The returned task is the send in progress; awaiting it yields the raw
            // HttpResponseMessage, which the caller reads for status and body.
            return (Task<HttpResponseMessage>) __func(this.Client, arguments);
        }

        /// <inheritdoc />
        public Task<HttpResponseMessage> UpdateNetworkDevice(global::GalroNex.Pantheon.Api.PantheonApi.Dto.NetworkDevice.UpdateNetworkDeviceRequestDto updateNetworkDeviceRequestDto, string id)
        {
            // The body DTO precedes id here, as in the signature; swapping them would put a string
            // at index 0, where the builder expects the UpdateNetworkDeviceRequestDto.
            var arguments = new object[] { updateNetworkDeviceRequestDto, id };
            // Both types form the lookup key: { UpdateNetworkDeviceRequestDto, string } picks the
            // interface method by its full signature, so a same-named method taking only the DTO
            // would not be selected.
            var __func = requestBuilder.BuildRestResultFuncForMethod(
                "UpdateNetworkDevice",
                new Type[] { typeof(global::GalroNex.Pantheon.Api.PantheonApi.Dto.NetworkDevice.UpdateNetworkDeviceRequestDto), typeof(string) }
            );
            return (Task<HttpResponseMessage>) __func(this.Client, arguments);
        }

        /// <inheritdoc />
        public Task<HttpResponseMessage> DeleteAll(System.String contactId)
        {
            // contactId is the only argument; whether it becomes a path segment or a query value
            // is decided by the interface method's attributes, not by this code.
            var arguments = new object[] { contactId };
            var __func = requestBuilder.BuildRestResultFuncForMethod(
                "DeleteAll",
                new Type[] { typeof(System.String) }
            );
            return (Task<HttpResponseMessage>) __func(this.Client, arguments);
        }

        /// <inheritdoc />
        public Task<HttpResponseMessage> GetNetworkDevice(string id)
        {
            // A single id string is passed; the matching Type array { string } ties it to the
            // one-parameter GetNetworkDevice.
            var arguments = new object[] { id };
            var __func = requestBuilder.BuildRestResultFuncForMethod(
                "GetNetworkDevice",
                new Type[] { typeof(string) }
            );
            return (Task<HttpResponseMessage>) __func(this.Client, arguments);
        }
        

        /// <inheritdoc />
        Task<HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.INetworkDeviceApi.GetFilteredNetworkDevices(global::GalroNex.Pantheon.Api.PantheonApi.Dto.NetworkDevice.NetworkDevicesRequestDto networkDevicesRequest, System.String continuationToken, System.Threading.CancellationToken cancellationToken)
        {
            // This method has no public counterpart, so it can be called only through
            // INetworkDeviceApi. The CancellationToken is placed in the argument array like any
            // other parameter; Refit hands it to the send instead of serializing it into the
            // request.
            var arguments = new object[] { networkDevicesRequest, continuationToken, cancellationToken };
            // CancellationToken must appear in the Type array because it is part of the signature;
            // leaving it out would describe a different, two-parameter method.
            var __func = requestBuilder.BuildRestResultFuncForMethod(
                "GetFilteredNetworkDevices",
                new Type[] { typeof(global::GalroNex.Pantheon.Api.PantheonApi.Dto.NetworkDevice.NetworkDevicesRequestDto), typeof(System.String), typeof(System.Threading.CancellationToken) }
            );
            return (Task<HttpResponseMessage>) __func(this.Client, arguments);
        }

        /// <inheritdoc />
        Task<HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.INetworkDeviceApi.DeleteNetworkDevices(global::GalroNex.Pantheon.Api.PantheonApi.Dto.NetworkDevice.NetworkDevicesIdsDto networkDevicesIdsDto)
        {
            // This explicit implementation is the body that runs when DeleteNetworkDevices is
            // called through an INetworkDeviceApi reference; it matches the public method above
            // step for step.
            var arguments = new object[] { networkDevicesIdsDto };
            var __func = requestBuilder.BuildRestResultFuncForMethod(
                "DeleteNetworkDevices",
                new Type[] { typeof(global::GalroNex.Pantheon.Api.PantheonApi.Dto.NetworkDevice.NetworkDevicesIdsDto) }
            );
            return (Task<HttpResponseMessage>) __func(this.Client, arguments);
        }

        /// <inheritdoc />
        Task<HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.INetworkDeviceApi.CreateNetworkDevice(global::GalroNex.Pantheon.Api.PantheonApi.Dto.NetworkDevice.CreateNetworkDeviceRequestDto createNetworkDeviceDto)
        {
            // This is the interface path for CreateNetworkDevice; it builds the same request as
            // the public method, so both call paths send identical requests.
            var arguments = new object[] { createNetworkDeviceDto };
            var __func = requestBuilder.BuildRestResultFuncForMethod(
                "CreateNetworkDevice",
                new Type[] { typeof(global::GalroNex.Pantheon.Api.PantheonApi.Dto.NetworkDevice.CreateNetworkDeviceRequestDto) }
            );
            return (Task<HttpResponseMessage>) __func(this.Client, arguments);
        }

        /// <inheritdoc />
        Task<HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.INetworkDeviceApi.UpdateNetworkDevice(global::GalroNex.Pantheon.Api.PantheonApi.Dto.NetworkDevice.UpdateNetworkDeviceRequestDto updateNetworkDeviceRequestDto, string id)
        {
            // This is the interface path for UpdateNetworkDevice; as in the public version, the
            // DTO comes first and id second.
            var arguments = new object[] { updateNetworkDeviceRequestDto, id };
            var __func = requestBuilder.BuildRestResultFuncForMethod(
                "UpdateNetworkDevice",
                new Type[] { typeof(global::GalroNex.Pantheon.Api.PantheonApi.Dto.NetworkDevice.UpdateNetworkDeviceRequestDto), typeof(string) }
            );
            return (Task<HttpResponseMessage>) __func(this.Client, arguments);
        }

        /// <inheritdoc />
        Task<HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.INetworkDeviceApi.DeleteAll(System.String contactId)
        {
            // This is the interface path for DeleteAll, with contactId as its only argument.
            var arguments = new object[] { contactId };
            var __func = requestBuilder.BuildRestResultFuncForMethod(
                "DeleteAll",
                new Type[] { typeof(System.String) }
            );
            return (Task<HttpResponseMessage>) __func(this.Client, arguments);
        }

        /// <inheritdoc />
        Task<HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.INetworkDeviceApi.GetNetworkDevice(string id)
        {
            // This is the interface path for GetNetworkDevice; the single id is passed by
            // position.
            var arguments = new object[] { id };
            var __func = requestBuilder.BuildRestResultFuncForMethod(
                "GetNetworkDevice",
                new Type[] { typeof(string) }
            );
            return (Task<HttpResponseMessage>) __func(this.Client, arguments);
        }
                }
        
[EditorBrowsable(EditorBrowsableState.Never)]
            [ExcludeFromCodeCoverage]
            [DebuggerNonUserCode]
            [Preserve]
            [global::System.Reflection.Obfuscation(Exclude=true)]
            /// <inheritdoc />
            partial class GalroNexPantheonApiPantheonApiServicesINetworkDeviceUsageApi
                : global::GalroNex.Pantheon.Api.PantheonApi.Services.INetworkDeviceUsageApi
            {


                /// <summary>
                /// Produces the request function for every method of this class; it is readonly, so
                /// only the constructor assigns it.
                /// </summary>
                private readonly IRequestBuilder requestBuilder;

                /// <inheritdoc />
                public HttpClient Client { get; }

                /// <inheritdoc />
                public GalroNexPantheonApiPantheonApiServicesINetworkDeviceUsageApi(HttpClient client, IRequestBuilder requestBuilder)
                {
                    // Client is get-only, so every report request from this instance goes through
                    // this one HttpClient with its configured base address and handlers.
                    Client = client;
                    // Store the builder before any method runs; every method below dereferences it
                    // on its first line.
                    this.requestBuilder = requestBuilder;
                }

                /// <inheritdoc />
                public Task<HttpResponseMessage> GetAvailablePeriods(System.Threading.CancellationToken cancellationToken)
        {
            // The array holds only the token, so this request carries no caller data beyond
            // cancellation; the Type array { CancellationToken } selects the matching overload.
            var arguments = new object[] { cancellationToken };
            var __func = requestBuilder.BuildRestResultFuncForMethod(
                "GetAvailablePeriods",
                new Type[] { typeof(System.Threading.CancellationToken) }
            );
            return (Task<HttpResponseMessage>) __func(this.Client, arguments);
        }

        /// <inheritdoc />
        public Task<HttpResponseMessage> DownloadCsvReport(global::GalroNex.Pantheon.Api.PantheonApi.Dto.NetworkDevice.NetworkDeviceUsageRequestDto requestDto)
        {
            var arguments = new object[] { requestDto };
            // DownloadCsvReport and DownloadAllCsvReport take the same
            // NetworkDeviceUsageRequestDto, so only the name string separates their lookups. A
            // wrong name would silently select the other endpoint if that name exists.
            var __func = requestBuilder.BuildRestResultFuncForMethod(
                "DownloadCsvReport",
                new Type[] { typeof(global::GalroNex.Pantheon.Api.PantheonApi.Dto.NetworkDevice.NetworkDeviceUsageRequestDto) }
            );
            // The CSV arrives as the body of the raw HttpResponseMessage; this code neither reads
            // nor parses it.
            return (Task<HttpResponseMessage>) __func(this.Client, arguments);
        }

        /// <inheritdoc />
        public Task<HttpResponseMessage> DownloadAllCsvReport(global::GalroNex.Pantheon.Api.PantheonApi.Dto.NetworkDevice.NetworkDeviceUsageRequestDto requestDto)
        {
            var arguments = new object[] { requestDto };
            var __func = requestBuilder.BuildRestResultFuncForMethod(
                "DownloadAllCsvReport",
                new Type[] { typeof(global::GalroNex.Pantheon.Api.PantheonApi.Dto.NetworkDevice.NetworkDeviceUsageRequestDto) }
            );
            return (Task<HttpResponseMessage>) __func(this.Client, arguments);
        }

        /// <inheritdoc />
        public Task<HttpResponseMessage> GetDailyReport(global::GalroNex.Pantheon.Api.PantheonApi.Dto.NetworkDevice.NetworkDeviceUsageRequestDto requestDto)
        {
            var arguments = new object[] { requestDto };
            // Every report method here shares the Type array { NetworkDeviceUsageRequestDto }. For
            // example, "GetDailyReport" and "GetAllDailyReport" differ only in the name string,
            // which alone picks the endpoint.
            var __func = requestBuilder.BuildRestResultFuncForMethod(
                "GetDailyReport",
                new Type[] { typeof(global::GalroNex.Pantheon.Api.PantheonApi.Dto.NetworkDevice.NetworkDeviceUsageRequestDto) }
            );
            return (Task<HttpResponseMessage>) __func(this.Client, arguments);
        }

        /// <inheritdoc />
        public Task<HttpResponseMessage> GetAllDailyReport(global::GalroNex.Pantheon.Api.PantheonApi.Dto.NetworkDevice.NetworkDeviceUsageRequestDto requestDto)
        {
            var arguments = new object[] { requestDto };
            var __func = requestBuilder.BuildRestResultFuncForMethod(
                "GetAllDailyReport",
                new Type[] { typeof(global::GalroNex.Pantheon.Api.PantheonApi.Dto.NetworkDevice.NetworkDeviceUsageRequestDto) }
            );
            return (Task<HttpResponseMessage>) __func(this.Client, arguments);
        }

        /// <inheritdoc />
        public Task<HttpResponseMessage> GetRunningTotalReport(global::GalroNex.Pantheon.Api.PantheonApi.Dto.NetworkDevice.NetworkDeviceUsageRequestDto requestDto)
        {
            var arguments = new object[] { requestDto };
            // The request is built from the same DTO as the daily reports; the running-total
            // behaviour comes only from the interface method this name selects.
            var __func = requestBuilder.BuildRestResultFuncForMethod(
                "GetRunningTotalReport",
                new Type[] { typeof(global::GalroNex.Pantheon.Api.PantheonApi.Dto.NetworkDevice.NetworkDeviceUsageRequestDto) }
            );
            return (Task<HttpResponseMessage>) __func(this.Client, arguments);
        }

        /// <inheritdoc />
        public Task<HttpResponseMessage> GetAllRunningTotalReport(global::GalroNex.Pantheon.Api.PantheonApi.Dto.NetworkDevice.NetworkDeviceUsageRequestDto requestDto)
        {
            var arguments = new object[] { requestDto };
            var __func = requestBuilder.BuildRestResultFuncForMethod(
                "GetAllRunningTotalReport",
                new Type[] { typeof(global::GalroNex.Pantheon.Api.PantheonApi.Dto.NetworkDevice.NetworkDeviceUsageRequestDto) }
            );
            return (Task<HttpResponseMessage>) __func(this.Client, arguments);
        }

        /// <inheritdoc />
        public Task<HttpResponseMessage> GetAverageDailyReport(global::GalroNex.Pantheon.Api.PantheonApi.Dto.NetworkDevice.NetworkDeviceUsageRequestDto requestDto)
        {
            var arguments = new object[] { requestDto };
            // This is the same pattern as the other reports: the DTO at index 0, and
            // "GetAverageDailyReport" as the sole distinguishing key.
            var __func = requestBuilder.BuildRestResultFuncForMethod(
                "GetAverageDailyReport",
                new Type[] { typeof(global::GalroNex.Pantheon.Api.PantheonApi.Dto.NetworkDevice.NetworkDeviceUsageRequestDto) }
            );
            return (Task<HttpResponseMessage>) __func(this.Client, arguments);
        }

        /// <inheritdoc />
        public Task<HttpResponseMessage> GetAllAverageDailyReport(global::GalroNex.Pantheon.Api.PantheonApi.Dto.NetworkDevice.NetworkDeviceUsageRequestDto requestDto)
        {
            var arguments = new object[] { requestDto };
            var __func = requestBuilder.BuildRestResultFuncForMethod(
                "GetAllAverageDailyReport",
                new Type[] { typeof(global::GalroNex.Pantheon.Api.PantheonApi.Dto.NetworkDevice.NetworkDeviceUsageRequestDto) }
            );
            return (Task<HttpResponseMessage>) __func(this.Client, arguments);
        }
        

        /// <inheritdoc />
        Task<HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.INetworkDeviceUsageApi.GetAvailablePeriods(System.Threading.CancellationToken cancellationToken)
        {
            // This explicit implementation runs when GetAvailablePeriods is called through
            // INetworkDeviceUsageApi; the token again travels in the argument array.
            var arguments = new object[] { cancellationToken };
            var __func = requestBuilder.BuildRestResultFuncForMethod(
                "GetAvailablePeriods",
                new Type[] { typeof(System.Threading.CancellationToken) }
            );
            return (Task<HttpResponseMessage>) __func(this.Client, arguments);
        }

        /// <inheritdoc />
        Task<HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.INetworkDeviceUsageApi.DownloadCsvReport(global::GalroNex.Pantheon.Api.PantheonApi.Dto.NetworkDevice.NetworkDeviceUsageRequestDto requestDto)
        {
            // This is the interface path for DownloadCsvReport; it must use the same name string
            // as the public method to reach the same endpoint.
            var arguments = new object[] { requestDto };
            var __func = requestBuilder.BuildRestResultFuncForMethod(
                "DownloadCsvReport",
                new Type[] { typeof(global::GalroNex.Pantheon.Api.PantheonApi.Dto.NetworkDevice.NetworkDeviceUsageRequestDto) }
            );
            return (Task<HttpResponseMessage>) __func(this.Client, arguments);
        }

        /// <inheritdoc />
        Task<HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.INetworkDeviceUsageApi.DownloadAllCsvReport(global::GalroNex.Pantheon.Api.PantheonApi.Dto.NetworkDevice.NetworkDeviceUsageRequestDto requestDto)
        {
            var arguments = new object[] { requestDto };
            var __func = requestBuilder.BuildRestResultFuncForMethod(
                "DownloadAllCsvReport",
                new Type[] { typeof(global::GalroNex.Pantheon.Api.PantheonApi.Dto.NetworkDevice.NetworkDeviceUsageRequestDto) }
            );
            return (Task<HttpResponseMessage>) __func(this.Client, arguments);
        }

        /// <inheritdoc />
        Task<HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.INetworkDeviceUsageApi.GetDailyReport(global::GalroNex.Pantheon.Api.PantheonApi.Dto.NetworkDevice.NetworkDeviceUsageRequestDto requestDto)
        {
            var arguments = new object[] { requestDto };
            var __func = requestBuilder.BuildRestResultFuncForMethod(
                "GetDailyReport",
                new Type[] { typeof(global::GalroNex.Pantheon.Api.PantheonApi.Dto.NetworkDevice.NetworkDeviceUsageRequestDto) }
            );
            return (Task<HttpResponseMessage>) __func(this.Client, arguments);
        }

        /// <inheritdoc />
        Task<HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.INetworkDeviceUsageApi.GetAllDailyReport(global::GalroNex.Pantheon.Api.PantheonApi.Dto.NetworkDevice.NetworkDeviceUsageRequestDto requestDto)
        {
            // This is the interface path for GetAllDailyReport; the request DTO is the only
            // argument.
            var arguments = new object[] { requestDto };
            var __func = requestBuilder.BuildRestResultFuncForMethod(
                "GetAllDailyReport",
                new Type[] { typeof(global::GalroNex.Pantheon.Api.PantheonApi.Dto.NetworkDevice.NetworkDeviceUsageRequestDto) }
            );
            return (Task<HttpResponseMessage>) __func(this.Client, arguments);
        }

        /// <inheritdoc />
        Task<HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.INetworkDeviceUsageApi.GetRunningTotalReport(global::GalroNex.Pantheon.Api.PantheonApi.Dto.NetworkDevice.NetworkDeviceUsageRequestDto requestDto)
        {
            var arguments = new object[] { requestDto };
            var __func = requestBuilder.BuildRestResultFuncForMethod(
                "GetRunningTotalReport",
                new Type[] { typeof(global::GalroNex.Pantheon.Api.PantheonApi.Dto.NetworkDevice.NetworkDeviceUsageRequestDto) }
            );
            return (Task<HttpResponseMessage>) __func(this.Client, arguments);
        }

        /// <inheritdoc />
        Task<HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.INetworkDeviceUsageApi.GetAllRunningTotalReport(global::GalroNex.Pantheon.Api.PantheonApi.Dto.NetworkDevice.NetworkDeviceUsageRequestDto requestDto)
        {
            var arguments = new object[] { requestDto };
            var __func = requestBuilder.BuildRestResultFuncForMethod(
                "GetAllRunningTotalReport",
                new Type[] { typeof(global::GalroNex.Pantheon.Api.PantheonApi.Dto.NetworkDevice.NetworkDeviceUsageRequestDto) }
            );
            return (Task<HttpResponseMessage>) __func(this.Client, arguments);
        }

        /// <inheritdoc />
        Task<HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.INetworkDeviceUsageApi.GetAverageDailyReport(global::GalroNex.Pantheon.Api.PantheonApi.Dto.NetworkDevice.NetworkDeviceUsageRequestDto requestDto)
        {
            var arguments = new object[] { requestDto };
            var __func = requestBuilder.BuildRestResultFuncForMethod(
                "GetAverageDailyReport",
                new Type[] { typeof(global::GalroNex.Pantheon.Api.PantheonApi.Dto.NetworkDevice.NetworkDeviceUsageRequestDto) }
            );
            return (Task<HttpResponseMessage>) __func(this.Client, arguments);
        }

        /// <inheritdoc />
        Task<HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.INetworkDeviceUsageApi.GetAllAverageDailyReport(global::GalroNex.Pantheon.Api.PantheonApi.Dto.NetworkDevice.NetworkDeviceUsageRequestDto requestDto)
        {
            // This is the interface path for GetAllAverageDailyReport, the last usage method; it
            // follows the same array, lookup and cast steps.
            var arguments = new object[] { requestDto };
            var __func = requestBuilder.BuildRestResultFuncForMethod(
                "GetAllAverageDailyReport",
                new Type[] { typeof(global::GalroNex.Pantheon.Api.PantheonApi.Dto.NetworkDevice.NetworkDeviceUsageRequestDto) }
            );
            return (Task<HttpResponseMessage>) __func(this.Client, arguments);
        }
                }
        
[EditorBrowsable(EditorBrowsableState.Never)]
            [ExcludeFromCodeCoverage]
            [DebuggerNonUserCode]
            [Preserve]
            [global::System.Reflection.Obfuscation(Exclude=true)]
            /// <inheritdoc />
            partial class GalroNexPantheonApiPantheonApiServicesIOnBoardingApi
                : global::GalroNex.Pantheon.Api.PantheonApi.Services.IOnBoardingApi
            {


                /// <summary>
                /// Readonly and set only in the constructor; every onboarding call builds its
                /// request through it.
                /// </summary>
                private readonly IRequestBuilder requestBuilder;

                /// <inheritdoc />
                public HttpClient Client { get; }

                /// <inheritdoc />
                public GalroNexPantheonApiPantheonApiServicesIOnBoardingApi(HttpClient client, IRequestBuilder requestBuilder)
                {
                    // Every onboarding and authentication request from this instance is sent with
                    // this HttpClient.
                    Client = client;
                    this.requestBuilder = requestBuilder;
                }

                /// <inheritdoc />
                public Task<HttpResponseMessage> GetLoginUrl(global::GalroNex.Pantheon.Api.PantheonApi.Dto.Authentication.LoginAuthParamsDto loginAuthParams, System.Threading.CancellationToken cancellationToken)
        {
            // The auth parameters come first and the token second; the Type array lists them in
            // the same order, so the builder matches the two-parameter GetLoginUrl.
            var arguments = new object[] { loginAuthParams, cancellationToken };
            var __func = requestBuilder.BuildRestResultFuncForMethod(
                "GetLoginUrl",
                new Type[] { typeof(global::GalroNex.Pantheon.Api.PantheonApi.Dto.Authentication.LoginAuthParamsDto), typeof(System.Threading.CancellationToken) }
            );
            return (Task<HttpResponseMessage>) __func(this.Client, arguments);
        }

        /// <inheritdoc />
        public Task<HttpResponseMessage> CreateTokenByAuthorizationCode(global::GalroNex.Pantheon.Api.PantheonApi.Dto.Authentication.CreateTokenByCodeRequestDto loginAuthParams)
        {
            // The lookup key uses the parameter's type, CreateTokenByCodeRequestDto, not its name,
            // so this selects the single-parameter CreateTokenByAuthorizationCode.
            var arguments = new object[] { loginAuthParams };
            var __func = requestBuilder.BuildRestResultFuncForMethod(
                "CreateTokenByAuthorizationCode",
                new Type[] { typeof(global::GalroNex.Pantheon.Api.PantheonApi.Dto.Authentication.CreateTokenByCodeRequestDto) }
            );
            return (Task<HttpResponseMessage>) __func(this.Client, arguments);
        }

        /// <inheritdoc />
        public Task<Refit.ApiResponse<System.Collections.Generic.IList<global::GalroNex.Pantheon.Api.PantheonApi.Dto.Common.LanguageDto>>> GetLanguages(System.Threading.CancellationToken cancellationToken)
        {
            // Only the cancellation token is passed; the language list comes back in the response,
            // not from any argument.
            var arguments = new object[] { cancellationToken };
            var __func = requestBuilder.BuildRestResultFuncForMethod(
                "GetLanguages",
                new Type[] { typeof(System.Threading.CancellationToken) }
            );
            // This is the only cast in the document to a type other than
            // Task<HttpResponseMessage>. Refit wraps the reply in ApiResponse, which carries the
            // status code and the deserialized list of LanguageDto, so the cast must spell out the
            // full generic type.
            return (Task<Refit.ApiResponse<System.Collections.Generic.IList<global::GalroNex.Pantheon.Api.PantheonApi.Dto.Common.LanguageDto>>>) __func(this.Client, arguments);
        }

        /// <inheritdoc />
        public Task<HttpResponseMessage> GetAllLanguages(System.Threading.CancellationToken cancellationToken)
        {
            // GetAllLanguages, unlike GetLanguages, returns the raw HttpResponseMessage, so the
            // caller deserializes the body itself.
            var arguments = new object[] { cancellationToken };
            var __func = requestBuilder.BuildRestResultFuncForMethod(
                "GetAllLanguages",
                new Type[] { typeof(System.Threading.CancellationToken) }
            );
            return (Task<HttpResponseMessage>) __func(this.Client, arguments);
        }

        /// <inheritdoc />
        public Task<HttpResponseMessage> GetTitles()
        {
            // With no parameters both arrays are empty; the empty Type array selects the
            // parameterless GetTitles.
            var arguments = new object[] {  };
            var __func = requestBuilder.BuildRestResultFuncForMethod(
                "GetTitles",
                new Type[] {  }
            );
            return (Task<HttpResponseMessage>) __func(this.Client, arguments);
        }

        /// <inheritdoc />
        public Task<HttpResponseMessage> ResetPassword(global::GalroNex.Pantheon.Api.PantheonApi.Dto.Authentication.ResetPasswordDto resetPasswordData)
        {
            // The reset data is the single argument, matched by its ResetPasswordDto type.
            var arguments = new object[] { resetPasswordData };
            var __func = requestBuilder.BuildRestResultFuncForMethod(
                "ResetPassword",
                new Type[] { typeof(global::GalroNex.Pantheon.Api.PantheonApi.Dto.Authentication.ResetPasswordDto) }
            );
            return (Task<HttpResponseMessage>) __func(this.Client, arguments);
        }

        /// <inheritdoc />
        public Task<HttpResponseMessage> SendPasswordResetInstructions(global::GalroNex.Pantheon.Api.PantheonApi.Dto.Authentication.SendResetPasswordInstructionRequestDto data)
        {
            // Each password-reset step uses its own DTO type, so the Type array and name together
            // pick the endpoint; this one sends SendResetPasswordInstructionRequestDto.
            var arguments = new object[] { data };
            var __func = requestBuilder.BuildRestResultFuncForMethod(
                "SendPasswordResetInstructions",
                new Type[] { typeof(global::GalroNex.Pantheon.Api.PantheonApi.Dto.Authentication.SendResetPasswordInstructionRequestDto) }
            );
            return (Task<HttpResponseMessage>) __func(this.Client, arguments);
        }

        /// <inheritdoc />
        public Task<HttpResponseMessage> ValidateResetPasswordVerificationCode(global::GalroNex.Pantheon.Api.PantheonApi.Dto.Authentication.ValidateVerificationCodeDto data)
        {
            // The verification code DTO is passed alone; ValidateVerificationCodeDto in the Type
            // array keys the lookup.
            var arguments = new object[] { data };
            var __func = requestBuilder.BuildRestResultFuncForMethod(
                "ValidateResetPasswordVerificationCode",
                new Type[] { typeof(global::GalroNex.Pantheon.Api.PantheonApi.Dto.Authentication.ValidateVerificationCodeDto) }
            );
            return (Task<HttpResponseMessage>) __func(this.Client, arguments);
        }

        /// <inheritdoc />
        public Task<HttpResponseMessage> GetRegistrationStatus(System.String email, System.String captchaToken)
        {
            // Both arguments are strings, so the Type array cannot catch a swap; putting
            // captchaToken before email would still match and would send each value in the other's
            // place.
            var arguments = new object[] { email, captchaToken };
            var __func = requestBuilder.BuildRestResultFuncForMethod(
                "GetRegistrationStatus",
                new Type[] { typeof(System.String), typeof(System.String) }
            );
            return (Task<HttpResponseMessage>) __func(this.Client, arguments);
        }

        /// <inheritdoc />
        public Task<HttpResponseMessage> VerifyCustomersEmail(global::GalroNex.Pantheon.Api.PantheonApi.Dto.Authentication.SendEmailVerificationRequestDto data)
        {
            // VerifyCustomersEmail is overloaded; this one-parameter form is selected by the Type
            // array { SendEmailVerificationRequestDto }.
            var arguments = new object[] { data };
            var __func = requestBuilder.BuildRestResultFuncForMethod(
                "VerifyCustomersEmail",
                new Type[] { typeof(global::GalroNex.Pantheon.Api.PantheonApi.Dto.Authentication.SendEmailVerificationRequestDto) }
            );
            return (Task<HttpResponseMessage>) __func(this.Client, arguments);
        }

        /// <inheritdoc />
        public Task<HttpResponseMessage> VerifyCustomersEmail(System.String token, global::GalroNex.Pantheon.Api.PantheonApi.Dto.Authentication.SendEmailVerificationRequestDto data)
        {
            // The two-parameter overload puts the token string first and the DTO second; the Type
            // array { string, SendEmailVerificationRequestDto } separates it from the
            // one-parameter form above even though both share the name.
            var arguments = new object[] { token, data };
            var __func = requestBuilder.BuildRestResultFuncForMethod(
                "VerifyCustomersEmail",
                new Type[] { typeof(System.String), typeof(global::GalroNex.Pantheon.Api.PantheonApi.Dto.Authentication.SendEmailVerificationRequestDto) }
            );
            // As in every method here, the untyped result is cast to the declared
            // Task<HttpResponseMessage> and returned without being awaited, so errors surface when
            // the caller awaits it.
            return (Task<HttpResponseMessage>) __func(this.Client, arguments);
        }
                }
            }
        }
