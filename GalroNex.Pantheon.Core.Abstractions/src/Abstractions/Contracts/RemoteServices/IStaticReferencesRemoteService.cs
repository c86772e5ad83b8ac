/*
 * Declares calls for fixed reference lists from a remote service: customer types, products,
 * currencies and time zones, each returned whole and none cancellable.
 */
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Models.Models.Common;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices
{
    public interface IStaticReferencesRemoteService
    {
        Task<ResponseData<IEnumerable<KeyReference>>> GetCustomerTypes();

        Task<ResponseData<IEnumerable<Product>>> GetProducts();

        Task<ResponseData<IEnumerable<Currency>>> GetCurrencies();

        Task<ResponseData<IEnumerable<Models.Models.Common.TimeZone>>> GetTimeZones();
    }
}
