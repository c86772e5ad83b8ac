using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Models.Models.Common;
using GalroNex.Pantheon.Models.Validation;

namespace GalroNex.Pantheon.Core.Abstractions.Contracts.Managers
{
    public interface ICountryManager : IManager
    {
        #region - Properties -

        bool HasCountries { get; }
        /// <summary>
        /// Lets the caller tell a failed load from an empty list.
        /// </summary>
        bool CountriesLoadingFailed { get; }
        IList<Country> Countries { get; set; }

        #endregion

        #region - Methods -

        /// <summary>
        /// Loads all countries.
        /// </summary>
        /// <returns></returns>
        Task<ResponseData<IEnumerable<Country>>> LoadCountries(CancellationToken cancellationToken = default);

        /// <summary>
        /// Loads states for country.
        /// </summary>
        /// <param name="country"></param>
        /// <returns></returns>
        Task<ResponseData<IEnumerable<State>>> LoadStates(Country country, CancellationToken cancellationToken = default);

        /// <summary>
        /// Sets post code validation for postcode by country.
        /// </summary>
        /// <param name="country"></param>
        /// <param name="postCode"></param>
        /// <param name="validationMessage"></param>
        void SetPostCodeValidation(Country country, Validatable<string> postCode, string validationMessage = default);

        /// <summary>
        /// Gets default country.
        /// </summary>
        /// <returns></returns>
        Task<Country> GetDefaultCountry(CancellationToken cancellationToken = default);

        /// <summary>
        /// May differ from GetDefaultCountry.
        /// </summary>
        Task<Country> GetHomeCentreCountry(CancellationToken cancellationToken = default);

        #endregion
    }
}
