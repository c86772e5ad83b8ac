    /*
     * Loads a booking's terms, conditions and house rules for a popup and lets the user open
     * linked PDF documents. On navigation, a booking id and product type taken from the navigation
     * parameters are passed to the products remote service. A successful, non-empty response fills
     * Title and PolicyDetails for binding. PolicyCommand receives a link string from the view and
     * hands it to the policy service only when it names a PDF.
     */
    using System;
    using System.Threading;
    using System.Threading.Tasks;
    using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
    using GalroNex.Pantheon.Core.Abstractions.Data;
    using GalroNex.Pantheon.Core.Common.Abstractions;
    using GalroNex.Pantheon.Core.Common.Utils;
    using GalroNex.Pantheon.Core.Common.ViewModels;
    using GalroNex.Pantheon.Core.Navigation;
    using GalroNex.Pantheon.Models.Models.Common;
    using GalroNex.Pantheon.Models.Models.Policies;
    using Xamarin.CommunityToolkit.ObjectModel;

    namespace GalroNex.Pantheon.Core.ViewModels.Policies
    {
        public class TermsConditionsHouseRulesPopupPageViewModel : BasePopupViewModel
        {
            private readonly IPolicyService _policyService;
            private readonly IProductsRemoteService _productsRemoteService;

            private ObservableRangeCollection<PolicyDetails> _policyDetails;

            private readonly CustomAsyncCommand<string> _policyCommand;

            public TermsConditionsHouseRulesPopupPageViewModel(IPolicyService policyService,
                IProductsRemoteService productsRemoteService, IBaseService baseService) : base(baseService)
            {
                _policyService = policyService;
                _productsRemoteService = productsRemoteService;

                _policyCommand = new CustomAsyncCommand<string>(ExecutePolicyCommand);
            }

            public CustomAsyncCommand<string> PolicyCommand => _policyCommand;

            public ObservableRangeCollection<PolicyDetails> PolicyDetails
            {
                get => _policyDetails;
                set
                {
                    SetProperty(ref _policyDetails, value);
                }
            }

            public override async Task OnNavigatedToAsync(INavigationParameters navigationParameters,
                CancellationToken cancellationToken)
            {
                // Both values start at their defaults before the lookups, so an absent key leaves
                // the request to go out with those defaults.
                int bookingId = default(int);
                ProductType productType = default(ProductType);
                navigationParameters.TryGetValue(Constants.BOOKING_ID_KEY, out bookingId);
                navigationParameters.TryGetValue(Constants.PRODUCT_TYPE_KEY, out productType);

                // The busy indicator ends when the using block is left, including when the remote
                // call throws.
                using (BusyLoading(true))
                {
                    // The enum is sent as its underlying integer value, so the request depends on
                    // the member values of ProductType.
                    ResponseData<PolicyPageContent> response =
                        await _productsRemoteService.GetTermConditionsAndHouseRules((int) productType, bookingId);
                    // On failure or missing data, Title and PolicyDetails keep their earlier
                    // values and no error is shown here.
                    if (response is { IsSuccessful: true, Data: { } })
                    {
                        Title = response.Data.PageTitle;
                        PolicyDetails = new ObservableRangeCollection<PolicyDetails>(response.Data.Content);
                    }
                }

                // The base navigation step runs only after the content request has finished.
                await base.OnNavigatedToAsync(navigationParameters, cancellationToken);
            }

            private async Task ExecutePolicyCommand(string url)
            {
                Uri uriResult;

                // A relative link fails the absolute-URI parse and does nothing. A query string is
                // not part of LocalPath, so a link such as a PDF path followed by "?v=2" still
                // matches. EndsWith here is case-sensitive, so an extension in different casing
                // from Constants.PDF_FILE is ignored.
                if (!string.IsNullOrEmpty(url) && Uri.TryCreate(url, UriKind.Absolute, out uriResult) &&
                    uriResult.LocalPath.EndsWith(Constants.PDF_FILE))
                {
                    await _policyService.OpenBrowser(uriResult);
                }
            }
        }
    }
