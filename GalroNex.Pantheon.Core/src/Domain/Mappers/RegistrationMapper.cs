/*
 * Converts registration and join-account data between the API DTO shapes and the app's models,
 * with one extension method per direction and type. ToRegistrationProfile and
 * ToRegistrationProfileDto are not exact inverses: the model-to-DTO direction drops Id but carries
 * the password pair and verification code, while the DTO-to-model direction sets Id and leaves
 * those three unset. Every method returns null for null input.
 */
using GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Authentication;
using GalroNex.Pantheon.Models.Models.Accounts;
using GalroNex.Pantheon.Models.Models.Common;
using GalroNex.Pantheon.Models.Validation;

namespace GalroNex.Pantheon.Core.Domain.Mappers
{
    public static class RegistrationMapper
    {
        public static RegistrationProfile ToRegistrationProfile(
            this RegistrationProfileDto profile)
        {
            // Plain strings are wrapped here: Title becomes a Title with that Name, the two names
            // become Validatable<string> values, and CountryIsoCode is stored as the country's
            // three-letter code.
            return profile == null
                ? null
                : new RegistrationProfile()
                {
                    Id = profile.Id,
                    Email = profile.Email,
                    SelectedTitle = new Title
                    {
                        Name = profile.Title
                    },
                    FirstName = new Validatable<string>()
                    {
                        Value = profile.FirstName
                    },
                    Surname = new Validatable<string>()
                    {
                        Value = profile.LastName
                    },
                    SelectedCountry = new Country
                    {
                        IsoCodeThreeLetter = profile.CountryIsoCode
                    }
                };
        }

        public static RegistrationProfileDto ToRegistrationProfileDto(
            this RegistrationProfile profile)
        {
            // Only SelectedTitle is read with ?. so a missing title gives a null Title; FirstName,
            // Surname, Password, ConfirmPassword and SelectedCountry are dereferenced directly and
            // must be non-null.
            return profile == null
                ? null
                : new RegistrationProfileDto
                {
                    Email = profile.Email,
                    Title = profile.SelectedTitle?.Name,
                    FirstName = profile.FirstName.Value,
                    LastName = profile.Surname.Value,
                    Password = profile.Password.Value,
                    ConfirmedPassword = profile.ConfirmPassword.Value,
                    CountryIsoCode = profile.SelectedCountry.IsoCodeThreeLetter,
                    VerificationCode = profile.VerificationCode
                };
        }

        /// <summary>
        /// Maps a <see cref="Models.Models.Accounts.JoinAccountRequest"/> into
        /// a <see cref="JoinAccountRequestDto"/>.
        /// </summary>
        /// <param name="joinAccountRequest"></param>
        /// <returns></returns>
        public static JoinAccountRequestDto ToJoinAccountRequestDto(
            this Models.Models.Accounts.JoinAccountRequest joinAccountRequest)
        {
            // ReferenceType goes through an explicit cast to the DTO type rather than a lookup, so
            // the two types must keep matching values.
            return joinAccountRequest == null
                ? null
                : new JoinAccountRequestDto()
                {
                    ReferenceNumber = joinAccountRequest.ReferenceNumber,
                    ReferenceType = (global::GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.AccountAccessRequestReferenceTypeDto)joinAccountRequest.ReferenceType,
                    RedirectUri = joinAccountRequest.RedirectUri
                };
        }
    }
}
