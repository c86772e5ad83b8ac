/*
 * Contract for a manager that reads, registers and updates a registration profile, and fetches
 * payment method types and invitations. It holds a contact id, account id and token as settable
 * state. Results come back as tuples led by a success flag, and register and update also carry an
 * error message.
 */
using GalroNex.Pantheon.Models.Models.Accounts;
using GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments;
using GalroNex.Pantheon.Models.Models.Invitation;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace GalroNex.Pantheon.Core.Abstractions.Contracts.Managers
{
    public interface IProfileManager : IManager
    {
        string ContactId { get; set; }

        string AccountId { get; set; }

        string Token { get; set; }

        Task<RegistrationProfile> GetRegistrationProfile(CancellationToken cancellationToken = default);
        
        Task<IEnumerable<PaymentMethodType>> GetPaymentMethods();

        Task<(bool Success, string ErrorMessage)> RegisterProfile(RegistrationProfile profile, string cultureLCID);

        /// <summary>
        /// Besides the flag and error message, the update tuple also returns a ContactId, which the
        /// register tuple lacks.
        /// </summary>
        Task<(bool Success, string ContactId, string ErrorMessage)> 
            UpdateProfile(RegistrationProfile profile, string cultureLCID);

        Task<(bool Success, IList<Invite> Inivitations)> GetInvitations();

        Task<(bool Success, IList<Invite> Invitations, bool IsDirectoryClient, bool IsFirstTimeLogIn)> GetInvitationsAndContactInfo();
    }
}
