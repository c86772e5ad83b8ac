using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using GalroNex.Pantheon.Models.Models.Booking;
using GalroNex.Pantheon.Models.Models.Common;

namespace GalroNex.Pantheon.Core.Abstractions.Contracts.Managers
{
    /// <summary>
    /// Manager used to get call log data from phone.
    /// </summary>
    public interface ICallLogManager
    {
        /// <summary>
        /// Initializes page manager.
        /// </summary>
        /// <param name="loadingWorker">Loading worker.</param>
        void Init(ILoadingWorker loadingWorker);

        /// <summary>
        /// Loads the call logs contacts.
        /// </summary>
        /// <returns>List of contacts with phone call logs.</returns>
        Task<List<ContactFilter>> GetCallLogsContactsAsync(string salesConfigurationId, int currentPage, string searchTet, DateTime? dateFrom, DateTime? dateTo, string sortBy, SortDirectionType sortDirection);
    }
}
