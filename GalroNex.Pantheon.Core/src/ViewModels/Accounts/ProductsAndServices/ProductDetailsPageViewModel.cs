/*
 * Shows the products of one agreement category at one centre, lets the user select and terminate
 * them, and can activate call answering on a product. Navigation first reads the country ISO code,
 * then the base class loads the list through LoadItems. Active products arrive in one request;
 * inactive ones arrive page by page. LoadItems also stores the centre info, and the tap handlers
 * and termination flow later pass that centre info and the ISO code on to other pages. Termination
 * first checks for products of type 7000 at the centre, then goes either to a review page or
 * through termination enquiries and their confirmation.
 */
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Helpers;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Common.ViewModels.Popups;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.DepositBalances;
using GalroNex.Pantheon.Core.ViewModels.Accounts.ServiceSettings;
using GalroNex.Pantheon.Core.ViewModels.Documents;
using GalroNex.Pantheon.Core.ViewModels.Search.ContactCentre;
using GalroNex.Pantheon.Models.Models.Accounts.ProductsAndServices;
using GalroNex.Pantheon.Models.Models.Centres;
using GalroNex.Pantheon.Models.Models.Documents;
using GalroNex.Pantheon.Models.Models.Enums;
using GalroNex.Pantheon.Models.Models.ServiceSettings;
using Xamarin.CommunityToolkit.ObjectModel;
using GalroNex.Pantheon.Core.Abstractions.Base;
using GalroNex.Pantheon.Models.Models.Common.View;
using GalroNex.Pantheon.Core.Extensions.Extensions;
using static GalroNex.Pantheon.Core.Abstractions.Application.DeviceExtensions;
namespace GalroNex.Pantheon.Core.ViewModels.Accounts.ProductsAndServices;

public sealed class ProductDetailsPageViewModel : BaseDetailsPageViewModel<Product>, IDeepLinkAware
{
    #region Private Fields.

    /// <summary>
    /// Used only for call answering activation; agreement calls go through the base class service.
    /// </summary>
    private readonly IServiceSettingsRemoteService _serviceSettingsRemoteService;

    /// <summary>
    /// Taken from the last successful LoadItems response, so handlers that read it depend on a load
    /// having completed; passed on in termination navigation, deposit telemetry and the contact
    /// centre page.
    /// </summary>
    private ProductCentreInfo centreInfo;
    /// <summary>
    /// Country ISO code, set from navigation parameters or from deep link data, and sent on to
    /// other pages under the same parameter name it arrives with.
    /// </summary>
    private string isoCode;

    #endregion

    #region Constructor

    public ProductDetailsPageViewModel(
        IBaseService baseService,
        IAgreementsRemoteService agreementsRemoteService,
        IServiceSettingsRemoteService serviceSettingsRemoteService) : base(baseService, agreementsRemoteService)
    {
        _serviceSettingsRemoteService = serviceSettingsRemoteService;
        // The bottom button starts the termination flow in ExecuteBottomButtonCommand.
        BottomButtonText = Translator[AppStrings.TerminateButtonName];

        ViewDepositeBalanceCommand = new CustomAsyncCommand(OnViewAllDepositeBalanceTapped);

        ViewAgreementHistoryCommand = new CustomAsyncCommand(OnAgreementHistoryButtonTapped);

        // Opens service settings with no parameters.
        CallAnsweringSettingsCommand = new CustomAsyncCommand(async () => await NavigationService.NavigateAsync<ServiceSettingsPageViewModel>());

        ActivateCallAnsweringCommand = new CustomAsyncCommand<Product>(OnActivateCallAnsweringButtonTapped);
    }

    #endregion

    #region Public commands

    public IAsyncCommand ViewDepositeBalanceCommand { get; }

    public IAsyncCommand ViewAgreementHistoryCommand { get; }

    public IAsyncCommand CallAnsweringSettingsCommand { get; }

