/*
 * Exposes four reference-data lookups (customer types, products, currencies and time zones) and
 * returns each wrapped in ResponseData. Each method hands ExecuteAsync two things: a delegate that
 * calls the injected API client, and a mapper that turns the API DTOs into app models. The class
 * keeps no state of its own except the API client, and it passes the execution policy and
 * exception handler to its base.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using GalroNex.Pantheon.Api.PantheonApi.Services;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Domain.Mappers;
using GalroNex.Pantheon.Core.Abstractions.Base;
using GalroNex.Pantheon.Core.Common.Managers;
using GalroNex.Pantheon.Models.Models.Common;

namespace GalroNex.Pantheon.Core.Domain.RemoteServices
{
	/// <summary>
	/// Fetches reference lists through the shared execution policy and exception handler from
	/// DataManagerBase, mapping API DTOs to app models.
	/// </summary>
	public sealed class StaticReferencesRemoteService : DataManagerBase, IStaticReferencesRemoteService
	{
		#region Private Fields

		private readonly IStaticReferencesApi _staticReferencesApi;

		#endregion

		#region Constructors

		public StaticReferencesRemoteService(IStaticReferencesApi staticReferencesApi, IExecutionPolicy executionPolicy, IExceptionHandler exceptionHandler) : base(executionPolicy,	exceptionHandler)
		{
			_staticReferencesApi = staticReferencesApi;
		}

		#endregion

		#region Public Methods


		public async Task<ResponseData<IEnumerable<KeyReference>>> GetCustomerTypes()
		{
			// The API call is passed as a delegate rather than invoked here, so it runs under the
			// base's execution policy and exception handler.
			return await ExecuteAsync(() => _staticReferencesApi.GetCustomerTypes(), MapperFunctions.ToKeyReferenceList);
		}

		public async Task<ResponseData<IEnumerable<Product>>> GetProducts()
		{
			return await ExecuteAsync(() => _staticReferencesApi.GetProducts(), MapperFunctions.ToProductList);
		}

		public async Task<ResponseData<IEnumerable<Currency>>> GetCurrencies()
		{
			// Each currency DTO is converted with BookingMapper.ToCurrency, and ToList
			// materialises the result so callers get a concrete list instead of a deferred query.
			return await ExecuteAsync<IEnumerable<Api.PantheonApi.Dto.Common.CurrencyDto>, IEnumerable<Currency>>(
				() => _staticReferencesApi.GetCurrencies(),
				currencies => currencies.Select(BookingMapper.ToCurrency).ToList());
		}

		public async Task<ResponseData<IEnumerable<TimeZone>>> GetTimeZones()
		{
			return await ExecuteAsync(() => _staticReferencesApi.GetTimeZones(), MapperFunctions.ToTimeZone);
		}
		#endregion
	}
}
