/*
 * Refit client for call-divert telephony settings, all under one base path. GET reads the
 * settings, PUT replaces them and POST creates an assignment. Two sub-paths read the assignments
 * and the location settings, and a PUT on /status changes the location settings. Responses come
 * back unparsed as HttpResponseMessage.
 */
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Api.PantheonApi.Dto.CallDivert;
using Refit;

namespace GalroNex.Pantheon.Api.PantheonApi.Services
{
    public interface ICallDivertApi
    {
        [Get("/CallDivertTelephonySettings")]
        Task<HttpResponseMessage> GetTelephonySettings(CancellationToken cancellationToken = default);

        /// <summary>
        /// The write calls in this interface take no cancellation token, so the caller can cancel
        /// only the reads.
        /// </summary>
        [Put("/CallDivertTelephonySettings")]
        Task<HttpResponseMessage> UpdateTelephonySettings([Body] TelephonyCallDivertSettingsDto telephonyCallDivertSettings);

        [Post("/CallDivertTelephonySettings")]
        Task<HttpResponseMessage> CreateTelephonyAssignment([Body] CreateTelephonyAssignmentRequestDto createTelephonyAssignmentRequest);

        [Get("/CallDivertTelephonySettings/assignments")]
        Task<HttpResponseMessage> GetTelephonyAssignment(CancellationToken cancellationToken = default);

        [Get("/CallDivertTelephonySettings/location")]
        Task<HttpResponseMessage> GetLocationTelephonySettings(CancellationToken cancellationToken = default);

        [Put("/CallDivertTelephonySettings/status")]
        Task<HttpResponseMessage> ChangeLocationTelephonySettings([Body] ChangeLocationRequestDto changeLocationRequest);

    }
}
