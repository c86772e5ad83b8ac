/*
 * Wraps the countries API client so that callers get domain models instead of transfer objects.
 * Each public method hands the inherited ExecuteAsync two delegates: one that calls the matching
 * ICountriesApi method and one that maps its result to a model through a mapper extension method.
 * It then returns the ResponseData that ExecuteAsync produces. The execution policy and exception
 * handler given to the constructor go to DataManagerBase, and the class itself keeps only the API
 * client.
 */
using GalroNex.Pantheon.Api.PantheonApi.Services;
using GalroNex.Pantheon.Core.Abstractions.Base;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Managers;
using GalroNex.Pantheon.Core.Domain.Mappers;
using GalroNex.Pantheon.Models.Models.Common;
using GalroNex.Pantheon.Models.Models.FiscalStatus;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace GalroNex.Pantheon.Core.Domain.RemoteServices
{
    public sealed class CountriesRemoteService : DataManagerBase, ICountriesRemoteService
    {
        /// <summary>
        /// Set once in the constructor and used by every method; the constructor does not check it
        /// for null.
        /// </summary>
        readonly ICountriesApi _countriesApi;

        public CountriesRemoteService(ICountriesApi countriesApi,
                                      IExecutionPolicy executionPolicy,
                                      IExceptionHandler exceptionHandler)
            : base(executionPolicy, exceptionHandler)
        {
            _countriesApi = countriesApi;
        }

        public async Task<ResponseData<IEnumerable<Country>>> GetCountries(CancellationToken cancellationToken = default)
        {
            // The request is wrapped in a lambda, so it starts only when ExecuteAsync invokes it;
            // the type arguments name the DTO list the API returns and the Country list that
            // ToCountryList builds from it.
            var responseModel = await ExecuteAsync<IEnumerable<Api.PantheonApi.Dto.Common.CountryDto>, IEnumerable<Country>>(() => _countriesApi.GetCountries(cancellationToken),
                                                    x => x.ToCountryList());

            return responseModel;
        }

        public async Task<ResponseData<IEnumerable<State>>> GetStates(string countryIsoCode, CancellationToken cancellationToken = default)
        {
            // The countryIsoCode is forwarded to the API unchanged, with no check or normalisation
            // here.
            var responseModel = await ExecuteAsync<IEnumerable<Api.PantheonApi.Dto.Common.StateDto>, IEnumerable<State>>(() => _countriesApi.GetStates(countryIsoCode, cancellationToken),
                                                    x => x.ToStateList());

            return responseModel;
        }

        public async Task<ResponseData<FiscalStatus>> GetFiscalStatus(string countryIsoCode)
        {
            // Unlike the other methods, this one receives no cancellation token, so none reaches
            // the API call.
            var responseModel = await ExecuteAsync<Api.PantheonApi.Dto.FiscalStatus.FiscalStatusDto, FiscalStatus>(() => _countriesApi.GetFiscalStatus(countryIsoCode),
                                                    x => x.ToFiscalStatus());

            return responseModel;
        }

        public async Task<ResponseData<CountryFromIp>> GetCountryFromIp(CancellationToken cancellationToken = default)
        {
            var responseModel = await ExecuteAsync<Api.PantheonApi.Dto.Common.CountryFromIpDto, CountryFromIp>(() => _countriesApi.GetCountryFromIp(cancellationToken),
                                                    x => x.ToCountryFromIp());

            return responseModel;
        }

        public async Task<ResponseData<FiscalStatusTypesConfiguration>> GetFiscalStatusTypesConfiguration(string countryIsoCode,
                                                                                                           CancellationToken cancellationToken = default)
        {
            // This is the only call that passes a third argument, ResponseStatus.TypedError, to
            // ExecuteAsync; its effect is decided inside the base class.
            var responseModel = await ExecuteAsync<Api.PantheonApi.Dto.FiscalStatus.FiscalStatusTypesConfigurationDto, FiscalStatusTypesConfiguration>(() => _countriesApi.GetFiscalStatusTypesConfiguration(countryIsoCode, cancellationToken),
                                                    x => x.ToFiscalStatusTypesConfiguration(),
                                                    ResponseStatus.TypedError);

            return responseModel;
        }
    }
}
