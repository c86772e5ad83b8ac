/*
 * Contract for a manager holding a primary and a secondary phone number while they are edited.
 * Each number has a validatable value, a country, a flag for a hand-picked country, and a settable
 * initial value. Get-only flags report change from those initial values and report validity. The
 * Set methods load a PhoneNumber against a country list and can also set the initial value. The
 * Validate methods check a value asynchronously, and SetGeneralValidationAction registers a
 * callback.
 */
using GalroNex.Pantheon.Models.Models.Common;
using GalroNex.Pantheon.Models.Models.PhoneNumbers;
using GalroNex.Pantheon.Models.Validation;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace GalroNex.Pantheon.Core.Abstractions.Contracts.Managers
{
    public interface IPhoneNumberManager : IManager
    {
        bool IsPhoneNumberUpdating { get; set; }

        string InitialPhonePrimary { get; set; }

        string InitialPhoneSecondary { get; set; }

        /// <summary>
        /// The three HasChanged flags and the two validity flags are get-only in this contract, so
        /// callers affect them only through the settable values and the methods.
        /// </summary>
        bool InitialPhonePrimaryHasChanged { get; }

        bool InitialPhoneSecondaryHasChanged { get; }

        bool InitialPhoneValuesHasChanged { get; }

        bool PhoneNumbersAreValid { get; }

        bool IsSecondaryPhoneNumberValid { get; }

        bool IsPrimaryPhoneCountryManuallySelected { get; set; }

        bool IsSecondaryPhoneCountryManuallySelected { get; set; }

        Validatable<string> PhonePrimary { get; set; }

        Validatable<string> PhoneSecondary { get; set; }

        Country PhonePrimaryCountry { get; set; }

        Country PhoneSecondaryCountry { get; set; }

        void SetGeneralValidationAction(Action action);

        Task ValidatePhonePrimaryNumber(string phonePrimaryValue);

        Task ValidatePhoneSecondaryNumber(string phoneSecondaryValue);

        /// <summary>
        /// Unlike the two single-argument wrappers above, this takes the country and the
        /// Validatable target explicitly and returns a string. isPrimaryPhone defaults to null and
        /// showLoader to false.
        /// </summary>
        Task<string> ValidatePhoneNumber(
            string phoneValue,
            Country country,
            Validatable<string> phoneNumber,
            CancellationToken cancellationToken = default,
            bool? isPrimaryPhone = default,
            bool? showLoader = false);

        Task<string> SetPhonePrimary(
            PhoneNumber contactPhone,
            string contactCountryISOCode,
            string addressCountryISOCode,
            IList<Country> countries,
            bool setInitialPhone = false,
            CancellationToken cancellationToken = default);

        Task<string> SetPhoneSecondary(
            PhoneNumber contactPhone,
            IList<Country> countries,
            bool setInitialPhone = false,
            CancellationToken cancellationToken = default);

        void SetUpPhoneCountriesBasedOnSelectedCountry(Country selectedCountry, Country countryValue);

        void SetUpPhoneCountriesBasedOnSelectedCountry(Country countryValue);

        void RemovePrimaryPhoneNumberValidation();
    }
}
