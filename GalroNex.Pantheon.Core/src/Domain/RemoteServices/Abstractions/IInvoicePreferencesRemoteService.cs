using GalroNex.Pantheon.Core.Common.Data;
using GalroNex.Pantheon.Core.Domain.Models.Common;
using GalroNex.Pantheon.Models.Models.Accounts.InvoicePreferences;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace GalroNex.Pantheon.Core.Domain.RemoteServices.Abstractions
{
    /// <summary>
    /// Interface for QA invoice preferences remote service
    /// </summary>
    public interface IInvoicePreferencesRemoteService
    {
        /// <summary>
        /// Asynchronously gets contacts invoice preferences
        /// </summary>
        /// <param name="cancellationToken">Cancellation token</param>
        /// <returns>The async task wrapping an API response - ResponseData, containing <see cref="IEnumerable{CentreInvoicePreference}"/></returns>
        Task<ResponseData<IEnumerable<CentreInvoicePreference>>> GetInvoicePreferences(CancellationToken cancellationToken = default);

        /// <summary>
        /// Asynchronously updates contacts invoice preferences 
        /// </summary>
        /// <param name="invoicePreference">Invoice preferences</param>
        /// <returns>The async task wrapping an API response - ResponseData</returns>
        Task<ResponseData> UpdateInvoicePreferences(InvoicePreference invoicePreference);

        /// <summary>
        /// Asynchronously gets contacts invoice languages
        /// </summary>
        /// <param name="centreNumber">Centre number</param>
        /// <param name="cancellationToken">Cancellation token</param>
        /// <returns>The async task wrapping an API response - ResponseData, containing <see cref="IList{ Language }"/></returns>
        Task<ResponseData<IList<Language>>> GetCentreInvoiceLanguages(int centreNumber, CancellationToken cancellationToken = default);
    }
}
