/*
 * Contract for country and state lookups: loads the country list into Countries, loads the states
 * of one country, picks a default country, and attaches postcode validation for a country to a
 * Validatable field.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Abstractions.Contracts.Managers;
using GalroNex.Pantheon.Core.Common.Data;
using GalroNex.Pantheon.Core.Common.Data.Validation;
using GalroNex.Pantheon.Core.Domain.Models.Common;

namespace GalroNex.Pantheon.Core.Domain.Managers
{
    public interface ICountryManager : IManager
    {
        bool HasCountries { get; }

        bool CountriesLoadingFailed { get; }

        IList<Country> Countries { get; set; }

        Task<ResponseData<IList<Country>>> LoadCountries(CancellationToken cancellationToken = default);

        Task<ResponseData<IList<State>>> LoadStates(Country country, CancellationToken cancellationToken = default);

        /// <summary>
        /// validationMessage defaults to null, so callers that omit it pass no message.
        /// </summary>
        void SetPostCodeValidation(Country country, Validatable<string> postCode, string validationMessage = null!);

        Task<Country> GetDefaultCountry(CancellationToken cancellationToken = default);
    }
}
