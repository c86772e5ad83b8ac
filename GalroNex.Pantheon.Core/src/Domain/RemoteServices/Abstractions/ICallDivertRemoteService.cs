using GalroNex.Pantheon.Core.Common.Data;
using GalroNex.Pantheon.Models.Models.CallDivert;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace GalroNex.Pantheon.Core.Domain.RemoteServices.Abstractions
{
    /// <summary>
    /// Interface for call divert remote service
    /// </summary>
    public interface ICallDivertRemoteService
    {
        /// <summary>
        /// Asynchronously gets call divert phones.
        /// </summary>
        /// <param name="cancellationToken">Cancellation token</param>
        /// <returns>The async task wrapping an API response containing <see cref="CallDivertPhones"/>.</returns>
        Task<ResponseData<IReadOnlyList<CallDivertPhones>>> GetCallDivertPhonesAsync(CancellationToken cancellationToken = default);

        /// <summary>
        /// Asynchronously updates call divert phones.
        /// </summary>
        /// <param name="model">Request model with phone numbers and call divert indicator</param>
        /// <returns>The async task wrapping an API response.</returns>
        Task<ResponseData> UpdateCallDivertPhonesAsync(CallDivertPhones model);

        /// <summary>
        /// Asynchronously changes the status of call divert to active/inactive
        /// </summary>
        /// <param name="centreNumber">Centre Number</param>
        /// <param name="isActive">Is Active</param>
        /// <returns>The async task wrapping an API response.</returns>
        Task<ResponseData<IReadOnlyList<CallDivertPhones>>> ChangeCallDivertStatusAsync(int centreNumber, bool isActive);

        /// <summary>
        /// Asynchronously creates telephony assignment request
        /// </summary>
        /// <param name="model">Request model to create telephony assignment</param>
        /// <returns>The async task wrapping an API response</returns>
        Task<ResponseData> CreateTelephonyAssignmentAsync(TelephonyAssignment model);

        /// <summary>
        /// Asynchronously gets telephony assignment
        /// </summary>
        /// <param name="cancellationToken">Cancellation token</param>
        /// <returns>The async task wrapping an API response containing <see cref="TelephonyAssignmentModel"/>.</returns>
        Task<ResponseData<IReadOnlyList<TelephonyAssignmentModel>>> GetTelephonyAssignmentAsync(CancellationToken cancellationToken = default);

        /// <summary>
        /// Asynchronously gets location specific telephone setings
        /// </summary>
        /// <param name="cancellationToken">Cancellation token</param>
        /// <returns>The async task wrapping an API response containing <see cref="TelephonyCallDivertCentre"/>.</returns>
        Task<ResponseData<IReadOnlyList<TelephonyCallDivertCentre>>> GetLocationTelephoneSettingsAsync(CancellationToken cancellationToken = default);
    }
}
