/*
 * Drives a popup that compares several products side by side. Navigation parameters supply a list
 * of product ids, a product type and a search-query string. The ids are first turned locally into
 * header entries with an icon name and a translated title, then all three values go to the remote
 * products service to fetch benefit categories. A loader is shown when initialization starts and
 * hidden after the benefits request returns, whether or not it succeeded.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.ViewModels;
using GalroNex.Pantheon.Core.Extensions.Extensions;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Models.Models.Common;
using GalroNex.Pantheon.Models.Models.Products;
using GalroNex.Pantheon.Core.Consts;

namespace GalroNex.Pantheon.Core.ViewModels.Search.VirtualOffice
{
    public class CompareProductsPopupViewModel : BasePopupViewModel
    {
        private readonly IProductsRemoteService _productsRemoteService;
        /// <summary>
        /// Holds the benefit categories from the last successful request that returned data; it
        /// stays null until such a response arrives.
        /// </summary>
        private List<ProductsBenefitsCategory> productsBenefits;
        private List<ProductHeader> productHeaders;

        public CompareProductsPopupViewModel(IProductsRemoteService productsRemoteService, IBaseService baseService)
            : base(baseService)
        {
            _productsRemoteService = productsRemoteService;
        }

        public List<ProductHeader> ProductHeaders
        {
            get => productHeaders;
            set => SetProperty(ref productHeaders, value);
        }

        public List<ProductsBenefitsCategory> ProductsBenefits
        {
            get => productsBenefits;
            set => SetProperty(ref productsBenefits, value);
        }

        /// <summary>
        /// Shows the loader before base initialization so that it is already visible when
        /// OnNavigatedToAsync starts its remote request; that method is the one that hides it.
        /// </summary>
        public override Task InitializeAwareAsync(INavigationParameters navigationParameters)
        {
            ShowLoader();

            return base.InitializeAwareAsync(navigationParameters);
        }

        public override async Task OnNavigatedToAsync(INavigationParameters navigationParameters, CancellationToken cancellationToken)
        {
            await base.OnNavigatedToAsync(navigationParameters, cancellationToken);

            navigationParameters.TryGetValue(NavigationKeyNames.ListOfProductIds, out List<int> idList);
            navigationParameters.TryGetValue(NavigationKeys.ProductType, out ProductType productType);
            navigationParameters.TryGetValue(NavigationKeyNames.ProductsSearchQuery, out string searchQueryType);

            // Headers are built synchronously from the ids before the request, so they are set
            // even when the benefits call fails.
            GetProductsHeadersContent(idList);

            // The id list is copied to an array for the service, and the navigation cancellation
            // token is passed through to the request.
            var getBenefitsResponse = await ProcessRequest(() => _productsRemoteService.GetBenefitsForProductVariant(idList.ToArray(), productType, searchQueryType, cancellationToken));

            // A failed response, or one whose data is null or empty, leaves ProductsBenefits
            // unchanged, so an earlier value is not cleared.
            if (getBenefitsResponse.IsSuccessful && !getBenefitsResponse.Data.IsNullOrEmpty())
            {
                var benefits = getBenefitsResponse.Data;

                ProductsBenefits = benefits.ToList();
            }

            // Reached after both successful and failed responses, closing the loader opened in
            // InitializeAwareAsync.
            HideLoader();
        }

        private void GetProductsHeadersContent(List<int> idsList)
        {

            var list = new List<ProductHeader>();

            // Input order is kept in the headers, and duplicate ids produce duplicate headers.
            foreach (var id in idsList)
            {
                var headerContent = new ProductHeader();

                // Each listed id maps to a fixed icon name and translation key. Any other id
                // matches no case and adds nothing, so the header list can be shorter than the id
                // list; for example, ids 1, 7, 16 give two headers, Office then DeskSentenceCase.
                switch (id)
                {
                    case 1:
                        headerContent.Icon = "OfficeGrey";
                        headerContent.Title = Translator["Office"];
                        list.Add(headerContent);
                        break;
                    case 4:
                        headerContent.Icon = "VirtualOfficeGrey";
                        headerContent.Title = Translator["VirtualOffice"];
                        list.Add(headerContent);
                        break;
                    case 8:
                        headerContent.Icon = "MeetingRoomGrey";
                        headerContent.Title = Translator["MeetingRoom"];
                        list.Add(headerContent);
                        break;
                    case 16:
                        headerContent.Icon = "DeskGrey"; 
                        headerContent.Title = Translator["DeskSentenceCase"];
                        list.Add(headerContent);
                        break;
                    case 15002:
                        headerContent.Icon = "OfficePodGrey"; 
                        headerContent.Title = Translator["OfficePod"];
                        list.Add(headerContent);
                        break;
                    case 15003:
                        headerContent.Icon = "PrivateRoomGrey"; 
                        headerContent.Title = Translator["PrivateRoom"];
                        list.Add(headerContent);
                        break;
                    case 15004:
                        headerContent.Icon = "MeetingPodGrey"; 
                        headerContent.Title = Translator["MeetingPod"];
                        list.Add(headerContent);
                        break;
                }
            }

            // Assigned once after the loop, so the property is set a single time with the complete
            // list.
            ProductHeaders = list;
        }

    }
}