    public IAsyncCommand<Product> ActivateCallAnsweringCommand { get; }

    #endregion

    #region Public Properties
    /// <summary>
    /// Recomputed from isoCode on every read, so each assignment to isoCode must be followed by a
    /// change notification for IsGBR.
    /// </summary>
    public bool IsGBR => RegionInfoHelper.IsGBRThreeLetterISORegionName(isoCode);
    #endregion

    #region Public Methods

    /// <summary>
    /// This event is used whenever we navigate to this page using our custom Navigation Manager.
    /// </summary>
    /// <param name="navigationParameters">Those are the parameters passed to this page.</param>
    /// <param name="cancellationToken">The cancellation token</param>
    /// <returns>Task</returns>
    public override async Task OnNavigatedToAsync(INavigationParameters navigationParameters, CancellationToken cancellationToken)
    {
        // The value stored under the product-type parameter name is treated as the ISO code,
        // matching the parameters this class builds for the pages it opens.
        if (navigationParameters.TryGetValue(AppStrings.ProductTypeIdParameterName, out string productType))
        {
            isoCode = productType;
            OnPropertyChanged(nameof(IsGBR));
        }

        // We use the initialised flag to not execute the below code in case if the resume
        // event is raised.
        if (!Initialized || (navigationParameters.TryGetValue(AppStrings.ShouldReload, out bool reload) && reload))
        {
            // Loading runs on first arrival, or when ShouldReload is true; otherwise the existing
            // list stays. The reload flag is only read once Initialized is true.
            await base.OnNavigatedToAsync(navigationParameters, cancellationToken);
        }
    }

    #endregion

    #region Base Override Methods
    /// <summary>
    /// Both parameters must be integer strings, e.g. CentreNumber "12" and ProductType "3". The
    /// method takes the first agreement summary holding centre 12, then that centre's workspace of
    /// product type 3. It returns true only when CategoryItemInfo is set. On false, isoCode may
    /// already have been updated.
    /// </summary>
    public async Task<bool> CanPreloadDeeplinkData(INavigationParameters navigationParameters)
    {
        if (navigationParameters.TryGetValue(nameof(ProductCentreInfo.CentreNumber), out string iCentreNumber) &&
            int.TryParse(iCentreNumber, out int centreno) &&
            navigationParameters.TryGetValue(nameof(CategoryItem.ProductType), out string iProductType) &&
            int.TryParse(iProductType, out int cId))
        {
            var response = await ProcessRequest(() => _agreementsRemoteService
                .GetProductAndServiceSummary(true, true));

            if (response.IsSuccessful && response.Data.IsNullOrEmpty() == false)
            {
                var agreementSummary =
                    response.Data.FirstOrDefault(x => x.CentreSummary.Find(c => c.CentreNumber == centreno) != null);

                if (agreementSummary != null)
                {
                    isoCode = agreementSummary.CountryISOCode;
                    OnPropertyChanged(nameof(IsGBR));

                    var categoryInfo = agreementSummary.CentreSummary?.Find(x => x.CentreNumber == centreno)?.Workspaces
                        ?.Find(x => (int)x.ProductType == cId);
                    if (categoryInfo != null)
                    {
                        CategoryItemInfo = categoryInfo;

                        return true;
                    }
                }
            }
        }

        return false;
    }

    /// <summary>
    /// Select-all skips type 7000 products even when they are terminable; every other product is
    /// included only when IsTerminable is true, including one with no ProductTypeId.
    /// </summary>
    protected override bool SelectAllIncludeItemsRule(Product item)
    {
        if (item.ProductTypeId.HasValue && item.ProductTypeId.Value == 7000)
        {
            return false;
        }

        return item.IsTerminable;
    }

