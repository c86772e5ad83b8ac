/*
 * Provides the list of active products and services. On any navigation except going back, it shows
 * a loader while the account coordinator checks whether the account is suspended or blocked,
 * without a popup. Loading the summary keeps only agreements with at least one centre that has
 * workspaces or services. The filter is built from country, location and category folders over
 * that list.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Abstractions.Contracts.Managers;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.ViewModels.Filters;
using GalroNex.Pantheon.Models.Filters;
using GalroNex.Pantheon.Models.Models.Accounts.ProductsAndServices;

namespace GalroNex.Pantheon.Core.ViewModels.Accounts.ProductsAndServices
{
    public class ActiveProductsAndServicesViewModel : BaseProductsAndServicesViewModel
    {
        private readonly IAccountCoordinator _accountCoordinator;

        public ActiveProductsAndServicesViewModel(IBaseService baseService, IAgreementsRemoteService productsAndServicesRemoteService,
            IAccountCoordinator accountCoordinator, ICountryManager countryManager) : base(baseService, productsAndServicesRemoteService, countryManager)
        {
            _accountCoordinator = accountCoordinator;
        }

        public override async Task OnNavigatedToAsync(INavigationParameters navigationParameters, CancellationToken cancellationToken)
        {
            await base.OnNavigatedToAsync(navigationParameters, cancellationToken);
            
            // Returning to this page skips the suspension check, which only runs after the base
            // navigation logic.
            if (navigationParameters.NavigationMode == NavigationMode.Back)
            {
                return;
            }
            
            ShowLoader();
            
            // The check runs with showPopup false, so it is silent here.
            await _accountCoordinator.CheckIsAccountSuspendedOrBlocked(showPopup: false, cancellationToken: cancellationToken);
            
            HideLoader();
        }

        protected override bool IsReloadNeeded(FilterState filterState)
        {
            // No filter state ever calls for a reload from this class.
            return false;
        }

        protected override async Task<bool> GetProductAndServiceSummary(CancellationToken cancellationToken = default)
        {
            var response = await ProcessRequest(() => ProductsAndServicesRemoteService.GetProductAndServiceSummary(includeServiceCategory: false, cancellationToken: cancellationToken));

            if (response.IsSuccessful)
            {
                // The list is replaced only on success, so a failed request keeps the previous
                // list. For example, an agreement with a null CentreSummary is dropped. One whose
                // centres are (0 workspaces, 0 services) and (0, 2) is kept.
                ProductsAndServices = response.Data
                    .Where(agreementResponse => agreementResponse.CentreSummary != null &&
                                                agreementResponse.CentreSummary.Exists(centre => centre.WorkspaceCount > 0 || centre.ServiceCount > 0))
                    .ToList();
            }

            return response.IsSuccessful;
        }

        protected override FilterConfig ResetFilter(bool clearState = false)
        {
            // With clearState true the filter starts from a new empty state; otherwise the current
            // FilterState is reused.
            var filterState = clearState ? new ProductsAndServicesFilterState() : FilterState;
            
            FilterConfig filterConfig = new FilterConfigBuilder(filterState)
                .WithFolder(ProductsAndServicesFilter.ProductsAndServicesFilterFolders.CountryFilter(FilterCountry, ProductsAndServices))
                .WithFolder(ProductsAndServicesFilter.ProductsAndServicesFilterFolders.LocationFilter(FilterCentre, ProductsAndServices))
                .WithFolder(ProductsAndServicesFilter.ProductsAndServicesFilterFolders.CategoryFilter(FilterCategory, ProductsAndServices))
                .WithReducer(ProductsAndServicesFilter.ProductsAndServicesFilterReducer.Reduce)
                .WithApplyCommand(ApplyFilterCommand)
                .WithResetFilter(ResetFilter)
                .Build();

            return filterConfig;
        }
    }
}
