/*
 * Declares the phone-system calls for Refit to implement. They read and change call-divert
 * settings, telephony assignments and location settings. The reads accept a cancellation token,
 * and the PUT and POST calls send their DTO as the JSON body.
 */
namespace GalroNex.Pantheon.Api.PantheonApi.Services
{
    using System.Net.Http;
    using System.Threading;
    using System.Threading.Tasks;
    using Dto.CallDivert;
    using Refit;

    [Headers("Accept: application/json", "Content-Type: application/json")]
    public interface ICallDivertApi
    {
        [Get("/phonesystem/settings")]
        Task<HttpResponseMessage> GetTelephonySettings(CancellationToken cancellationToken);

        [Put("/phonesystem/settings")]
        Task<HttpResponseMessage> UpdateTelephonySettings([Body] TelephonyCallDivertSettingsDto telephonyCallDivertSettings);

        [Post("/phonesystem/settings/assignment")]
        Task<HttpResponseMessage> CreateTelephonyAssignment([Body] CreateTelephonyAssignmentRequestDto createTelephonyAssignmentRequest);

        [Get("/phonesystem/settings/assignment")]
        Task<HttpResponseMessage> GetTelephonyAssignment(CancellationToken cancellationToken);

        /// <summary>
        /// Sends the same GET request as GetTelephonySettings.
        /// </summary>
        [Get("/phonesystem/settings")]
        Task<HttpResponseMessage> GetLocationTelephonySettings(CancellationToken cancellationToken);

        [Put("/phonesystem/settings/location")]
        Task<HttpResponseMessage> ChangeLocationTelephonySettings([Body] ChangeLocationRequestDto changeLocationRequest);
    }
}