    protected override async Task LoadItems(bool reload = false, CancellationToken cancellationToken = default)
    {
        // Active products come in a single unpaged request that replaces Items, so reload and
        // CurrentPage play no part here.
        if (IsActive)
        {
            var response = await ProcessRequest(() =>
            _agreementsRemoteService.GetProductDetails(CategoryItemInfo.CentreNumber,
            (int)CategoryItemInfo.ProductType, cancellationToken: cancellationToken));

            if (response.IsSuccessful == true && response.Data != null)
            {
                centreInfo = response.Data.CenterInfo;
                // Items is bound to the view, so it is replaced on the main thread.
                await InvokeOnMainThreadAsync(() => Items = new ObservableRangeCollection<Product>(response.Data.Products));
            }
        }
        else
        {
            // Pagination code

            if (reload)
            {
                // A reload restarts from the first page.
                CurrentPage = 1;
            }

            var request = new ProductDetailsRequest
            {
                LocationId = CategoryItemInfo.CentreNumber,
                ProductTypeId = (int)CategoryItemInfo.ProductType,
                Page = CurrentPage,
                PageSize = PageSize,
                IsActive = IsActive,
                FromDate = FromDate,
                ToDate = ToDate
            };

            var responseCategory = await ProcessRequest(() =>
            _agreementsRemoteService.GetProductDetailsPaged(request, cancellationToken));

            if (responseCategory.IsSuccessful && responseCategory.Data?.Products?.Results != null)
            {
                // The page advances only after a successful response, so a failed page is
                // requested again on the next call. Example: a reload requests page 1 and leaves
                // CurrentPage at 2; the next call without reload fetches page 2 and appends it.
                CurrentPage = CurrentPage + 1;
                centreInfo = responseCategory.Data.CenterInfo;
                await InvokeOnMainThreadAsync(() =>
                {
                    if (reload)
                    {
                        // On reload the earlier pages are discarded; otherwise the results are
                        // appended.
                        Items.ReplaceRange(responseCategory.Data.Products.Results);
                    }
                    else
                    {
                        Items.AddRange(responseCategory.Data.Products.Results);
                    }
                    // Receives only the results of this page, not the whole list.
                    UpdateItems(responseCategory.Data.Products.Results);
                });
            }
        }
    }

    #endregion

    #region Commands

    #region Button tapped

