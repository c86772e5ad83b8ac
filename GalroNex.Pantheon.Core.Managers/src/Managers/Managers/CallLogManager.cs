/*
 * Fetches one page of contacts from the call log through the service-settings remote service. It
 * builds a search request with a fixed page size and a trimmed search text, runs the call through
 * the base class's ProcessRequest, and maps each returned item to a ContactFilter. An empty list
 * is returned when the call is unsuccessful or returns no data, so the result is never null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Abstractions.Base;
using GalroNex.Pantheon.Core.Abstractions.Contracts.Managers;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Models.Models.Booking;
using GalroNex.Pantheon.Models.Models.Common;
using GalroNex.Pantheon.Models.Models.ServiceSettings;

namespace GalroNex.Pantheon.Core.Managers.Managers
{
    public sealed class CallLogManager : BaseManager, ICallLogManager
    {
        /// <summary>
        /// Every request asks for seven rows, so page N covers items 7(N-1)+1 through 7N, for
        /// example items 8 to 14 on page 2.
        /// </summary>
        public const int PageSize = 7;

        private readonly IServiceSettingsRemoteService _serviceSettingsRemoteService;

        public CallLogManager(ITranslator translator, IToastService toastService, IServiceSettingsRemoteService serviceSettingsRemoteService)
            : base(translator, toastService)
        {
            this._serviceSettingsRemoteService = serviceSettingsRemoteService;
        }

        /// <summary>
        /// currentPage and both dates are passed through unchanged. A null search text stays null
        /// after the null-conditional Trim.
        /// </summary>
        public async Task<List<ContactFilter>> GetCallLogsContactsAsync(string salesConfigurationId, int currentPage, string searchTet, DateTime? dateFrom, DateTime? dateTo,
                                                                    string sortBy, SortDirectionType sortDirection)
        {
            var contacts = new List<ContactFilter>();

            var request = new SearchCallLogsRequest
            {
                SaleConfigurationId = salesConfigurationId,
                Page = currentPage,
                PageSize = PageSize,
                FromDate = dateFrom,
                ToDate = dateTo,
                SearchText = searchTet?.Trim(),
                SortBy = sortBy,
                SortDirection = sortDirection
            };

            var result = await this.ProcessRequest(() => this._serviceSettingsRemoteService.GetCallLogContacts(request)).ConfigureAwait(false);
            if (result.IsSuccessful && result.Data != null)
            {
                // The contact's email becomes ContactId, so callers filter contacts by email
                // address.
                contacts = result.Data.Select(item => new ContactFilter { ContactId = item.Email, PersonalName = item.PersonalName }).ToList();
            }

            return contacts;
        }
    }
}
