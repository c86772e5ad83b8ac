/*
 * Collects paging, sorting, name and team-member filter values through chained setters and turns
 * them into a ContactSearchRequest. Each With method stores one value in a field and returns the
 * same builder, so the calls can come in any order before Build. Build needs page and page size to
 * have been set. Its forSearch flag decides whether the name, sort and filter state are copied or
 * only paging and facets. Tri-state filter selections become nullable booleans, where null means
 * the filter is not applied.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GalroNex.Pantheon.Models.Models.Common;
using GalroNex.Pantheon.Models.Models.Contacts;
using GalroNex.Pantheon.Models.Models.Enums;
using GalroNex.Pantheon.Models.Models.Team;

namespace GalroNex.Pantheon.Core.ViewModels.Team.Filters
{
    public sealed class TeamMembersContactSearchRequestBuilder
    {
        /// <summary>
        /// Nullable so Build can tell an unset page from page 0; the setter refuses null, so this
        /// stays null only until WithPage is first called.
        /// </summary>
        private int? _page;
        private int? _pageSize;
        private IEnumerable<string> _facets;
        private string _contactName;
        private string _sortBy;
        private SortDirectionType _sortDirection;
        private TeamMembersFilterState _teamMembersFilterState;

        public TeamMembersContactSearchRequestBuilder WithPage(int? page)
        {
            // Passing null fails here at once instead of later in Build.
            _page = page ?? throw new ArgumentNullException(nameof(page));
            return this;
        }

        public TeamMembersContactSearchRequestBuilder WithPageSize(int? pageSize)
        {
            _pageSize = pageSize ?? throw new ArgumentNullException(nameof(pageSize));
            return this;
        }

        public TeamMembersContactSearchRequestBuilder WithFacets(IEnumerable<string> facets)
        {
            _facets = facets;
            return this;
        }

        public TeamMembersContactSearchRequestBuilder WithContactName(string contactName)
        {
            _contactName = contactName;
            return this;
        }

        public TeamMembersContactSearchRequestBuilder WithSortBy(string sortBy)
        {
            _sortBy = sortBy;
            return this;
        }

        public TeamMembersContactSearchRequestBuilder WithSortDirection(SortDirectionType sortDirection)
        {
            _sortDirection = sortDirection;
            return this;
        }

        public TeamMembersContactSearchRequestBuilder WithTeamMembersFilterState(
            TeamMembersFilterState teamMemberFilterState)
        {
            // Null is rejected here, but Build still copes with a builder on which this setter was
            // never called.
            _teamMembersFilterState =
                teamMemberFilterState ?? throw new ArgumentNullException(nameof(teamMemberFilterState));
            return this;
        }

        public ContactSearchRequest Build(bool forSearch)
        {
            // Page and page size are the only required values; every other field may keep its
            // default, e.g. the sort direction is the enum's default value if WithSortDirection
            // was never called.
            if (!_page.HasValue)
                throw new InvalidOperationException($"For the {nameof(ContactSearchRequest)}, the page cannot be null");

            if (!_pageSize.HasValue)
                throw new InvalidOperationException($"For the {nameof(ContactSearchRequest)}, the page size cannot be null");

            ContactSearchRequest request;

            // With forSearch false, the name, sort and filter values are dropped even if they were
            // set, leaving a request that carries only paging and facets.
            if (forSearch)
            {
                request = new ContactSearchRequest
                          {
                              ContactName = _contactName,
                              SortBy = _sortBy,
                              SortDirection = _sortDirection,
                              Page = _page.Value,
                              PageSize = _pageSize.Value,
                              Facets = _facets,
                          };

                // Without a filter state, none of the filter properties below are assigned.
                if (_teamMembersFilterState is not null)
                {
                    request.IsAdmin = ToBoolean(_teamMembersFilterState.AdminPermissions);
                    request.HasMemberships = ToBoolean(_teamMembersFilterState.MembershipSubscriptions);
                    request.HasNetworkDevices = ToBoolean(_teamMembersFilterState.NetworkDevices);
                    // An empty or null centre list becomes null rather than an empty list, e.g.
                    // Centres [] gives null while [3, 7] gives [3, 7] as int? values.
                    request.HomeCentresNumbers = _teamMembersFilterState.Centres?.Count > 0
                                                     ? _teamMembersFilterState.Centres.Select(c => new int?(c)).ToList()
                                                     : null;
                    // Cast is deferred, so the roles are read from the filter state's list when
                    // Roles is enumerated, not at this point.
                    request.Roles = _teamMembersFilterState.ContactTypes.Cast<int?>();
                }
            }
            else
            {
                request = new ContactSearchRequest
                          {
                              Page = _page.Value,
                              PageSize = _pageSize.Value,
                              Facets = _facets,
                          };
            }

            return request;
        }

        /// <summary>
        /// Positive gives true, Negative gives false, and NotSelected or any other value gives
        /// null, so an unselected filter is left out rather than sent as false.
        /// </summary>
        private bool? ToBoolean(FilterSingleSelectionState singleSelectionState)
        {
            switch (singleSelectionState)
            {
                case FilterSingleSelectionState.Positive:
                    return true;
                case FilterSingleSelectionState.Negative:
                    return false;
                case FilterSingleSelectionState.NotSelected:
                default:
                    return null;
            }
        }
    }
}