    /// <summary>
    /// Termination needs confirmation, a check for type 7000 products at the centre, and then
    /// either a review page or the enquiry and confirmation requests.
    /// </summary>
    protected override async Task ExecuteBottomButtonCommand()
    {
        var confirmationResponse = await PopupService.ShowPopupWithResult<ConfirmationPopupPageViewModel, bool>(new NavigationParameters
        {
            { AppStrings.TitlePopupParameterName, Translator[AppStrings.TerminationPopupTitle] },
            { AppStrings.MessagePopupParameterName, Translator[AppStrings.TerminationPopupMessage] },
            { AppStrings.NegitiveButtonTextPopupParameterName, Translator[AppStrings.CancelButtonName] },
            { AppStrings.PositiveButtonTextPopupParameterName, Translator[AppStrings.TerminationPopupPositiveButton] },
            { AppStrings.AdditionalButtonTextPopupParameterName, Translator[AppStrings.TerminationPopupAdditionalButton] }
        });


        // Any answer other than true leaves the page unchanged.
        if (confirmationResponse == true)
        {
            ShowLoader(true);
            // If the type 7000 lookup fails, the flow stops with the loader hidden.
            var response = await ProcessRequest(() => _agreementsRemoteService.GetProductDetails(CategoryItemInfo.CentreNumber, 7000, true));
            if (response.IsSuccessful != true)
            {
                HideLoader();
                return;
            }

            // The icons of the selected products are cleared, then only the first one gets the
            // termination icon.
            var terminateProducts = Items.Where(x => x.IsSelected == true).ToList();
            if (terminateProducts.Any() == true)
            {
                terminateProducts.ForEach(x => x.IconCode = null);
                terminateProducts.First().IconCode = AppStrings.TermProductIconCode;
            }

            // This is true only when the select-all box is checked and the selected count equals
            // TerminableProductsCount. For example, 4 selected out of 4 gives true, but with the
            // box unchecked it gives false.
            var isAllProductsSelected = IsSelectAllCheckboxChecked
                && terminateProducts?.Count() == CategoryItemInfo.TerminableProductsCount;

            var navigationParameters = new NavigationParameters
            {
                {AppStrings.CategoryItemCentreParameterName, centreInfo},
                {AppStrings.ProductCountViolationStatus, isAllProductsSelected},
                {AppStrings.TerminatableProductsParameterName, terminateProducts},
                {AppStrings.ProductTypeIdParameterName, isoCode},
            };

            // When type 7000 products exist, no termination request is sent here; the review page
            // receives them along with the selection.
            if (response.Data.Products.IsNullOrEmpty() == false)
            {
                HideLoader();
                var product = response.Data.Products.First();
                product.IconCode = AppStrings.TermCallAnsweringIconCode;
                navigationParameters.Add(AppStrings.CallSaleInfoKeyName, response.Data.Products);
                await NavigationService.NavigateAsync<ReviewCentreServicesPageViewModel>(navigationParameters);
            }
            else
            {
                // A failure or an empty list of enquiries ends the flow without navigating.
                var terminationEnquiryResponse = await ProcessRequest(() => _agreementsRemoteService.TerminateAgreements(terminateProducts));
                if (terminationEnquiryResponse.IsSuccessful != true || terminationEnquiryResponse.Data.TerminationEnquiries.IsNullOrEmpty())
                {
                    HideLoader();
                    return;
                }

                // Confirmation is sent straight away unless all products are selected and the
                // customer can waive. In that case the enquiry data goes to the business
                // continuity page instead.
                if (!isAllProductsSelected || !terminationEnquiryResponse.Data.CustomerCanWaive)
                {
                    var confirmTerminationResponse = await ProcessRequest(() => _agreementsRemoteService.ConfirmAgreementsTerminations(terminationEnquiryResponse.Data.TerminationEnquiries));
                    // The loader is hidden before the result is checked, so a failed confirmation
                    // leaves the user on this page.
                    HideLoader();

                    if (confirmTerminationResponse.IsSuccessful == true
                        && confirmTerminationResponse.Data == true)
                    {
                        // Clearing Initialized makes OnNavigatedToAsync reload the list when the
                        // user comes back.
                        Initialized = false;
                        await NavigationService.NavigateAsync<EndAgreementConfirmationPageViewModel>(navigationParameters);
                    }
                }
                else
                {
                    HideLoader();
                    navigationParameters.Add(AppStrings.TerminationEnquiriesParameterName, terminationEnquiryResponse.Data);
                    await NavigationService.NavigateAsync<BusinessContinuityPageViewModel>(navigationParameters);
                }
            }
        }
    }
    #endregion
    /// <summary>
    /// Reads centreInfo, which LoadItems sets.
    /// </summary>
    private async Task OnViewAllDepositeBalanceTapped()
    {
        var navigationParameters = new NavigationParameters
        {
            { AppStrings.ProductTypeIdParameterName, isoCode }
        };
        AnalyticsService.DepositViewClickTelemetry(centreInfo.CentreNumber, centreInfo.Name);
        await NavigationService.NavigateAsync<DepositBalancesPageViewModel>(navigationParameters);
    }

    private async Task OnAgreementHistoryButtonTapped()
    {
        var navigationParameters = new NavigationParameters
        {
            { AppStrings.CategoryName, new DocumentCategory {
                DocumentType = DocumentType.AgreementsAndTerminations,
                Title = Translator[AppStrings.AgreementCategoryDetailsTitle]
            } }
        };
        // Navigate to Documents page
        await NavigationService.NavigateAsync<DocumentsPageViewModel>(navigationParameters);
    }

