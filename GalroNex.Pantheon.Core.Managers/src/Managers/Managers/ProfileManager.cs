/*
 * Handles a user's registration profile, invitations, contact info, payment methods and culture
 * preference through remote services, reporting errors through the inherited ProcessRequest
 * helpers. Every remote call is authorized with the shared Token property, so callers must set it
 * first. RegisterProfile and the contact-info path replace Token on success, and later calls then
 * use the new value. RegisterProfile and UpdateProfile both finish by storing the chosen culture
 * as a preference on the profile.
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
using GalroNex.Pantheon.Models.Models.Accounts;
using GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments;
using GalroNex.Pantheon.Models.Models.Authentication;
using GalroNex.Pantheon.Models.Models.Common;
using GalroNex.Pantheon.Models.Models.Invitation;
using GalroNex.Pantheon.Models.Models.Preferences;
using GalroNex.Pantheon.Models.Validation;


namespace GalroNex.Pantheon.Core.Managers.Managers
{
    public sealed class ProfileManager : BaseManager, IProfileManager
    {
        private readonly IRegistrationRemoteService _registrationRemoteService;
        private readonly IPublicInvitationRemoteService _publicInvitationRemoteService;
        private readonly IPreferencesRemoteService _preferencesRemoteService;
        private readonly IRegistrationPaymentRemoteService _registrationPaymentRemoteService;
        /// <summary>
        /// Public settable state shared by all methods. AccountId and ContactId are filled from the
        /// contact-info response and are needed by the token refresh.
        /// </summary>
        public string ContactId { get; set; }
        public string AccountId { get; set; }
        public string Token { get; set; }

        /// <summary>
        /// Translated messages for duplicate email and validation errors, built once at
        /// construction. Only the register and update calls use them.
        /// </summary>
        private readonly Dictionary<ResponseStatus, string> _errorMessages;

        public ProfileManager(ITranslator translator, IToastService toastService, 
            IRegistrationRemoteService registrationRemoteService,
            IPublicInvitationRemoteService publicInvitationRemoteService,
            IPreferencesRemoteService preferencesRemoteService,
            IRegistrationPaymentRemoteService registrationPaymentRemoteService) : base(translator, toastService)
        {
            _registrationRemoteService = registrationRemoteService;
            _publicInvitationRemoteService = publicInvitationRemoteService;
            _preferencesRemoteService = preferencesRemoteService;
            _registrationPaymentRemoteService = registrationPaymentRemoteService;
            _errorMessages = new Dictionary<ResponseStatus, string>()
            {
                { ResponseStatus.EmailDuplicate, Translator[Strings.PanEmailExists] },
                { ResponseStatus.ValidationError, Translator[Strings.ProfileInputValidationError] }
            };
        }

        public async Task<RegistrationProfile> GetRegistrationProfile(CancellationToken cancellationToken = default)
        {
            // Fetched with error display off, so a NotFound result can fall through to the
            // invitation lookup without showing a toast.
            var profileResponse = await ProcessRequest(() => _registrationRemoteService.GetProfile(Token, cancellationToken), null, showErrorMessage: false);

            if (profileResponse.IsSuccessful)
                return profileResponse.Data;
            else if (profileResponse.Status == ResponseStatus.NotFound)
            {
                // If no profile was found, try to get one from an invitation
                var invitationResponse = await ProcessRequest(() => _publicInvitationRemoteService.GetInvitations(Token, cancellationToken),
                    null);
                // A successful response with an empty list counts as no invitation and leads to
                // returning null.
                var foundInvitation = invitationResponse.IsSuccessful && invitationResponse.Data.Any();

                if(foundInvitation)
                {
                    var invitation = invitationResponse.Data.First();
                    // Only the first invitation is used, and only its first name, last name and
                    // title are copied into the new profile.
                    return new RegistrationProfile()
                    {
                        FirstName = new Validatable<string>() { Value = invitation.FirstName },
                        Surname = new Validatable<string>() { Value = invitation.LastName },
                        SelectedTitle = new Title()
                        {
                            Name = invitation.Title
                        }
                    };
                }
                return null;
            }
            else
            {
                // Errors other than NotFound are shown with an empty message map. The caller gets
                // null, the same result as a missing profile with no invitation.
                HandleRequestError(profileResponse, new Dictionary<ResponseStatus, string>());
                return null;
            }
        }

        public async Task<IEnumerable<PaymentMethodType>> GetPaymentMethods()
        {
            var paymentMethodsResponse = await ProcessRequest(() => _registrationPaymentRemoteService.GetAvailablePaymentMethods(Token, PaymentMethodsLocationTypeDto.GoldService), null);

            // A successful list without Cash gives null, just like a failed request, so callers
            // cannot tell the two cases apart.
            if (paymentMethodsResponse.IsSuccessful && paymentMethodsResponse.Data.Contains(PaymentMethodType.Cash) )
                return paymentMethodsResponse.Data;

            return null;
        }

        public async Task<(bool, string)> RegisterProfile(RegistrationProfile profile, string cultureLCID)
        {
            var profileResponse =
                await ProcessRequest(() => _registrationRemoteService.RegisterProfile(profile, Token), _errorMessages, 
                    showErrorMessage: true);
            if(profileResponse.IsSuccessful)
            {
                // The new token is stored before the culture update, so that update and its
                // profile lookup run with it.
                Token = profileResponse.Data.Token;
                await UpdateProductCulture(cultureLCID);
                return (true, null);
            }
            // On failure the tuple carries the response message, which may come from
            // _errorMessages, e.g. the duplicate-email text.
            return (false, profileResponse.Message);
        }

        public async Task<(bool, string, string)> UpdateProfile(RegistrationProfile profile, string cultureLCID)
        {
            var profileResponse =
                await ProcessRequest(() => _registrationRemoteService.UpdateProfile(profile, Token), _errorMessages,
                    showErrorMessage: true);
            if (profileResponse.IsSuccessful)
            {
                // The returned profile Id is passed on, so UpdateProductCulture skips its own
                // profile fetch.
                await UpdateProductCulture(cultureLCID, profileResponse.Data.Id);
                return (true, profileResponse.Data.Id, null);
            }
            return (false, null, profileResponse.Message);
        }

        /// <summary>
        /// This method gets the invitations and also the ContactInfo if it is included in the response, and sets up the ProfileManager accordingly.
        /// </summary>
        public async Task<(bool, IList<Invite>, bool, bool)> GetInvitationsAndContactInfo()
        {
            ResponseData<IEnumerable<Invite>> invitationsResponse = null;
            ResponseData<CreateAccountResponse> accountResponse = null;
            // Each lambda stores its response in a captured local, because ProcessRequests is
            // given only the untyped results.
            await ProcessRequests(null, new Func<Task<ResponseData>>[]
            {
                async () => invitationsResponse = await _publicInvitationRemoteService.GetInvitations(Token),
                async () => accountResponse = await _registrationRemoteService.GetUserContactInfo(Token)
            }, false, true, false, null);
            // Both requests must succeed. A response that was never assigned stays null, and the
            // null checks treat it as a failure.
            if ((accountResponse?.IsSuccessful ?? false) && (invitationsResponse?.IsSuccessful ?? false))
            {
                // The tuple reads as success, invitations, whether contact info was present, and
                // whether the token refresh succeeded.
                if (accountResponse.Data is not null)
                {
                    // Ids must be set before AuthenticateBearerToken, which sends them along with
                    // the current token.
                    AccountId = accountResponse.Data.AccountId;
                    ContactId = accountResponse.Data.ContactId;
                    var isRevisit = await AuthenticateBearerToken();
                    return (true, invitationsResponse.Data?.ToList(), true, isRevisit);
                }
                return (true, invitationsResponse.Data?.ToList(), false, false);
            }
            return (false, null, false, false);
        }

        public async Task<(bool, IList<Invite>)> GetInvitations()
        {
            var responses = await ProcessRequest(() => _publicInvitationRemoteService.GetInvitations(Token));
            if (responses.IsSuccessful)
            {
                return (true, responses.Data?.ToList());
            }
            return (false, null);
        }

        private async Task<bool> AuthenticateBearerToken()
        {
            // A failed refresh shows no error and keeps the old token. The caller sees it only as
            // a false result.
            var tokenResponse = await ProcessRequest(() => _registrationRemoteService.RefreshToken(Token, AccountId, ContactId), null, showErrorMessage: false);
            if (tokenResponse.IsSuccessful)
            {
                Token = tokenResponse.Data.Token;
                return true;
            }
            return false;
        }

        private async Task UpdateProductCulture(string cultureLCID, string profileId = null)
        {
            // When no Id is supplied, the profile is fetched with the current token to find it. If
            // that fails, the culture is not saved and no failure is reported to the caller.
            if (profileId is null)
            {
                var profileResponse = await ProcessRequest(() => _registrationRemoteService.GetProfile(Token));
                if (profileResponse.IsSuccessful)
                    profileId = profileResponse.Data.Id;
            }

            if (profileId is not null)
            {
                var setting = new PreferenceSetting()
                {
                    ProfileId = profileId,
                    PreferenceSettingType = PreferenceSettingType.ProductCulture,
                    Value = cultureLCID
                };
                // The setting is sent as a one-element array. The response is not checked, so a
                // failed preference update does not change the result of the register or update
                // call.
                await ProcessRequest(() => _preferencesRemoteService.UpdatePreferenceSettings(new[] { setting }, Token));
            }
        }
    }
}
