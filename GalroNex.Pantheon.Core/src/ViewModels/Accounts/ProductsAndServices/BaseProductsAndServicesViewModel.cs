/*
 * Loads agreement summaries for a products-and-services list, filters them on the client by
 * country, centre location and category, and publishes the result as Items. Navigation and tab
 * switches go through InitAndLoadData, then ExecuteLoadDataCommand. That step resolves the home
 * country ISO once through the country manager and then calls the abstract
 * GetProductAndServiceSummary, whose success gates the rest. OnApplyFilter then prunes a clone of
 * ProductsAndServices and assigns Items on the main thread. Applying a filter fetches again only
 * when the subclass's IsReloadNeeded says so; otherwise it re-filters the list it already holds.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Abstractions;
using GalroNex.Pantheon.Core.Abstractions.Application;
using GalroNex.Pantheon.Core.Abstractions.Contracts.Managers;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Common;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Extensions;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Common.ViewModels;
using GalroNex.Pantheon.Core.Extensions.Extensions;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Models.Filters;
using GalroNex.Pantheon.Models.Models.Accounts.ProductsAndServices;
using Newtonsoft.Json;
using Xamarin.CommunityToolkit.ObjectModel;

namespace GalroNex.Pantheon.Core.ViewModels.Accounts.ProductsAndServices
{
    public abstract class BaseProductsAndServicesViewModel : BaseListViewModel<AgreementSummaryResponse>, ITabSwitchedToAware
    {
        private readonly ICountryManager _countryManager;
        /// <summary>
        /// Cached ISO code of the home centre country; null means it is not yet resolved. Once set,
        /// SetupFilters skips the country lookup, and the code is passed to the detail pages on
        /// manage.
        /// </summary>
        private string _countryIso;
        /// <summary>
        /// Source list for filtering; OnApplyFilter works on the result of Clone rather than on
        /// this list directly.
        /// </summary>
        private List<AgreementSummaryResponse> _productsAndServices;

        protected readonly IAgreementsRemoteService ProductsAndServicesRemoteService;
        protected string FilterCountry;
        protected string FilterCentre;
        protected string FilterCategory;

        protected ProductsAndServicesFilterState FilterState;

        protected BaseProductsAndServicesViewModel(IBaseService baseService,
            IAgreementsRemoteService productsAndServicesRemoteService, ICountryManager countryManager) : base(baseService)
        {
            ProductsAndServicesRemoteService = productsAndServicesRemoteService;
            _countryManager = countryManager;
            _productsAndServices = new List<AgreementSummaryResponse>();

            // Routes each manage tap to a service or product detail page depending on the item's
            // type.
            ManageCommand = new CustomAsyncCommand<CategoryItem>(ExecuteManageCommandAsync);

            FilterState = new ProductsAndServicesFilterState();

            Initialize();
        }

        public IAsyncCommand<CategoryItem> ManageCommand { get; }


        /// <summary>
        /// Falls back to zero if FilterState is null, so NoResultsText picks the plain "not
        /// available" text.
        /// </summary>
        public int FiltersCount => FilterState?.FiltersApplied ?? 0;

        public string NoResultsText => FiltersCount > 0
            ? Translator[StringResources.ResultsNotAvailableFilterApplied]
            : Translator[StringResources.ResultsNotAvailable];

        public List<AgreementSummaryResponse> ProductsAndServices
        {
            get => _productsAndServices;
            set => SetProperty(ref _productsAndServices, value);
        }

        public override async Task OnNavigatedToAsync(INavigationParameters navigationParameters, CancellationToken cancellationToken)
        {
            await base.OnNavigatedToAsync(navigationParameters, cancellationToken);
            // When the flag is true, a reload is forced even if data is already present.
            navigationParameters.TryGetValue(Constants.RefreshDataOnNavigation, out bool needToRefreshDataOnNavigation);
            await InitAndLoadData(needToRefreshDataOnNavigation, cancellationToken);
        }

        protected abstract bool IsReloadNeeded(FilterState filterState);

        public async Task OnSwitchedTo(CancellationToken cancellationToken = default)
        {
            await InitAndLoadData(false, cancellationToken);
        }

        protected abstract Task<bool> GetProductAndServiceSummary(CancellationToken cancellationToken = default);


        /// <summary>
        /// Returns false when no home centre country is found, which stops ExecuteLoadDataCommand
        /// before any summaries are requested; because _countryIso stays null, the next load
        /// retries the lookup.
        /// </summary>
        private async Task<bool> SetupFilters(CancellationToken cancellationToken = default)
        {
            if (_countryIso != null)
                return true;

            _countryManager.Init(this);
            var defaultCountry = await _countryManager.GetHomeCentreCountry(cancellationToken);
            if (defaultCountry != null)
            {
                _countryIso = defaultCountry.IsoCodeThreeLetter;
                return true;
            }

            return false;
        }

        public override async Task ExecuteRefreshCommand()
        {
            // Ignores overlapping refreshes; the finally block resets both flags even if reloading
            // throws, so the refresh indicator always stops.
            if (IsRefreshDataInProcess)
                return;

            try
            {
                IsRefreshDataInProcess = true;
                // Empties the held list on the main thread before reloading, which runs without
                // the loader.
                await DeviceExtensions.InvokeOnMainThreadAsync(ClearItems);
                await ReloadData();
            }
            finally
            {
                IsRefreshDataInProcess = false;
                IsRefreshing = false;
            }
        }

        public override async Task ExecuteApplyFilterCommand(FilterState filterState)
        {
            // Evaluated before FilterState is replaced, so an implementation can compare the
            // incoming state with the current one.
            var isReloadNeeded = IsReloadNeeded(filterState);
            // A null state, or one of another type, becomes a fresh empty filter state.
            FilterState = filterState as ProductsAndServicesFilterState ??
                          new ProductsAndServicesFilterState();

            if (isReloadNeeded)
                await ExecuteLoadDataCommand();
            else
                await OnApplyFilter(FilterState);
        }

        private async Task ExecuteManageCommandAsync(CategoryItem categoryItem)
        {
            var parameters = GetNavigationParametersForManage(categoryItem);

            // Only Service items open the service page; every other item type opens the product
            // page.
            if (categoryItem.CategoryItemType == CategoryItemType.Service)
                await NavigationService.NavigateAsync<ServiceDetailsPageViewModel>(parameters);
            else
                await NavigationService.NavigateAsync<ProductDetailsPageViewModel>(parameters);
        }

        protected virtual INavigationParameters GetNavigationParametersForManage(CategoryItem categoryItem)
        {
            // The category item travels as JSON, and the cached country ISO is sent under the
            // product type id key.
            return new NavigationParameters { { NavigationConstant.CategoryItemInfo, JsonConvert.SerializeObject(categoryItem) }, { AppStrings.ProductTypeIdParameterName, _countryIso } };
        }

        protected override async Task ReloadData(CancellationToken cancellationToken = default)
        {
            await ExecuteLoadDataCommand(cancellationToken, false);
        }

        private async Task InitAndLoadData(bool forceReload, CancellationToken cancellationToken)
        {
            // Skips loading when access is denied, or when data was already loaded, is non-empty
            // and no reload is forced. An empty list always triggers a load, so a later switch
            // retries after an empty or failed load.
            if (NoAccess || (Initialized && !ProductsAndServices.IsNullOrEmpty() && !forceReload))
                return;

            Initialized = true;

            await ExecuteLoadDataCommand(cancellationToken, true);
        }

        /// <summary>
        /// Early returns still run the finally block, so a loader shown here is always hidden.
        /// Warning toasts are cleared only after a successful download.
        /// </summary>
        private async Task ExecuteLoadDataCommand(CancellationToken cancellationToken = default, bool showLoader = true)
        {
            try
            {
                if (showLoader)
                    ShowLoader();

                var result = await SetupFilters(cancellationToken);
                if (!result)
                    return;

                var successDownloading = await GetProductAndServiceSummary(cancellationToken);
                if (!successDownloading)
                    return;

                await ToastService.HideAllWarningErrorMessages();

                await OnApplyFilter(FilterState);
            }
            finally
            {
                if (showLoader)
                    HideLoader();
            }
        }

        private async Task OnApplyFilter(FilterState filterState)
        {
            // The three filters run in order on the same list, so an item survives only if it
            // passes all of them.
            var initialValues = ProductsAndServices.Clone<List<AgreementSummaryResponse>>();

            if (filterState is ProductsAndServicesFilterState state)
            {
                ApplyCountryFilter(state, initialValues);
                ApplyLocationFilter(state, initialValues);
                ApplyCategoryFilter(state, initialValues);
            }

            // Items is replaced with a new collection, and NoResultsText and FiltersCount are
            // raised because both depend on the current filter state.
            await DeviceExtensions.InvokeOnMainThreadAsync(() =>
                    {
                        Items = new ObservableRangeCollection<AgreementSummaryResponse>(initialValues);
                        OnPropertyChanged(nameof(NoResultsText));
                        OnPropertyChanged(nameof(FiltersCount));
                    }
                );
        }

        private void ApplyCountryFilter(ProductsAndServicesFilterState filter, List<AgreementSummaryResponse> values)
        {
            if (filter.Countries?.Count > 0)
            {
                // Iterates over a snapshot so removing from values does not break the enumeration.
                // Example: with Countries holding "France", only items whose CountryName is
                // "France" remain.
                foreach (var item in values.ToList())
                    if (!filter.Countries.Contains(item.CountryName))
                        values.Remove(item);
            }
        }

        private void ApplyLocationFilter(ProductsAndServicesFilterState filter, List<AgreementSummaryResponse> values)
        {
            if (filter.Locations?.Count > 0)
            {
                // Centres whose names are not selected are removed from each item, and any item
                // left with a null or empty centre list is dropped. So items without centres
                // disappear whenever a location filter is active.
                var locations = filter.Locations.Select(p => p).ToList();
                foreach (var item in values.ToList())
                {
                    if (item.CentreSummary != null)
                        foreach (var centre in item.CentreSummary.ToList())
                            if (!locations.Contains(centre.CentreName))
                                item.CentreSummary.Remove(centre);

                    if (item.CentreSummary == null || item.CentreSummary.Count < 1)
                        values.Remove(item);
                }
            }
        }

        private void ApplyCategoryFilter(ProductsAndServicesFilterState filter, List<AgreementSummaryResponse> values)
        {
            // Unlike the location filter, items with a null or empty centre list are kept here.
            // For the others, each centre's workspaces and services are pruned by category name
            // and its counts recomputed, and the item is dropped once no centres remain.
            if (filter.Categories?.Count > 0)
                foreach (var item in values.ToList())
                    if (!item.CentreSummary.IsNullOrEmpty())
                    {
                        foreach (var centre in item.CentreSummary.ToList())
                        {
                            ApplyWorkspaceFilter(filter, centre);
                            ApplyServicesFilter(filter, centre);
                            FilterEmptyCentreSummaryAndAgreement(centre, item);
                        }

                        if (item.CentreSummary.Count < 1)
                            values.Remove(item);
                    }
        }

        private void ApplyWorkspaceFilter(ProductsAndServicesFilterState filter, CentreSummary center)
        {
            // Keeps a workspace only if its Name equals the Name of one of the selected
            // categories.
            foreach (var workspace in center.Workspaces.ToList())
                if (!filter.Categories.Select(p => p.Name).Contains(workspace.Name))
                    center.Workspaces.Remove(workspace);
        }

        private void ApplyServicesFilter(ProductsAndServicesFilterState filter, CentreSummary center)
        {
            // Same name match as for workspaces, applied to the centre's services.
            foreach (var service in center.Services.ToList())
                if (!filter.Categories.Select(p => p.Name).Contains(service.Name))
                    center.Services.Remove(service);
        }

        private void FilterEmptyCentreSummaryAndAgreement(CentreSummary centre,
            AgreementSummaryResponse agreementSummary)
        {
            // Totals are summed from the entries left after pruning. Example: workspaces with
            // counts 2 and 3 give WorkspaceCount 5, and an empty service list gives ServiceCount
            // 0, so the centre is kept.
            centre.WorkspaceCount = centre.Workspaces.Select(p => p.Count).Sum();
            centre.ServiceCount = centre.Services.Select(p => p.Count).Sum();

            // A section is shown expanded only when exactly one entry remains in it.
            centre.IsWorkspacesExpanded = centre.Workspaces.Count == 1;
            centre.IsServicesExpanded = centre.Services.Count == 1;

            // A centre is removed only when both sums are zero, so entries whose counts are all
            // zero also drop the centre. An agreement left with no centres is dropped by the
            // caller.
            if ((centre.WorkspaceCount == 0) && (centre.ServiceCount == 0))
                agreementSummary.CentreSummary.Remove(centre);
        }

        private void Initialize()
        {
            // Filter labels are read from the translator once, at construction.
            FilterCountry = Translator[StringResources.FilterByCountry];
            FilterCentre = Translator[StringResources.FilterByLocation];
            FilterCategory = Translator[StringResources.FilterByCategory];
        }

        private void ClearItems()
        {
            // Clears the list in place without assigning the property, so no change notification
            // for ProductsAndServices is raised.
            ProductsAndServices?.Clear();
        }
    }
}