    /// <summary>
    /// The request is built from the product's centre number and its VoSale service and sale ids.
    /// </summary>
    private async Task OnActivateCallAnsweringButtonTapped(Product product)
    {
        ShowLoader(false, Translator[AppStrings.PleaseWaitMessage]);
        var request = CreateSaleConfigurationStatusRequest(product.CentreNumber.Value, product.VoSale.ServiceId, product.VoSale.ServiceSaleId);
        var response = await ProcessRequest(() => _serviceSettingsRemoteService.CreateSaleConfiguration(request), null, false);
        if (response.IsSuccessful && response.Data != null)
        {
            var createResponse = response.Data.ActivationStatus;
            switch (createResponse)
            {
                case SaleConfigurationStatus.Active:
                    // The status is updated on the product, service settings opens, and then the
                    // success toast shows.
                    product.VoSaleStatus = SaleConfigurationStatus.Active;
                    await NavigationService.NavigateAsync<ServiceSettingsPageViewModel>();
                    ToastService.Success(null, Translator[AppStrings.ToastMessageCallAnsweringActivated]);
                    break;

                case SaleConfigurationStatus.InProgress:
                    product.VoSaleStatus = SaleConfigurationStatus.InProgress;
                    await ShowActivationInProgressToastAsync();
                    break;
            }
            // Items is replaced with a new collection of the same products so the view re-reads
            // their status. This runs after every successful response, including a status that
            // matches neither case.
            Items = new ObservableRangeCollection<Product>(Items);
        }
        else
        {
            // A failed request or missing data shows an info toast whose link leads to the contact
            // centre.
            await UpdateUI();
        }

        HideLoader();
    }

    /// <summary>
    /// The toast closes only when its close argument is an IToastContainer.
    /// </summary>
    private async Task ShowActivationInProgressToastAsync()
    {
        await ToastService.ShowBannerToastAsync(new()
        {
            Type = ToastType.Success,
            Message = Translator[AppStrings.CallAnsweringActivationInProgressMessage],
            CloseCommand = new CustomAsyncCommand<object>(async (arg) =>
            {
                if (arg is IToastContainer toastContainer)
                {
                    await toastContainer.RemoveAnimatedAsync();
                }
            })
        });
    }

    private async Task UpdateUI()
    {
        // The link start and end patterns mark the part of the message that becomes the tappable
        // link.
        await ToastService.ShowBannerToastAsync(new()
        {
            Type = ToastType.Info,
            LinkableMessage = Translator[AppStrings.ConfiguredCallAnsweringNotificationMessage],
            LinkPatternStart = AppStrings.ActivateCallAnsweringLinkStart,
            LinkPatternEnd = AppStrings.ActivateCallAnsweringLinkEnd,
#pragma warning disable CA1416
            LinkCommand = new CustomAsyncCommand<object>(async (arg) => await ContactCentrePageAsync()),
#pragma warning restore CA1416
            CloseCommand = new CustomAsyncCommand<object>(async (arg) =>
            {
                if (arg is IToastContainer toastContainer)
                {
                    await toastContainer.RemoveAnimatedAsync();
                }
            })
        });
    }

    /// <summary>
    /// The selected centre is rebuilt from only the number and name in centreInfo.
    /// </summary>
    private async Task ContactCentrePageAsync()
    {
        var navigationParameters = new NavigationParameters
        {
            { AppStrings.SelectedCentreParameterName, new Centre
            {
                CentreNumber = centreInfo.CentreNumber,
                Name = centreInfo.Name
            } }
        };

        await NavigationService.NavigateAsync<ContactCentrePageViewModel>(navigationParameters);
    }

    private SaleConfigurationStatusRequest CreateSaleConfigurationStatusRequest(int centreNumber, int serviceId, int serviceSaleId)
    {
        return new SaleConfigurationStatusRequest
        {
            CentreNumber = centreNumber,
            ServiceId = serviceId,
            ServiceSaleId = serviceSaleId
        };
    }

    #endregion
}
