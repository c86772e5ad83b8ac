using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments;
using GalroNex.Pantheon.Models.Models.Invitation;

namespace GalroNex.Pantheon.Core.Abstractions.Contracts.Managers
{
    /// <summary>
    /// Invitation Data Manager
    /// </summary>
    public interface IInvitationManager : IManager
    {
        #region - Properties -

        /// <summary>
        /// Set after AcceptInvitation succeeds; the company setup stepper uses it to choose its
        /// steps.
        /// </summary>
        bool InvitationAccepted { get; set; }

        /// <summary>
        /// Set together with ContactId, AccountId and Token for the current invitation.
        /// </summary>
        bool InvitedAsAdmin { get; set; }
        string ContactId { get; set; }
        string AccountId { get; set; }
        /// <summary>
        /// Sent in place of the session when UseRegistrationToken is true.
        /// </summary>
        string Token { get; set; }
        bool UseRegistrationToken { get; }

        #endregion

        #region - Methods -

        /// <summary>
        /// Returns the invitations that the accept and reject methods take.
        /// </summary>
        Task<System.Collections.Generic.IEnumerable<Invite>> GetInvitations(CancellationToken cancellationToken);

        /// <summary>
        /// Gets invitation status information.
        /// </summary>
        /// <param name="invitationId">Id of an invitation.</param>
        /// <returns>Invitation status response.</returns>
        Task<InviteeStatusResponse> GetInviteeStatus(string invitationId);

        /// <summary>
        /// Get account payment methods available to the invited guest.
        /// </summary>
        /// <returns>Payment methods available to the invited guest.</returns>
        Task<System.Collections.Generic.IEnumerable<PaymentMethodType>> GetPaymentMethods();

        /// <summary>
        /// Rejects an invitation to the account.
        /// </summary>
        /// <param name="invitation">Invitation from the <see cref="IInvitationManager.GetInvitations"/> method.</param>
        /// <param name="isRegistration">Use RegistrationToken.</param>
        /// <returns>Acceptance status.</returns>
        /// <exception cref="T:GalroNex.Pantheon.Core.Managers.RejectInviteException" />
        Task<bool> RejectInvitation(Invite invitation, bool isRegistration);

        /// <summary>
        /// Accepts an invitation to an account.
        /// </summary>
        /// <param name="invitation">Invitation from the <see cref="IInvitationManager.GetInvitations"/> method.</param>
        /// <param name="accountId">Account id.</param>
        /// <param name="isRegistration">Use RegistrationToken.</param>
        /// <returns>Acceptance status.</returns>
        /// <exception cref="T:GalroNex.Pantheon.Core.Managers.AcceptInviteException" />
        Task<(bool Result, bool ChangeAccount)> AcceptInvitation(Invite invitation, string accountId, bool isRegistration);

        /// <summary>
        /// Changes account to authenticated guest.
        /// </summary>
        /// <returns>Switch status.</returns>
        Task<bool> SwitchAccount();
        #endregion
    }
}
