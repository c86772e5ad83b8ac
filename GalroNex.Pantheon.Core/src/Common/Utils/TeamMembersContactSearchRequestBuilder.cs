using System;
using System.Collections.Generic;
using System.Linq;
using GalroNex.Pantheon.Core.Domain.Models.Common;
using GalroNex.Pantheon.Core.Domain.Models.Contacts;
using GalroNex.Pantheon.Core.Team.Models;
using GalroNex.Pantheon.Models.Models.Enums;

namespace GalroNex.Pantheon.Core.Common.Utils
{
    /// <summary>
    /// Builds an <see cref="ContactSearchRequest"/> instance.
    /// </summary>
    public class TeamMembersContactSearchRequestBuilder
    {
        private int? _page;
        private int? _pageSize;
        private IEnumerable<string> _facets;
        private string _contactName;
        private SortDirectionType _sortDirection;
        private string _sortBy;
        private TeamMembersFilterState _teamMemberFilterState;

        /// <summary>
        /// Set the requested page.
        /// </summary>
        /// <param name="page">The desired search Page.</param>
        /// <returns>The <see cref="TeamMembersContactSearchRequestBuilder"/> instance.</returns>
        /// <exception cref="ArgumentNullException">Thrown if <paramref name="page"/> is null.</exception>
        public TeamMembersContactSearchRequestBuilder WithPage(int? page)
        {
            // A null page is rejected here, so Build's page check only fails when WithPage was
            // never called.
            _page = page ?? throw new ArgumentNullException(nameof(page));
            return this;
        }

        /// <summary>
        /// Set the requested page size.
        /// </summary>
        /// <param name="pageSize">The desired search PageSize.</param>
        /// <returns>The <see cref="TeamMembersContactSearchRequestBuilder"/> instance.</returns>
        /// <exception cref="ArgumentNullException">Thrown if <paramref name="pageSize"/> is null.</exception>
        public TeamMembersContactSearchRequestBuilder WithPageSize(int? pageSize)
        {
            // As with the page, a null size is rejected early, and Build only fails when
            // WithPageSize was never called.
            _pageSize = pageSize ?? throw new ArgumentNullException(nameof(pageSize));
            return this;
        }

        /// <summary>
        /// Set the facets for search.
        /// </summary>
        /// <param name="facets">The desired search facets.</param>
        /// <returns>The <see cref="TeamMembersContactSearchRequestBuilder"/> instance.</returns>
        public TeamMembersContactSearchRequestBuilder WithFacets(IEnumerable<string> facets)
        {
            _facets = facets;
            return this;
        }

        /// <summary>
        /// Set the contact name for search.
        /// </summary>
        /// <param name="contactName">The desired search contact name.</param>
        /// <returns>The <see cref="TeamMembersContactSearchRequestBuilder"/> instance.</returns>
        public TeamMembersContactSearchRequestBuilder WithContactName(string contactName)
        {
            _contactName = contactName;
            return this;
        }

        /// <summary>
        /// Set the sort by.
        /// </summary>
        /// <param name="sortBy">The desired search sort by.</param>
        /// <returns>The <see cref="TeamMembersContactSearchRequestBuilder"/> instance.</returns>
        public TeamMembersContactSearchRequestBuilder WithSortBy(string sortBy)
        {
            _sortBy = sortBy;
            return this;
        }

        /// <summary>
        /// Set the sort direction.
        /// </summary>
        /// <param name="sortDirection">The desired search sort direction.</param>
        /// <returns>The <see cref="TeamMembersContactSearchRequestBuilder"/> instance.</returns>
        public TeamMembersContactSearchRequestBuilder WithSortDirection(SortDirectionType sortDirection)
        {
            _sortDirection = sortDirection;
            return this;
        }

        /// <summary>
        /// Set the <see cref="TeamMembersFilterState"/> for search.
        /// </summary>
        /// <param name="teamMemberFilterState">The desired search filter state.</param>
        /// <returns>The <see cref="TeamMembersContactSearchRequestBuilder"/> instance.</returns>
        /// <exception cref="ArgumentNullException">Thrown if <paramref name="teamMemberFilterState"/> is null.</exception>
        public TeamMembersContactSearchRequestBuilder WithTeamMembersFilterState(TeamMembersFilterState teamMemberFilterState)
        {
            // The filter state cannot be set to null, but Build still allows it when this method
            // is never called.
            _teamMemberFilterState = teamMemberFilterState ?? throw new ArgumentNullException(nameof(teamMemberFilterState));
            return this;
        }

        /// <summary>
        /// Build an <see cref="ContactSearchRequest" />.
        /// </summary>
        /// <param name="forSearch">Determines weather to build a search request or not.</param>
        /// <returns>A <see cref="ContactSearchRequest"/> instance.</returns>
        /// <exception cref="InvalidOperationException">Thrown if the page or the page size is not set.</exception>
        public ContactSearchRequest Build(bool forSearch)
        {
            // Page and page size are required for both request kinds; every other field is
            // optional.
            if (!_page.HasValue)
            {
                throw new InvalidOperationException($"Search request not initialized properly, {nameof(_page)} is not set");
            }

            if (!_pageSize.HasValue)
            {
                throw new InvalidOperationException($"Search request not initialized properly, {nameof(_pageSize)} is not set");
            }

            // When not searching, only paging and facets are sent, and the name, sort and filter
            // values set on the builder are ignored.
            if (!forSearch)
            {
                return new ContactSearchRequest
                {
                    Page = _page.Value,
                    PageSize = _pageSize.Value,
                    Facets = _facets
                };
            }

            var contactSearchRequest = new ContactSearchRequest
            {
                ContactName = _contactName,
                SortBy = _sortBy,
                SortDirection = _sortDirection,
                Page = _page.Value,
                PageSize = _pageSize.Value,
                Facets = _facets
            };

            // Without a filter state, the filter fields of the request keep their defaults.
            if (_teamMemberFilterState is null)
            {
                return contactSearchRequest;
            }

            contactSearchRequest.IsAdmin = SetFilterStateForSearchRequest(_teamMemberFilterState.AdminPermissions);
            contactSearchRequest.HasMemberships = SetFilterStateForSearchRequest(_teamMemberFilterState.MembershipSubscriptions);
            contactSearchRequest.HasNetworkDevices = SetFilterStateForSearchRequest(_teamMemberFilterState.NetworkDevices);
            // An empty or null centre list becomes null rather than an empty list, so no centre
            // filter is applied.
            contactSearchRequest.HomeCentresNumbers = _teamMemberFilterState.Centres is not null && _teamMemberFilterState.Centres.Count > 0 ?
                _teamMemberFilterState.Centres.Select(centerNumber => (int?)centerNumber).ToList() : null;
            // ContactTypes is not null-checked here, so a filter state with null ContactTypes
            // throws at this line.
            contactSearchRequest.Roles = _teamMemberFilterState.ContactTypes.Cast<int?>();

            return contactSearchRequest;
        }

        /// <summary>
        /// Maps a single-selection filter to a nullable flag: None sends no filter (null), Disabled
        /// maps to false, and every other state maps to true.
        /// </summary>
        private bool? SetFilterStateForSearchRequest(FilterSingleSelectionState state) => state switch
        {
            FilterSingleSelectionState.Disabled => false,
            FilterSingleSelectionState.None => null,
            _ => true,
        };
    }
}
