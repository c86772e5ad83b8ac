/*
 * Lists expired products and services by asking the agreements remote service for a summary
 * between the filter's From and To dates. It keeps only entries whose centre summaries show a
 * workspace or service, and displays the earliest agreement date as translated text.
 * Initialization sets To to today, and the first successful load that yields an earliest date
 * stores it and fills From from it when From is empty. That stored date also bounds the date-range
 * folder built by ResetFilter. Managing a category passes the dates and text along, and a separate
 * command opens agreement documents.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Abstractions.Contracts.Managers;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Extensions;
using GalroNex.Pantheon.Core.Extensions.Extensions;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.ViewModels.Documents;
using GalroNex.Pantheon.Core.ViewModels.Filters;
using GalroNex.Pantheon.Models.Filters;
using GalroNex.Pantheon.Models.Models.Accounts.ProductsAndServices;
using GalroNex.Pantheon.Models.Models.Documents;
using Xamarin.CommunityToolkit.ObjectModel;

namespace GalroNex.Pantheon.Core.ViewModels.Accounts.ProductsAndServices
{
    public class ExpiredProductsAndServicesViewModel : BaseProductsAndServicesViewModel
    {
        /// <summary>
        /// Earliest agreement date seen so far; it stays null until a successful response yields
        /// one, and after that it is never recomputed, so narrowing the date filter does not move
        /// it.
        /// </summary>
        private DateTime? firstAgreementDate;
        private string firstAgreementDateText;
        private readonly IAsyncCommand openDocumentsCommand;

        public ExpiredProductsAndServicesViewModel(IBaseService baseService, 
            IAgreementsRemoteService productsAndServicesRemoteService, 
            ICountryManager countryManager)
            : base(baseService, productsAndServicesRemoteService, countryManager)
        {
            openDocumentsCommand = new AsyncCommand(OpenDocuments);
        }

        public IAsyncCommand OpenDocumentsCommand
        {
            get { return openDocumentsCommand; }
        }

        public string FirstAgreementDateText
        {
            get => firstAgreementDateText;
            set => SetProperty(ref firstAgreementDateText, value);
        }

        public override async Task InitializeAwareAsync(INavigationParameters navigationParameters)
        {
            await base.InitializeAwareAsync(navigationParameters);
            
            // Set after base initialization so the range ends today by default; From is left empty
            // here and gets filled after the first load.
            FilterState.To = DateTime.Today;
        }

        protected override bool IsReloadNeeded(FilterState filterState)
        {
            // Only the From and To bounds are compared, so changes to other fields of the state do
            // not trigger a reload from this check, and a state of any other type always returns
            // false.
            return filterState is ProductsAndServicesFilterState state &&
                   (state.From != FilterState.From ||
                    state.To != FilterState.To);
        }

        protected override async Task<bool> GetProductAndServiceSummary(CancellationToken cancellationToken = default)
        {
            // Both bounds are cut to their calendar day and sent as UTC midnight of that day, so a null
            // bound stays null and leaves that side of the range open.
            DateTime? fromDate = FilterState.From.HasValue ? DateTime.SpecifyKind(FilterState.From.Value.Date, DateTimeKind.Utc) : (DateTime?)null;
            DateTime? toDate = FilterState.To.HasValue ? DateTime.SpecifyKind(FilterState.To.Value.Date, DateTimeKind.Utc) : (DateTime?)null;
            
            // Everything after this depends on the response's IsSuccessful flag; a failed call
            // leaves ProductsAndServices unchanged.
            var response = await ProcessRequest(() => ProductsAndServicesRemoteService.GetProductAndServiceSummary(true,
                    false, 
                    fromDate, 
                    toDate,
                    cancellationToken));

            if (response.IsSuccessful)
            {
                var responseList = response.Data.ToList();
                // An entry survives only if at least one of its centre summaries has a positive
                // workspace or service count. For example, an entry whose centres all report 0
                // workspaces and 0 services is dropped, as is one with a null CentreSummary.
                ProductsAndServices = responseList.Where(x => x.CentreSummary != null
                                                                    && x.CentreSummary.Exists(centreSummary => centreSummary.WorkspaceCount > 0
                                                                                                               || centreSummary.ServiceCount > 0))
                                                                                                                    .ToList();
                
                if (firstAgreementDate == null)
                {
                    // Taken from the unfiltered list, so entries removed by the filter above still
                    // count toward the earliest date.
                    firstAgreementDate = responseList.Min(x => x.FirstAgreementDate);
                    
                    // Default the From filter state to be the min date.
                    var state = FilterState;
                    // The null-coalescing assignment keeps a From the user already chose and only
                    // fills an empty one with the minimum date derived from the earliest
                    // agreement.
                    state.From ??= ProductsAndServicesFilter.ProductsAndServicesFilterFolders.GetMinimumDate(firstAgreementDate);
                }
            }

            // Also runs after a failed request, so text built from an earlier successful load is
            // rebuilt rather than cleared.
            if (firstAgreementDate != null)
            {
                string stringTemplate = Translator[TranslationConstants.AccountsProductAndServiceFirstAgreementDateString];
                FirstAgreementDateText = stringTemplate.Interpolate(new Dictionary<string, string>
                {
                    {TranslationConstants.Date, firstAgreementDate.Value.ToLongDateFormat(Translator.CurrentCultureInfo, true)}
                });
            }
            else
            {
                FirstAgreementDateText = null;
            }

            return response.IsSuccessful;
        }

        protected override FilterConfig ResetFilter(bool clearState = false)
        {
            // With clearState true the folders are built on a fresh state, discarding selections;
            // otherwise the current state is reused so existing choices survive. The builder
            // receives this method as its reset callback, which lets the filter UI rebuild the
            // same configuration later.
            ProductsAndServicesFilterState filterState = clearState ? new ProductsAndServicesFilterState() : FilterState;
            
            // Country, location and category folders are built from the current
            // ProductsAndServices list, so they offer only values present after the workspace and
            // service filter above.
            return new FilterConfigBuilder(filterState).WithFolder(ProductsAndServicesFilter.ProductsAndServicesFilterFolders.CountryFilter(FilterCountry,ProductsAndServices))
                                                       .WithFolder(ProductsAndServicesFilter.ProductsAndServicesFilterFolders.LocationFilter(FilterCentre, ProductsAndServices))
                                                       .WithFolder(ProductsAndServicesFilter.ProductsAndServicesFilterFolders.CategoryFilter(FilterCategory, ProductsAndServices))
                                                       .WithFolder(ProductsAndServicesFilter.ProductsAndServicesFilterFolders.DateRange(Translator.Translate(TranslationConstants.DateRange), firstAgreementDate))
                                                       .WithReducer(ProductsAndServicesFilter.ProductsAndServicesFilterReducer.Reduce)
                                                       .WithApplyCommand(ApplyFilterCommand)
                                                       .WithResetFilter(ResetFilter)
                                                       .Build();
        }
        
        protected override INavigationParameters GetNavigationParametersForManage(CategoryItem categoryItem)
        {
            var navigationParameters = base.GetNavigationParametersForManage(categoryItem);
            // The manage page is told not to show its own date and instead receives the current
            // range and the already formatted first-agreement text.
            navigationParameters.Add(TranslationConstants.ShowDate, false);
            navigationParameters.Add(TranslationConstants.FromDate, FilterState.From);
            navigationParameters.Add(TranslationConstants.ToDate, FilterState.To);
            navigationParameters.Add(nameof(FirstAgreementDateText), FirstAgreementDateText);
            
            return navigationParameters;
        }

        private async Task OpenDocuments()
        {
            // Opens the documents page limited to the agreements and terminations category, titled
            // with the translated agreements label.
            var navigationParameters = new NavigationParameters
            {
                {
                    TranslationConstants.DocumentCategories, new DocumentCategory
                    {
                        DocumentType = DocumentType.AgreementsAndTerminations,
                        Title = Translator[TranslationConstants.Agreements]
                    }
                }
            };

            await NavigationService.NavigateAsync<DocumentsPageViewModel>(navigationParameters);
        }
    }
}
