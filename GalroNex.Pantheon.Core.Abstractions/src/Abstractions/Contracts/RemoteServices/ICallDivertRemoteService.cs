/*
 * Remote service contract for call diversion and telephony. It reads, updates and toggles divert
 * phones, creates and reads telephony assignments, and reads telephone settings per location.
 */
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Models.Models.CallDivert;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices
{
    public interface ICallDivertRemoteService
    {
        Task<ResponseData<IReadOnlyList<CallDivertPhones>>> GetCallDivertPhonesAsync(CancellationToken cancellationToken = default);

        Task<ResponseData> UpdateCallDivertPhonesAsync(CallDivertPhones model);

        /// <summary>
        /// Sets the diversion active flag for one centre by number and returns a read-only list of
        /// divert phones.
        /// </summary>
        Task<ResponseData<IReadOnlyList<CallDivertPhones>>> ChangeCallDivertStatusAsync(int centreNumber, bool isActive);

        Task<ResponseData> CreateTelephonyAssignmentAsync(TelephonyAssignment model);

        Task<ResponseData<IReadOnlyList<TelephonyAssignmentModel>>> GetTelephonyAssignmentAsync(CancellationToken cancellationToken = default);

        Task<ResponseData<IReadOnlyList<TelephonyCallDivertCentre>>> GetLocationTelephoneSettingsAsync(CancellationToken cancellationToken = default);
    }
}
