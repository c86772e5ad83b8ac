/*
 * Declares calls for static reference lists: customer types, products, currencies and time zones.
 * Each comes back as an IEnumerable wrapped in ResponseData, and none takes a cancellation token.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Common.Data;
using GalroNex.Pantheon.Core.Domain.Models.Common;
using GalroNex.Pantheon.Models.Models.Common;

namespace GalroNex.Pantheon.Core.Domain.RemoteServices.Abstractions
{
    public interface IStaticReferencesRemoteService
    {
        Task<ResponseData<IEnumerable<KeyReference>>> GetCustomerTypes();

        Task<ResponseData<IEnumerable<Product>>> GetProducts();

        Task<ResponseData<IEnumerable<Currency>>> GetCurrencies();

        /// <summary>
        /// The qualified name picks the TimeZone type from Domain.Models.Common.
        /// </summary>
        Task<ResponseData<IEnumerable<Domain.Models.Common.TimeZone>>> GetTimeZones();
    }
}
