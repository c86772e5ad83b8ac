/*
 * Drives a details page that lists the service sales in one service category at one centre, on top
 * of a shared paged details base class. Loading fetches pages of services for the current
 * CategoryItemInfo and either replaces or extends Items. The bottom button asks for confirmation,
 * then deletes either the whole category or only the selected deletable items, navigates back and
 * shows a success toast. A deep link can set CategoryItemInfo ahead of time by finding a centre
 * number in the product summary, and the contact link in the toast also depends on it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Abstractions.Application;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Common.ViewModels.Popups;
using GalroNex.Pantheon.Core.Extensions.Extensions;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.ViewModels.Search.ContactCentre;
using GalroNex.Pantheon.Models.Models.Accounts.ProductsAndServices;
using GalroNex.Pantheon.Models.Models.Centres;
using GalroNex.Pantheon.Models.Models.Common;
using GalroNex.Pantheon.Models.Models.Common.View;
using Xamarin.CommunityToolkit.Extensions;
using Xamarin.CommunityToolkit.ObjectModel;

namespace GalroNex.Pantheon.Core.ViewModels.Accounts.ProductsAndServices;

public class ServiceDetailsPageViewModel : BaseDetailsPageViewModel<Service>, IDeepLinkAware
{
    private readonly IServiceSaleRemoteService _serviceSaleRemoteService;
    /// <summary>
    /// Built once in the constructor, so its text and link command are fixed at that point.
    /// </summary>
    private readonly ToastItem _toast;
    private IAsyncCommand _toastLinkCommand;

    public ServiceDetailsPageViewModel(
        IBaseService baseService,
        IServiceSaleRemoteService serviceSaleRemoteService,
        IAgreementsRemoteService agreementsRemoteService) : base(baseService, agreementsRemoteService)
    {
        _serviceSaleRemoteService = serviceSaleRemoteService;
        BottomButtonText = Translator[LocalizationResourcesKeys.Delete];
        // The command must exist before the toast below is built, because the toast captures the
        // current command value. Assigning ToastLinkCommand later does not change the toast's
        // link.
        ToastLinkCommand = new CustomAsyncCommand(GoToContactUs);
        _toast = new ToastItem
        {
            LinkableMessage = Translator[LocalizationResourcesKeys.ServiceDeleteLinkToContact],
            LinkCommand = ToastLinkCommand,
            LinkPatternStart = LocalizationConstants.LinkStartPatternSingleSpace,
            LinkPatternEnd = LocalizationConstants.LinkEndPatternSingleSpace,
            ShowCloseIcon = false,
            ShouldDismissAutomatically = false
        };
    }

    public ToastItem Toast => _toast;

    public IAsyncCommand ToastLinkCommand
    {
        get => _toastLinkCommand;
        set => _toastLinkCommand = value;
    }


    public override async Task OnNavigatedToAsync(INavigationParameters navigationParameters,
        CancellationToken cancellationToken)
    {
        // Back navigation skips the base handling, so whatever the base does on arrival is not
        // repeated when returning from a page pushed on top, such as the contact centre page.
        if (navigationParameters.NavigationMode != NavigationMode.Back)
        {
            await base.OnNavigatedToAsync(navigationParameters, cancellationToken);
        }
    }


    /// <summary>
    /// Returns true only when the centre number parameter parses as an int and the summary has that
    /// centre with at least one service category. The first category then becomes CategoryItemInfo.
    /// For example, a tag value of "12" selects the summary entry whose centre list contains centre
    /// 12, then takes its first Services item. In every other case CategoryItemInfo is left
    /// unchanged.
    /// </summary>
    public async Task<bool> CanPreloadDeeplinkData(INavigationParameters navigationParameters)
    {
        if (navigationParameters.TryGetValue<string>(LocalizationConstants.ServiceCenterNumberTag, out var centreNumberString) && int.TryParse(centreNumberString, out var centreNumber))
        {
            var response = await ProcessRequest(() => _agreementsRemoteService.GetProductAndServiceSummary(includeServiceCategory: true, true), null, true);

            if (response.IsSuccessful && !response.Data.IsNullOrEmpty())
            {
                // This finds the first summary entry that contains the centre. The next line
                // repeats the same Find to reach that centre's own summary.
                var centre = response.Data.FirstOrDefault(x => x.CentreSummary.Find(x => x.CentreNumber == centreNumber) != null);

                CategoryItem category = centre?.CentreSummary?.Find(x => x.CentreNumber == centreNumber)?.Services?.FirstOrDefault();

                if (category is not null)
                {
                    CategoryItemInfo = category;
                    return true;
                }
            }
        }

        return false;
    }

    private async Task GoToContactUs()
    {
        // The contact page receives a Centre built from CategoryItemInfo's number and name, with
        // BlockHubTabNavigation set to true.
        var navigationParameters = new NavigationParameters { [LocalizationConstants.ContactCentreTag] = new Centre { CentreNumber = CategoryItemInfo.CentreNumber, Name = CategoryItemInfo.CentreName }, [LocalizationConstants.BlockHubTabNavigation] = true };
        await NavigationService.NavigateAsync<ContactCentrePageViewModel>(navigationParameters);
    }

    /// <summary>
    /// Select-all counts only services that can be deleted.
    /// </summary>
    protected override bool SelectAllIncludeItemsRule(Service item) => item.CanDelete;

    protected override async Task ExecuteBottomButtonCommand()
    {
        var popupData = new NavigationParameters()
        {
            [LocalizationConstants.Title] = CategoryItemInfo.Name,
            [LocalizationConstants.Description] = Translator[LocalizationResourcesKeys.ServiceDeleteMessage],
            [LocalizationConstants.SecondaryDescription] = Translator[LocalizationResourcesKeys.ServiceDeleteSecondaryMessage],
            [LocalizationConstants.FirstButtonText] = Translator[LocalizationResourcesKeys.Delete],
            [LocalizationConstants.SecondButtonText] = Translator[LocalizationResourcesKeys.Cancel]
        };

        var popupConfirmation = await PopupService.ShowPopupWithResult<ConfirmationPopupPageViewModel, bool>(popupData);

        if (popupConfirmation)
        {
            ShowLoader();
            var isSuccessful = false;

            // With select-all checked, the server deletes the whole category at the centre,
            // including items that paging has not loaded yet. Otherwise, only loaded items that
            // are both deletable and selected are sent, by id.
            if (IsSelectAllCheckboxChecked)
            {
                var responseItems = await ProcessRequest(DeleteAllServices);
                isSuccessful = responseItems.IsSuccessful;
            }
            else
            {
                var servicesSelected = Items.Where(x => x.CanDelete && x.IsSelected).Select(x => x.Id);
                var response = await ProcessRequest(() => _serviceSaleRemoteService.DeleteSale(servicesSelected));
                isSuccessful = response.IsSuccessful;
            }

            // On failure the page stays open and no toast is shown. On success it navigates back
            // first and shows the toast afterwards.
            if (isSuccessful)
            {
                var navigationParameters = new NavigationParameters { { LocalizationConstants.ParameterNavigationBack, true } };
                await NavigationService.NavigateBackAsync(navigationParameters);
                ToastService.Success(null, Translator[LocalizationResourcesKeys.ServiceDeleteSuccess]);
            }
            // Runs on both outcomes. After a success it runs once navigation back has finished.
            HideLoader();
        }
    }

    /// <summary>
    /// A reload resets paging to page 1. Each successful response advances CurrentPage, so
    /// successive calls request pages 1, 2, 3 and so on. A failed response, or one with null
    /// Results, leaves CurrentPage and Items unchanged.
    /// </summary>
    protected override async Task LoadItems(bool reload = false, CancellationToken cancellationToken = default)
    {
        if (reload)
        {
            CurrentPage = 1;
        }

        var response = await ProcessRequest(() =>
            _serviceSaleRemoteService.GetServiceDetails(new ServiceDetailsRequest
            {
                CentreNumber = CategoryItemInfo.CentreNumber,
                Page = CurrentPage,
                PageSize = PageSize,
                ServiceCategoryId = CategoryItemInfo.CategoryId,
                IsActive = IsActive,
                FromDate = FromDate,
                ToDate = ToDate,
                LoadAllRecords = false
            }, cancellationToken), null, true);

        if (response is { IsSuccessful: true, Data.Results: not null })
        {
            var items = response.Data.Results.ToList();

            // When the filter is inactive, every returned item is marked inactive locally,
            // whatever the server sent.
            if (!IsActive)
                items.ForEach(x => x.IsActive = false);

            CurrentPage += 1;
            // Changes to the list are marshalled to the main thread.
            await DeviceExtensions.InvokeOnMainThreadAsync(() =>
            {
                if (reload)
                {
                    // A reload clears select-all and replaces the list, while other loads append.
                    // Both paths pass only the newly fetched page to UpdateItems.
                    IsSelectAllCheckboxChecked = false;
                    Items.ReplaceRange(items);
                    UpdateItems(items);
                    return;
                }

                Items.AddRange(items);
                UpdateItems(items);
            });
        }
    }

    /// <summary>
    /// Deletes by centre number and category id rather than by individual item ids.
    /// </summary>
    private Task<ResponseData> DeleteAllServices() => _serviceSaleRemoteService.DeleteAllServices(CategoryItemInfo.CentreNumber, CategoryItemInfo.CategoryId);
}
