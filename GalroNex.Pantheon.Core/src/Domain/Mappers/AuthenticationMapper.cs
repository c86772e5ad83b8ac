/*
 * Converts authentication requests and responses between the app's models and the API DTOs. Most
 * mappers return null for null input instead of throwing. ToTokenResponse relies on ToLoginType
 * and ToAuthenticationType to convert its enum and string fields. ToOneTimeTokenRequestDto builds
 * the nested PKCE DTO through ToPkceRequestDto.
 */
using GalroNex.Pantheon.Api.PantheonApi.Dto.Authentication;
using GalroNex.Pantheon.Api.PantheonApi.Dto.ProductsAndServices;
using GalroNex.Pantheon.Models.Models.Authentication;
using GalroNex.Pantheon.Models.Models.Common;
using GalroNex.Pantheon.Models.Resources;
using System;
using System.Collections.Generic;
using System.Linq;
using LoginType = GalroNex.Pantheon.Models.Models.Authentication.LoginType;

namespace GalroNex.Pantheon.Core.Domain.Mappers
{
    public static class AuthenticationMapper
    {
        /// <summary>
        /// The redirect URL comes from the caller and not from the request model, so the caller
        /// decides where the code exchange returns.
        /// </summary>
        public static CreateTokenByCodeRequestDto ToCreateTokenByCodeRequestDto(this CreateTokenByCodeRequest from, string redirectUrl)
        {
            if (from == null)
            {
                return null;
            }

            return new CreateTokenByCodeRequestDto
            {
                Code = from.Code,
                CodeVerifier = from.CodeVerifier,
                IsEmployee = from.IsEmployee,
                PreferredContactId = from.PreferredContactId,
                RedirectUrl = redirectUrl
            };
        }
        public static TokenResponse ToTokenResponse(this TokenResponseDto from)
        {
            if (from == null)
            {
                return null;
            }

            return new TokenResponse
            {
                ExpiresIn = from.ExpiresIn,
                Locale = from.Locale,
                LoginType = ToLoginType(from.LoginType),
                RememberMe = from.RememberMe,
                Token = from.Token,
                AuthenticationType = ToAuthenticationType(from.AuthenticationType),
                EnterpriseActivationUrl = from.EnterpriseActivationUrl
            };
        }
        public static ResetPasswordResponse ToResetPasswordResponse(this ResetPasswordResponseDto from)
        {
            if (from == null)
            {
                return null;
            }

            return new ResetPasswordResponse
            {
                Email = from.Email,
                PasswordReset = from.PasswordReset
            };
        }

        /// <summary>
        /// Maps each listed API value to the model value with the same name. Any other value, such
        /// as a cast integer or a member that is not listed, falls out of the switch and throws
        /// with a localized message followed by the value.
        /// </summary>
        public static LoginType ToLoginType(this Api.PantheonApi.Dto.Authentication.LoginType loginType)
        {
            switch (loginType)
            {
                case Api.PantheonApi.Dto.Authentication.LoginType.Email:
                    return LoginType.Email;
                case Api.PantheonApi.Dto.Authentication.LoginType.Facebook:
                    return LoginType.Facebook;
                case Api.PantheonApi.Dto.Authentication.LoginType.Google:
                    return LoginType.Google;
                case Api.PantheonApi.Dto.Authentication.LoginType.Native:
                    return LoginType.Native;
                case Api.PantheonApi.Dto.Authentication.LoginType.None:
                    return LoginType.None;
                case Api.PantheonApi.Dto.Authentication.LoginType.Customer:
                    return LoginType.Customer;
                case Api.PantheonApi.Dto.Authentication.LoginType.Employee:
                    return LoginType.Employee;
                case Api.PantheonApi.Dto.Authentication.LoginType.Impersonation:
                    return LoginType.Impersonation;
            }

            throw new NotSupportedException($"{AppResources.LoginSocialProviderNotSupported} : {loginType}");
        }
        /// <summary>
        /// PasswordlessLogin is always sent as true. A null pkce still works, because the extension
        /// method's own null check yields a null PkceRequest.
        /// </summary>
        public static OneTimeTokenRequestDto ToOneTimeTokenRequestDto(this OneTimeTokenRequest from, Pkce pkce)
        {
            if (from == null)
            {
                return null;
            }

            return new OneTimeTokenRequestDto
            {
                Email = from.Email,
                RedirectUrl = from.RedirectUrl,
                OneTimeToken = from.OneTimeToken,
                PreferredLanguageCode = from.LanguageCode,
                PasswordlessLogin = true,
                PkceRequest = pkce.ToPkceRequestDto()
            };
        }

        /// <summary>
        /// The method is fixed to S256 whatever the input holds, so the CodeChallenge must already
        /// be the SHA-256 based challenge for CodeVerifier, as PKCE requires.
        /// </summary>
        public static PkceRequestDto ToPkceRequestDto(this Pkce from)
        {
            if (from == null)
            {
                return null;
            }

            return new PkceRequestDto
            {
                State = from.State,
                CodeChallenge = from.CodeChallenge,
                CodeVerifier = from.CodeVerifier,
                CodeChallengeMethod = CodeChallengeMethodDto.S256,
            };
        }

        /// <summary>
        /// Null or empty input gives None. Otherwise the string is matched, ignoring case, against
        /// the names of four members, so "enterprise" gives Enterprise. Any other string, including
        /// the names of other AuthenticationType members, also gives None. The dictionary is
        /// rebuilt on every call.
        /// </summary>
        public static AuthenticationType ToAuthenticationType(this string dto)
        {
            if (string.IsNullOrEmpty(dto))
            {
                return AuthenticationType.None;
            }

            var convertionDictionary = new Dictionary<string, AuthenticationType>(StringComparer.OrdinalIgnoreCase)
            {
                {AuthenticationType.Master.ToString(), AuthenticationType.Master},
                {AuthenticationType.Enterprise.ToString(), AuthenticationType.Enterprise},
                {AuthenticationType.Employee.ToString(), AuthenticationType.Employee},
                {AuthenticationType.IdentityServer4Credentials.ToString(), AuthenticationType.IdentityServer4Credentials}
            };

            return convertionDictionary.GetValueOrDefault(dto, AuthenticationType.None);
        }
    }
}
