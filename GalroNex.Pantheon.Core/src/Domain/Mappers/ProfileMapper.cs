using System.Linq;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Permission;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Profiles;
using GalroNex.Pantheon.Models.Models.Permissions;
using GalroNex.Pantheon.Models.Models.Profile;
using CurrentProfileContext = GalroNex.Pantheon.Models.Models.Profile.CurrentProfileContext;
using Profile = GalroNex.Pantheon.Models.Models.Profile.Profile;

namespace GalroNex.Pantheon.Core.Domain.Mappers
{
    /// <summary>
    /// Responsible for mapping profile models to profile api dtos.
    /// </summary>
    public static class ProfileMapper
    {
        /// <summary>
        /// Maps a <see cref="CurrentProfileContextDto"/> to <see cref="CurrentProfileContext"/>.
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public static CurrentProfileContext ToCurrentProfileContext(this CurrentProfileContextDto dto)
        {
            // A null dto yields a null context rather than an empty one, so callers must
            // null-check the result.
            return dto == null
                ? null
                : new CurrentProfileContext
                {
                    AccountId = dto.AccountId,
                    ProfileId = dto.ProfileId,
                    AccountName = dto.AccountName,
                    EmailAddress = dto.EmailAddress,
                    ContactId = dto.ContactId,
                    FirstName = dto.FirstName,
                    LastName = dto.LastName,
                    Title = dto.Title,
                    HomeCenter = dto.HomeCenter,
                    Permissions = ToPermissionList(dto.Permissions),
                    PrimaryFinancialAccountNumber = dto.PrimaryFinancialAccountNumber,
                    CustomerTypeId = dto.CustomerTypeId,
                    AccountCreateDate = dto.AccountCreateDate,
                    ContextOptions = dto.ContextOptions,
                    CountryIsoCode = dto.CountryIsoCode
                };
        }

        /// <summary>
        /// Maps an enumerable of  <see cref="PermissionDto"/> into a list of <see cref="Permission" />.
        /// </summary>
        /// <param name="dtos"></param>
        /// <returns></returns>
        public static System.Collections.Generic.IEnumerable<Permission> ToPermissionList(
            this System.Collections.Generic.IEnumerable<PermissionDto> dtos)
        {
            // Null permissions become an empty sequence, so callers can enumerate without a null
            // check. The result is a lazy Select: it is re-evaluated on each enumeration and
            // builds new Permission objects every time.
            return dtos == null
                ? Enumerable.Empty<Permission>()
                : dtos.Select(a => new Permission
                {
                    Name = a.Name
                });
        }

        /// <summary>
        /// Maps an <see cref="ProfileDto"/> into a <see cref="Profile"/>.
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public static Profile ToProfile(this ProfileDto dto)
        {
            // Unlike the other mappers here, there is no null guard, so a null dto throws
            // NullReferenceException when dto.Id is read.
            return new Profile
            {
                Id = dto.Id,
                PersonalName =
                    new Models.Models.Common.PersonName.PersonalName(dto.FirstName, dto.LastName, dto.Title),
                Email = dto.Email,
                CountryIsoCode = dto.CountryIsoCode
            };
        }

        /// <summary>
        /// Maps a <see cref="ChangePasswordRequest"/> into a <see cref="ChangePasswordRequestDto"/>.
        /// </summary>
        /// <returns></returns>
        public static ChangePasswordRequestDto ToChangePasswordRequestDto(
            this ChangePasswordRequest request)
        {
            // Passwords are copied across as given. Any checks on them, such as whether the new
            // one differs from the old, are left to the caller or the service.
            return request == null
                ? null
                : new ChangePasswordRequestDto
                {
                    Email = request.Email,
                    OldPassword = request.OldPassword,
                    NewPassword = request.NewPassword
                };
        }

        /// <summary>
        /// Maps a <see cref="ChangeEmailRequest"/> into a <see cref="ChangeEmailRequestDto"/>.
        /// </summary>
        /// <returns></returns>
        public static ChangeEmailRequestDto ToChangeEmailRequestDto(
            this ChangeEmailRequest request)
        {
            // All four values are passed through unchanged. Whether VerificationCode is required
            // is decided by the service, not here.
            return request == null
                ? null
                : new ChangeEmailRequestDto
                {
                    OldEmail = request.OldEmail,
                    NewEmail = request.NewEmail,
                    Password = request.Password,
                    VerificationCode = request.VerificationCode
                };
        }

        /// <summary>
        /// Maps a <see cref="VerifySignInRequest"/> into a <see cref="VerifySignInRequestDto"/>.
        /// </summary>
        /// <returns></returns>
        public static VerifySignInRequestDto ToVerifySignInRequestDto(
            this VerifySignInRequest request)
        {
            // A null request maps to a null dto instead of throwing, so the caller decides how to
            // handle a missing request.
            return request == null
                ? null
                : new VerifySignInRequestDto
                {
                    Email = request.Email,
                    Password = request.Password
                };
        }

        /// <summary>
        /// Maps a <see cref="SecurityPreferencesDto"/> into a <see cref="SecurityPreferences"/>.
        /// </summary>
        /// <returns></returns>
        public static SecurityPreferences ToSecurityPreferences(this SecurityPreferencesDto dto)
        {
            // A null LinkedSocialAccount is allowed. ToSocialAccount returns null for it, so the
            // model's LinkedSocialAccount can be null.
            return dto == null
                ? null
                : new SecurityPreferences
                {
                    PrimaryEmail = dto.PrimaryEmail,
                    PhoneNumber = dto.PhoneNumber,
                    RecoveryEmail = dto.RecoveryEmail,
                    PreferredVerificationMethod = (global::GalroNex.Pantheon.Models.Models.Enums.PreferredVerificationMethod)dto.PreferredVerificationMethod,
                    FirstLoggedInDate = dto.FirstLoggedInDate,
                    LastLoggedInDate = dto.LastLoggedInDate,
                    LinkedSocialAccount = dto.LinkedSocialAccount.ToSocialAccount()
                };
        }

        /// <summary>
        /// Maps a <see cref="SecurityPreferenceUrlResponseDto"/> into a <see cref="string?"/>.
        /// </summary>
        /// <returns></returns>
        public static string? ToSecurityPreferenceUrl(this SecurityPreferenceUrlResponseDto dto)
        {
            // Only PreferenceUrl is kept. Both a null dto and a null PreferenceUrl give null, so
            // callers cannot tell the two apart.
            return dto == null
                ? null
                : dto.PreferenceUrl;
        }

        /// <summary>
        /// Maps a <see cref="ChangeVerificationMethodRequest"/> into a <see cref="ChangeVerificationMethodRequestDto"/>.
        /// </summary>
        /// <returns></returns>
        public static ChangeVerificationMethodRequestDto ToChangeVerificationMethodRequestDto(
            this ChangeVerificationMethodRequest request)
        {
            // A null request maps to a null dto instead of throwing, as in the other request
            // mappers.
            return request == null
                ? null
                : new ChangeVerificationMethodRequestDto
                {
                    VerificationMethod = (global::GalroNex.Pantheon.Api.PantheonApi.Dto.Profiles.PreferredVerificationMethodDto)request.VerificationMethod
                };
        }

        /// <summary>
        /// Maps a single account. It keeps only ProviderName, and
        /// null input gives null.
        /// </summary>
        private static SocialAccount ToSocialAccount(this SocialAccountDto dto)
        {
            return dto == null
                ? null
                : new SocialAccount
                {
                    ProviderName = dto.ProviderName,
                };
        }
    }
}
