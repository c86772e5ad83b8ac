using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Models.Models.Common;
using GalroNex.Pantheon.Models.Models.FiscalStatus;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices
{
    /// <summary>
    /// Contract for country reference data, states and fiscal status. GetStates, GetFiscalStatus
    /// and GetFiscalStatusTypesConfiguration each take a country ISO code as a string.
    /// GetFiscalStatus is the only call here without a CancellationToken. GetCountryFromIp takes no
    /// address argument, so the country is resolved from the request itself.
    /// </summary>
    public interface ICountriesRemoteService
    {
        /// <summary>
        /// Get a collection of all centre countries.
        /// </summary>
        /// <param name="cancellationToken">Cancellation token.</param>
        /// <returns>countries.</returns>
        Task<ResponseData<IEnumerable<Country>>> GetCountries(CancellationToken cancellationToken = default);

        /// <summary>
        /// Get a collection of all states/provinces of a given country.
        /// </summary>
        /// <param name="countryIsoCode">ISO code of the country to get states for.</param>
        /// <param name="cancellationToken">Cancellation token.</param>
        /// <returns>states.</returns>
        Task<ResponseData<IEnumerable<State>>> GetStates(string countryIsoCode, CancellationToken cancellationToken = default);

        /// <summary>
        /// Get a <see cref="FiscalStatus"/> by country code.
        /// </summary>
        /// <param name="countryIsoCode">ISO code of the country to get status for.</param>
        /// <returns>fiscal status.</returns>
        Task<ResponseData<FiscalStatus>> GetFiscalStatus(string countryIsoCode);

        /// <summary>
        /// Get a <see cref="CountryFromIp"/> details based on the ip address
        /// </summary>
        /// <returns>countryFromIp.</returns>
        Task<ResponseData<CountryFromIp>> GetCountryFromIp(CancellationToken cancellationToken = default);

        /// <summary>
        /// Get <see cref="FiscalStatusTypesConfiguration"/> of a given isoCode
        /// </summary>
        /// <param name="countryIsoCode">ISO code of the country to get configuration for.</param>
        /// <param name="cancellationToken">Cancellation token.</param>
        /// <returns>fiscal status types configuration.</returns>
        Task<ResponseData<FiscalStatusTypesConfiguration>> GetFiscalStatusTypesConfiguration(string countryIsoCode, CancellationToken cancellationToken = default);
    }
}
