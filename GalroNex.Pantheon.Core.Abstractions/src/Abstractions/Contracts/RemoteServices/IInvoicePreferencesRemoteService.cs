using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Models.Models.Accounts.InvoicePreferences;
using GalroNex.Pantheon.Models.Models.Common;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices
{
    /// <summary>
    /// Contract for per-centre invoice preferences. The read call returns a preference for every
    /// centre, while the update takes a single InvoicePreference and cannot be cancelled. Invoice
    /// languages are looked up per centre number.
    /// </summary>
    public interface IInvoicePreferencesRemoteService
    {
        /// <summary>
        /// Gets all the invoice preferences of the center for which the user is registered against
        /// </summary>
        /// <param name="cancellationToken">Cancellation token.</param>
        /// <returns>Invoice preferences of all centres.</returns>
        Task<ResponseData<IEnumerable<CentreInvoicePreference>>> GetInvoicePreferences(CancellationToken cancellationToken = default);

        /// <summary>
        /// Updates the invoice preference of the center for which the user is registered against.
        /// </summary>
        /// <param name="invoicePreference">Specifies the updated invoice preference</param>
        /// <returns>ResponseData</returns>
        Task<ResponseData> UpdateInvoicePreferences(InvoicePreference invoicePreference);

        /// <summary>
        /// Get centre invoice languages.
        /// </summary>
        /// <param name="centreNumber">Centre number.</param>
        /// <param name="cancellationToken">Cancellation token.</param>
        /// <returns>Centre invoice languages.</returns>
        Task<ResponseData<IEnumerable<Language>>> GetCentreInvoiceLanguages(int centreNumber, CancellationToken cancellationToken = default);
    }
}
