/*
 * Runs the invitation workflow for a user: listing invites, reading invitee status, accepting or
 * rejecting, and switching to the account an acceptance produces. The first successful acceptance
 * stores state on the manager (accepted flag, admin flag, contact id, account id), and
 * GetPaymentMethods and SwitchAccount read that state. When a Token is set, registration calls go
 * through the public invitation and registration payment services with that token. Other calls use
 * the invitation and payment services, which take no token.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.BillingAndPayments;
using GalroNex.Pantheon.Core.Abstractions.Base;
using GalroNex.Pantheon.Core.Abstractions.Contracts.Managers;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Core.Extensions.Extensions;
using GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments;
using GalroNex.Pantheon.Models.Models.Invitation;

namespace GalroNex.Pantheon.Core.Managers.Managers
{
    /// <summary>
    ///     Invitation Manager.
    /// </summary>
    public sealed class InvitationManager : BaseManager, IInvitationManager
    {
        #region Fields

        /// <summary>
        /// Set once in the constructor. The registration payment and public invitation services are
        /// the only ones given the Token.
        /// </summary>
        private readonly IRegistrationPaymentRemoteService _registrationPaymentRemoteService;
        private readonly IPublicInvitationRemoteService _publicInvitationRemoteService;
        private readonly IInvitationRemoteService _invitationRemoteService;
        private readonly ILoginRemoteService _loginRemoteService;
        private readonly IPaymentRemoteService _paymentRemoteService;

        #endregion

        #region Constructors

        /// <summary>
        ///     Creates a new instance of <see cref="InvitationManager" />.
        /// </summary>
        /// <param name="translator">An instance of <see cref="ITranslator" />.</param>
        /// <param name="toastService">An instance of <see cref="IToastService" />.</param>
        /// <param name="registrationPaymentRemoteService">Registration Payment remote service.</param>
        /// <param name="publicInvitationRemoteService">Public invitation remote service.</param>
        /// <param name="invitationRemoteService">Invitation remote service.</param>
        /// <param name="loginRemoteService">Login remote service.</param>
        /// <param name="paymentRemoteService">Payment remote service.</param>
        public InvitationManager(
            ITranslator translator,
            IToastService toastService,
            IRegistrationPaymentRemoteService registrationPaymentRemoteService,
            IPublicInvitationRemoteService publicInvitationRemoteService,
            IInvitationRemoteService invitationRemoteService,
            ILoginRemoteService loginRemoteService,
            IPaymentRemoteService paymentRemoteService)
            : base(translator, toastService)
        {
            _registrationPaymentRemoteService = registrationPaymentRemoteService;
            _publicInvitationRemoteService = publicInvitationRemoteService;
            _invitationRemoteService = invitationRemoteService;
            _loginRemoteService = loginRemoteService;
            _paymentRemoteService = paymentRemoteService;
        }

        #endregion

        #region Properties

        /// <summary>
        ///     Invitation Accepted.
        /// </summary>
        public bool InvitationAccepted { get; set; }

        /// <summary>
        ///     Invited As Admin.
        /// </summary>
        public bool InvitedAsAdmin { get; set; }

        /// <summary>
        ///     Contact Id.
        /// </summary>
        public string ContactId { get; set; }

        /// <summary>
        ///     Account Id.
        /// </summary>
        public string AccountId { get; set; }

        /// <summary>
        ///     Token.
        /// </summary>
        public string Token { get; set; }

        /// <summary>
        ///     Use Registration Token.
        /// </summary>
        public bool UseRegistrationToken => !Token.IsNullOrEmpty();

        #endregion

        #region Methods

        /// <inheritdoc />
        public async Task<IEnumerable<Invite>> GetInvitations(
            CancellationToken cancellationToken)
        {
            // A failed request yields null rather than an empty sequence, so callers can tell a
            // failure apart from having no invitations.
            ResponseData<IEnumerable<Invite>> response =
                await ProcessRequest(
                    () => _invitationRemoteService.GetInvitations(cancellationToken));

            return response.IsSuccessful ? response.Data : null;
        }

        /// <inheritdoc />
        public async Task<InviteeStatusResponse> GetInviteeStatus(
            string invitationId)
        {
            // Calls the remote service directly instead of through ProcessRequest as
            // GetInvitations does.
            ResponseData<InviteeStatusResponse> response =
                await _invitationRemoteService.GetInviteeStatus(invitationId);

            // Returns null both when the call fails and when it succeeds with no data.
            return response.IsSuccessful && response.Data is not null
                ? response.Data
                : null;
        }

        /// <inheritdoc />
        public async Task<IEnumerable<PaymentMethodType>>
            GetPaymentMethods()
        {
            using (LoadingWorker.BusyLoading(true, false))
            {
                // Non-admin invitees get null without any remote call. InvitedAsAdmin is normally
                // set by the first successful AcceptInvitation.
                if (!InvitedAsAdmin)
                {
                    return null;
                }

                // These locals are assigned only inside the lambdas below, so they stay null if a
                // request does not run; the result check uses ?. for that case.
                ResponseData<IEnumerable<PaymentMethodType>>
                    registrationPaymentMethods = default;
                ResponseData<IEnumerable<GetPaymentMethodResponse>>
                    availablePaymentMethods = default;

                // Both requests go to ProcessRequests together. The service pair is chosen by
                // UseRegistrationToken alone, with no isRegistration flag.
                await ProcessRequests(
                    null,
                    new Func<Task<ResponseData>>[]
                    {
                        async () => registrationPaymentMethods =
                                        UseRegistrationToken
                                            ? await _registrationPaymentRemoteService.GetAvailablePaymentMethods(
                                                  Token, PaymentMethodsLocationTypeDto.DefaultCentre)
                                            : await _paymentRemoteService
                                                .GetAvailableCompanyPaymentMethods(
                                                    PaymentMethodsLocationType
                                                        .Visible),
                        async () => availablePaymentMethods = UseRegistrationToken
                            ? await _registrationPaymentRemoteService.GetPaymentMethods(Token)
                            : await _paymentRemoteService.GetPaymentMethods(
                                new GetPaymentMethodsRequest
                                {
                                    ListType = PaymentMethodsListType.Visible
                                })
                    },
                    false,
                    true,
                    false,
                    null);

                // The list is returned only if the first request succeeded with a non-empty list
                // containing Cc, and the second succeeded with no entries. For example, [Cc] with
                // an empty second list returns [Cc]. If the second list has any entry, or Cc is
                // absent, the result is null.
                return registrationPaymentMethods?.IsSuccessful == true
                       && !registrationPaymentMethods.Data.IsNullOrEmpty()
                       && registrationPaymentMethods.Data.Contains(PaymentMethodType.Cc)
                       && availablePaymentMethods?.IsSuccessful == true
                       && availablePaymentMethods.Data.IsNullOrEmpty()
                    ? registrationPaymentMethods.Data
                    : null;
            }
        }

        /// <inheritdoc />
        public async Task<bool> RejectInvitation(
            Invite invitation,
            bool isRegistration)
        {
            using (LoadingWorker.BusyLoading(true, true))
            {
                // The public service with the Token is used only when isRegistration is true and a
                // Token exists. Every other combination uses the invitation service with the id
                // alone.
                var response = await ProcessRequest(
                                   () => !isRegistration || !UseRegistrationToken
                                       ? _invitationRemoteService.RejectInvitation(invitation.Id)
                                       : _publicInvitationRemoteService.RejectInvitation(
                                           Token,
                                           invitation.Id));

                // The passed invitation object is changed in place, and only on success, so its
                // status always matches the server's answer.
                if (response.IsSuccessful)
                {
                    invitation.Status = InvitationStatus.Rejected;
                }

                return response.IsSuccessful;
            }
        }

        /// <inheritdoc />
        public async Task<(bool Result, bool ChangeAccount)> AcceptInvitation(
            Invite invitation,
            string accountId,
            bool isRegistration)
        {
            using (LoadingWorker.BusyLoading(true, true))
            {
                // Uses the same routing as RejectInvitation. On success, response.Data is the
                // contact id that is later used to switch accounts.
                var response =
                    await ProcessRequest(
                        () => !isRegistration || !UseRegistrationToken
                            ? _invitationRemoteService.AcceptInvitation(invitation.Id)
                            : _publicInvitationRemoteService.AcceptInvitation(
                                Token,
                                invitation.Id));

                // On failure nothing is recorded, and the caller is told no account change is
                // needed.
                if (!response.IsSuccessful)
                {
                    return (false, false);
                }

                // Only the first successful acceptance records state. Later acceptances just mark
                // their invitation as Accepted and leave the stored contact, admin flag and
                // account untouched.
                if (!InvitationAccepted)
                {
                    // A non-registration acceptance with no accountId switches to the new contact
                    // at once. A registration, or a call that already has an accountId, skips the
                    // switch.
                    if (string.IsNullOrEmpty(accountId) && !isRegistration)
                    {
                        ResponseData<bool> switchAccountResponse =
                            await _loginRemoteService.SwitchAccount(response.Data);
                        // A failed switch, or one the server answers with false, returns (true,
                        // true). The invitation is accepted, but InvitationAccepted stays false
                        // and nothing is stored, so the next acceptance tries again.
                        if (!switchAccountResponse.IsSuccessful
                            || switchAccountResponse.Data is false)
                        {
                            return (true, true);
                        }
                    }

                    InvitationAccepted = true;
                    // The admin flag recorded here decides whether GetPaymentMethods returns
                    // anything.
                    InvitedAsAdmin = invitation.AdminAccess;
                    ContactId = response.Data;
                    // AccountId is kept only for registrations; otherwise it is cleared to null.
                    AccountId = isRegistration
                        ? invitation.AccountId
                        : null;
                }

                // The status is set on both the first-acceptance path and later ones, but not when
                // an early switch failure returned above.
                invitation.Status = InvitationStatus.Accepted;
                return (true, false);
            }
        }

        /// <inheritdoc />
        public async Task<bool> SwitchAccount()
        {
            // This depends on ContactId stored by an earlier first acceptance. A blank or
            // whitespace value returns false without a remote call.
            if (string.IsNullOrWhiteSpace(ContactId))
            {
                return false;
            }

            ResponseData<bool> response =
                await _loginRemoteService.SwitchAccount(ContactId);

            // Succeeds only when the request succeeded and the server also reported true.
            return response.IsSuccessful && response.Data;
        }

        #endregion
    }
}
