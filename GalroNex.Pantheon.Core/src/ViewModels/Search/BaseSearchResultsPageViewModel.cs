/*
 * Extends a list view model of centre items with search-specific behaviour: after the base class
 * applies a sort or filter, it sends analytics telemetry describing that choice. Derived classes
 * supply the actual loading of further results and the favourite-flag update, and this class
 * decides when to call them: in a background task, or when navigation parameters carry a centre
 * number and favourite flag.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Enums;
using GalroNex.Pantheon.Core.Common.ViewModels;
using GalroNex.Pantheon.Core.Extensions;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.ViewModels.Filters.Sort;
using GalroNex.Pantheon.Core.ViewModels.Search.Helpers;
using GalroNex.Pantheon.Diagnostics.Monitoring.Enums;
using GalroNex.Pantheon.Models.Filters;
using GalroNex.Pantheon.Models.Models.Home;
using Xamarin.CommunityToolkit.ObjectModel;

namespace GalroNex.Pantheon.Core.ViewModels.Search
{
    /// <summary>
    /// Base class for handling places search results
    /// </summary>
    public abstract class BaseSearchResultsPageViewModel : BaseListViewModel<CentreItemModel>
    {
        #region Fields

        /// <summary>
        /// Backing store for the SearchLoaderHelper property; nothing in this class assigns it, so
        /// derived classes or callers set it.
        /// </summary>
        SearchLoaderHelper _searchLoaderHelper;

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the search loader helper
        /// </summary>
        public SearchLoaderHelper SearchLoaderHelper
        {
            get => _searchLoaderHelper;
            set => _searchLoaderHelper = value;
        }

        #endregion

        #region Methods

        /// <inheritdoc cref="BaseSearchResultsPageViewModel"/>
        protected BaseSearchResultsPageViewModel(IBaseService baseService)
            : base(baseService)
        {
        }

        public override async Task ExecuteApplySortCommand(SortModel sortModel)
        {
            // The base sort runs first; telemetry is sent only after it completes.
            await base.ExecuteApplySortCommand(sortModel);

            // A null sort model still reaches the base call but produces no telemetry.
            if (sortModel != null)
            {
                // Ascending maps to Ascending; every other direction value is reported as
                // Descending.
                var sortOrder = sortModel.SortDirection.Value == SortOrder.Ascending
                    ? SortOrderType.Ascending
                    : SortOrderType.Descending;

                AnalyticsService.BookingSearchSortClickTelemetry(sortModel.SortCriteria.Value, sortOrder);
            }
        }

        public override async Task ExecuteApplyFilterCommand(FilterState filterState)
        {
            // Telemetry lists only the folder filters whose count is above zero, joined by the
            // separator; e.g. {A:2, B:0, C:1} gives "A", separator, "C".
            await base.ExecuteApplyFilterCommand(filterState);
            //telemetry
            var filtersApplied = string.Join(CommonStrings.Separator,
                filterState.FolderFiltersApplied
                    .Where(kvp => kvp.Value > 0)
                    .Select(kvp => kvp.Key));

            // When no filter has a positive count the joined string is empty and no event is sent.
            if (!string.IsNullOrWhiteSpace(filtersApplied))
            {
                AnalyticsService.BookingSearchFilterClickTelemetry(filtersApplied);
            }
        }

        /// <summary>
        /// Loads more results in the background
        /// </summary>
        protected void LoadMoreResultsInBackground(CancellationToken cancellationToken = default)
        {
            // The task is started without being awaited, so this method returns immediately and
            // the caller never sees the load's result or exceptions.
            Task.Run(async ()
                => await LoadTemporaryResultsAsync(cancellationToken));
        }

        /// <summary>
        /// Update the favourites of the searched centres if from centre details page
        /// </summary>
        protected void CheckAndUpdateCentreFavouritesState(INavigationParameters navigationParameters)
        {
            // Both keys must be present with the expected types; if either is missing, nothing is
            // updated.
            if (navigationParameters.TryGetValue<int>(ParameterKeys.CentreNumber, out var centreNumber) &&
                 navigationParameters.TryGetValue<bool>(ParameterKeys.IsFavourite, out var isFavourite))
            {
                UpdateFavouriteCentre(centreNumber, isFavourite);
            }
        }

        /// <summary>
        /// Loads the More Results in Background
        /// </summary>
        protected abstract Task LoadTemporaryResultsAsync(CancellationToken cancellationToken = default);

        protected abstract void UpdateFavouriteCentre(int centreNumber, bool isFavourite);
        
        #endregion
    }
}
