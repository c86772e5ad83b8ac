using GalroNex.Pantheon.Api.PantheonApi.Services;
using GalroNex.Pantheon.Core.Abstractions.Base;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Managers;
using GalroNex.Pantheon.Core.Domain.Mappers;
using GalroNex.Pantheon.Models.Models.Centres;
using GalroNex.Pantheon.Models.Models.Profile;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace GalroNex.Pantheon.Core.Domain.RemoteServices
{
    /// <summary>
    /// Implements <see cref="IProfileRemoteService"/>.
    /// </summary>
    public sealed class ProfileRemoteService : DataManagerBase, IProfileRemoteService
    {
        #region Fields
        private readonly IProfileApi _ProfilesApi;
        #endregion Fields

        #region Constructors
        /// <summary>
        /// Initializes an instance of the <see cref="ProfileRemoteService"/> class.
        /// </summary>
        /// <param name="profilesApi">The <see cref="IProfileApi"/> implementation.</param>
        /// <param name="executionPolicy">The <see cref="IExecutionPolicy"/> implementation.</param>
        /// <param name="exceptionHandler">The <see cref="IExceptionHandler"/> implementation.</param>
        public ProfileRemoteService(
            IProfileApi profilesApi,
            IExecutionPolicy executionPolicy,
            IExceptionHandler exceptionHandler)
            : base(executionPolicy, exceptionHandler)
        {
            // No null check is made here, so a null API fails only on the first call, not at
            // construction.
            _ProfilesApi = profilesApi;
        }
        #endregion Constructors

        #region Methods
        /// <summary>
        /// Gets the current profile's context
        /// </summary>
        public async Task<ResponseData<CurrentProfileContext>> GetMyCurrentContext()
        {
            // No cancellation token reaches this call, unlike GetMyProfile, so a caller cannot
            // cancel loading the context.
            var response = await ExecuteAsync(
                () => _ProfilesApi.GetMyCurrentContext(),
                MapperFunctions.ToCurrentProfileContext,
                ResponseStatus.Ok).ConfigureAwait(false);

            return response;
        }

        /// <summary>
        /// Gets the current profile
        /// </summary>
        public async Task<ResponseData<GalroNex.Pantheon.Models.Models.Profile.Profile>> GetMyProfile(
            CancellationToken cancellationToken = default)
        {
            // The token is captured in the lambda so that each attempt the execution policy runs
            // sees the same cancellation. The DTO is mapped to the Profile model only after the
            // status check.
            var response = await ExecuteAsync(() => _ProfilesApi.GetMyProfile(cancellationToken),
                MapperFunctions.ToProfile,
                ResponseStatus.Ok).ConfigureAwait(false);

            return response;
        }

        /// <summary>
        /// Gets a list of available <see cref="CentreBase" />(s) for the current profile.
        /// </summary>
        public async Task<ResponseData<IEnumerable<CentreBase>>> GetCentres()
        {
            // This is the only call that passes no expected status, so it falls back to whatever
            // default ExecuteAsync applies. Add a status here if centres must be checked like the
            // other reads.
            var response = await ExecuteAsync(() => _ProfilesApi.GetCentres(),
                MapperFunctions.ToCentreBaseModels).ConfigureAwait(false);

            return response;
        }

        /// <summary>
        /// Changes the <see cref="Models.Profile.Profile.Password"/>.
        /// </summary>
        /// <param name="request">The <see cref="ChangePasswordRequest"/>.</param>
        /// <returns>A <see cref="ResponseData"/>.</returns>
        public async Task<ResponseData> ChangePassword(ChangePasswordRequest request)
        {
            // The password change expects SuccessNoContent, so a success reply with a body is
            // checked against that status rather than treated as plain success.
            var response = await ExecuteAsync(
                                     () => _ProfilesApi.ChangePassword(request.ToChangePasswordRequestDto()),
                                     ResponseStatus.SuccessNoContent).ConfigureAwait(false);

            return response;
        }

        /// <summary>
        /// Changes the <see cref="Models.Profile.Profile.EmailAddress"/>.
        /// </summary>
        /// <param name="request">The <see cref="ChangeEmailRequest"/>.</param>
        /// <returns>A <see cref="ResponseData"/>.</returns>
        public async Task<ResponseData> ChangeEmail(ChangeEmailRequest request)
        {
            // The e-mail change also expects SuccessNoContent, matching the password change.
            // Change the two together if the server contract changes.
            var response = await ExecuteAsync(
                                     () => _ProfilesApi.ChangeEmail(request.ToChangeEmailRequestDto()),
                                     ResponseStatus.SuccessNoContent).ConfigureAwait(false);

            return response;
        }

        /// <summary>
        /// Performs sign in verification.
        /// </summary>
        /// <param name="request">The <see cref="VerifySignInRequest"/>.</param>
        /// <returns>A <see cref="ResponseData"/>.</returns>
        public async Task<ResponseData> VerifySignIn(VerifySignInRequest request)
        {
            // The request is converted to its DTO inside the lambda, so a retry by the execution
            // policy converts it again. A null request fails only when the lambda runs.
            var response = await ExecuteAsync(
                () => _ProfilesApi.VerifySignIn(request.ToVerifySignInRequestDto()),
                    ResponseStatus.Success).ConfigureAwait(false);

            return response;
        }

        /// <summary>
        /// Deletes the active users profile
        /// </summary>
        /// <returns>A <see cref="ResponseData"/>.</returns>
        public async Task<ResponseData> DeleteUserProfile()
        {
            // Deleting the profile is accepted on ResponseStatus.Success, not a single exact
            // status. The same holds for VerifySignIn, the security-preference calls and
            // ChangePreferredVerificationMethod. Keep these aligned with what the server returns
            // before tightening them.
            var response = await ExecuteAsync(() => _ProfilesApi.DeleteUserProfile(), ResponseStatus.Success).ConfigureAwait(false);
            return response;
        }

        /// <summary>
        /// Gets the <see cref="Models.Profile.SecurityPreferences"/> for the active <see cref="Models.Profile.Profile"/>.
        /// </summary>
        /// <param name="cancellationToken">The <see cref="CancellationToken"/>.</param>
        /// <returns>A <see cref="ResponseData{T}"/>.</returns>
        public async Task<ResponseData<SecurityPreferences>> GetSecurityPreferences(
            CancellationToken cancellationToken = default)
        {
            // The mapper turns the API result into the SecurityPreferences model. The cancellation
            // token flows into every attempt, the same as in GetMyProfile.
            var response = await ExecuteAsync(
                () => _ProfilesApi.GetSecurityPreferences(cancellationToken),
                MapperFunctions.ToSecurityPreferences,
                ResponseStatus.Success).ConfigureAwait(false);

            return response;
        }

        /// <summary>
        /// Gets the external security preference URL for the active <see cref="Models.Profile.Profile"/> for the provided <see cref="ServiceUpdateType"/>
        /// </summary>
        /// <param name="serviceUpdateType">The <see cref="ServiceUpdateType"/></param>
        public async Task<ResponseData<string>> GetSecurityPreferenceExternalUrl(ServiceUpdateType serviceUpdateType)
        {
            // The serviceUpdateType is passed straight to the API, and the mapper extracts the URL
            // string from the result.
            var response = await ExecuteAsync(() => _ProfilesApi.GetSecurityPreferenceExternalUrl((global::GalroNex.Pantheon.Api.PantheonApi.Dto.Profiles.ServiceUpdateTypeDto)serviceUpdateType), 
                MapperFunctions.ToSecurityPreferenceUrl,
                ResponseStatus.Success).ConfigureAwait(false);

            return response;
        }

        /// <summary>
        /// Changes the <see cref="Models.Profile.SecurityPreferences"/> for the current <see cref="Models.Profile.Profile"/>
        /// </summary>
        /// <param name="request">The <see cref="ChangeVerificationMethodRequest"></see></param>
        public async Task<ResponseData> ChangePreferredVerificationMethod(ChangeVerificationMethodRequest request)
        {
            // As with the other requests, the DTO is built inside the lambda, so each attempt
            // rebuilds it from the same request.
            var response = await ExecuteAsync(
                    () => _ProfilesApi.ChangePreferredVerificationMethod(request.ToChangeVerificationMethodRequestDto()),
                    ResponseStatus.Success)
                .ConfigureAwait(false);

            return response;
        }
        #endregion Methods
    }
}
