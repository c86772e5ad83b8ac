/*
 * View model for a deposit balances page that loads retainer balances, tracks the principal
 * account's country and routes a deposit request to the next step. On navigation it checks
 * permission, asks the retainers service whether the account has balances, and resolves the
 * country code from the page query parameter or, failing that, from the switchable account. It
 * then either fetches the balance list or, when it arrives with a selected location, stamps that
 * location with a local return request. The country code drives IsGBR, which chooses between two
 * translation key sets for the title and texts. The request command forwards the location and
 * country code to bank account selection or to the request page.
 */
using GalroNex.Pantheon.Core.Abstractions.Application;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Extensions;
using GalroNex.Pantheon.Core.Common.Helpers;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Common.ViewModels;
using GalroNex.Pantheon.Core.Extensions.Extensions;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Models.Models;
using GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments.DepositBalances;
using GalroNex.Pantheon.Models.Models.Common;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.CommunityToolkit.ObjectModel;
using GalroNex.Pantheon.Core.Consts;

namespace GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.DepositBalances
{
    public sealed class DepositBalancesPageViewModel : BaseViewModel
    {
        private readonly ISwitchableAccountsRemoteService _switchableAccountsRemoteService;
        private readonly IRetainersRemoteService _retainersRemoteService;

        private ObservableCollection<DepositBalanceCountry> depositBalanceCountries;
        private bool accountHasDepositBalances;
        private string principalAccountCountryIsoCode;
        private readonly IAsyncCommand<DepositBalanceLocation> requestDepositCommand;

        public DepositBalancesPageViewModel(
            IBaseService baseService,
            ISwitchableAccountsRemoteService switchableAccountsRemoteService,
            IRetainersRemoteService retainersRemoteService) : base(baseService)
        {
            _retainersRemoteService = retainersRemoteService;
            _switchableAccountsRemoteService = switchableAccountsRemoteService;

            depositBalanceCountries = new ObservableCollection<DepositBalanceCountry>();
            // Computed once at construction; when true, OnNavigatedToAsync makes no retainers
            // calls, so the balance list stays empty.
            NoAccess = !UserContext.HasPermission(Permissions.RETURN_RETAINABLE);

            requestDepositCommand = new CustomAsyncCommand<DepositBalanceLocation>(RequestDepositAsync);
        }

        #region PROPERTIES

        public ObservableCollection<DepositBalanceCountry> DepositBalanceCountries
        {
            get => depositBalanceCountries;
            set
            {
                SetProperty(ref depositBalanceCountries, value);
                // HasOneItem is derived from this collection, so it is re-announced here; the code
                // only replaces the collection through this setter and never edits it in place.
                OnPropertyChanged(nameof(HasOneItem));
            }
        }

        public bool HasOneItem
        {
            // True only for exactly one country holding exactly one location; a null collection
            // gives false because null never equals 1. For example, one country with two locations
            // gives false.
            get => DepositBalanceCountries?.Count() == 1 && DepositBalanceCountries?.FirstOrDefault()?.DepositBalanceLocations?.Count() == 1;
        }

        public IAsyncCommand<DepositBalanceLocation> RequestDepositCommand => requestDepositCommand;

        public bool AccountHasDepositBalances
        {
            get => accountHasDepositBalances;
            set => SetProperty(ref accountHasDepositBalances, value);
        }

        public string NoDepositBalancesText
        {
            get => IsGBR ?
                Translator["ireland_merged_maintrans.NoDepositBalancesText"]
                : Translator["mainTrans.NoDepositBalancesText"];
        }

        public string FullDepositRequestText
        {
            get => IsGBR ?
                Translator["ireland_merged_maintrans.FullDepositRequestText"]
                : Translator["mainTrans.FullDepositRequestText"];
        }

        public string PartialDepositRequestText
        {
            get => IsGBR ?
                Translator["ireland_merged_maintrans.PartialDepositRequestText"]
                : Translator["mainTrans.PartialDepositRequestText"];
        }

        public bool IsGBR
        {
            get => RegionInfoHelper.IsGBRThreeLetterISORegionName(principalAccountCountryIsoCode);
        }

        #endregion

        public async override Task OnNavigatedToAsync(
            INavigationParameters navigationParameters,
            CancellationToken cancellationToken)
        {
            await base.OnNavigatedToAsync(navigationParameters, cancellationToken);

            // A failed response counts the same as having no balances.
            if (!NoAccess)
            {
                var hasDepositBalancesResponse = await ProcessRequest(() => _retainersRemoteService.HasAnyAccountDepositBalances(cancellationToken));

                AccountHasDepositBalances = hasDepositBalancesResponse.IsSuccessful && hasDepositBalancesResponse.Data;
            }

            // When the key is absent the value stays null, and SetDepositBalance then falls back
            // to the switchable account's country.
            navigationParameters.TryGetValue(PagedRequest.PAGE_QUERY_PARAM_NAME, out string pageQueryParamValue);

            await SetDepositBalance(pageQueryParamValue, cancellationToken);

            // Set after SetDepositBalance so that IsGBR reflects the country resolved for this
            // navigation.
            Title = IsGBR ?
                Translator["ireland_merged_maintrans.DEPOSIT_BALANCES"]
                : Translator["mainTrans.DEPOSIT_BALANCES"];

            if (!NoAccess && AccountHasDepositBalances)
            {
                // Arriving with a selected location updates the list already held rather than
                // fetching it again.
                if (navigationParameters.TryGetValue(NavigationKeys.SELECTED_DEPOSIT_BALANCE_LOCATION, out DepositBalanceLocation selectedDepositBalanceLocation))
                {
                    await PersistDepositReturnData(selectedDepositBalanceLocation);
                }
                else
                {
                    await InitializeLoaderAsync(cancellationToken);
                }
            }

            if (navigationParameters.ContainsKey(NavigationKeys.SELECTED_ACCOUNT))
            {
                // Trims the navigation stack back to the account menu when this page was reached
                // after picking an account.
                NavigationService.RemoveFromStackTill<AccountMenuPageViewModel>();
            }

            // Closes the loader opened in InitializeAwareAsync, whichever branches above ran.
            HideLoader(false);
        }

        public override Task InitializeAwareAsync(INavigationParameters navigationParameters)
        {
            // Opens the loader before OnNavigatedToAsync runs; that method hides it at its end.
            ShowLoader(false);

            return base.InitializeAwareAsync(navigationParameters);
        }

        private async Task SetDepositBalance(
            string requestedPageValue,
            CancellationToken cancellationToken = default)
        {
            // With no requested code, the country of the switchable account's primary financial
            // account is used. If that call fails or returns no data, the method returns early and
            // the previous country and change notifications are left untouched. A missing primary
            // financial account sets the code to null.
            if (requestedPageValue.IsNullOrEmpty())
            {
                var switchableAccount = await ProcessRequest(() => _switchableAccountsRemoteService.GetSwitchableAccount(cancellationToken));

                if (!switchableAccount.IsSuccessful || switchableAccount.Data == null)
                {
                    return;
                }

                requestedPageValue = switchableAccount.Data.PrimaryFinancialAccount?.CountryIsoCode;
            }

            // The country code and the notifications for IsGBR and Title are applied on the main
            // thread because they feed bound UI.
            await DeviceExtensions.InvokeOnMainThreadAsync(() =>
            {
                principalAccountCountryIsoCode = requestedPageValue;

                OnPropertyChanged(nameof(IsGBR));
                OnPropertyChanged(nameof(Title));
            });
        }

        private async Task InitializeLoaderAsync(CancellationToken cancellationToken)
        {
            var depositBalancesResponse = await ProcessRequest(() => _retainersRemoteService.GetAccountDepositBalances(cancellationToken));

            // Only a successful, non-empty result replaces the collection; an empty or failed
            // result leaves the previous list in place.
            if (depositBalancesResponse.IsSuccessful && depositBalancesResponse.Data.Any())
            {
                await DeviceExtensions.InvokeOnMainThreadAsync(() =>
                {
                    DepositBalanceCountries = new ObservableCollection<DepositBalanceCountry>(depositBalancesResponse.Data);
                });
            }
        }

        /// <summary>
        /// Persist data that is needed across deposit return steps.
        /// </summary>
        /// <param name="selectedDepositBalanceLocation">The selected deposit balance</param>
        private async Task PersistDepositReturnData(DepositBalanceLocation selectedDepositBalanceLocation)
        {
            var selectedDepositBalanceCountries = DepositBalanceCountries.Clone();

            // The country is matched by its three-letter ISO code against the location's country
            // code, and the location within it by Number. If either is not found, nothing is
            // stamped, but the list is still reassigned below.
            var selectedDepositBalanceCountry = selectedDepositBalanceCountries?
                .FirstOrDefault(wc => wc.IsoCodeThreeLetter.Equals(selectedDepositBalanceLocation.CountryIsoCode));

            var depositBalanceLocation = selectedDepositBalanceCountry?
                .DepositBalanceLocations
                .Find(dbl => dbl.Number.Equals(selectedDepositBalanceLocation.Number));

            // RETURN records a full request and PARTIAL_REFUND a partial one, both dated with
            // local DateTime.Now. Any other action leaves the location unchanged.
            if (depositBalanceLocation != null && selectedDepositBalanceLocation.DepositAction.Equals(DepositBalanceAction.RETURN))
            {
                depositBalanceLocation.LastReturnOfRetainerRequest =
                    new LastReturnOfRetainerRequest { CreateDate = DateTime.Now, IsPartial = false };
            }
            else if (depositBalanceLocation != null && selectedDepositBalanceLocation.DepositAction.Equals(DepositBalanceAction.PARTIAL_REFUND))
            {
                depositBalanceLocation.LastReturnOfRetainerRequest =
                    new LastReturnOfRetainerRequest { CreateDate = DateTime.Now, IsPartial = true };
            }

            await DeviceExtensions.InvokeOnMainThreadAsync(() =>
            {
                // Assigning through the property raises change notifications for
                // DepositBalanceCountries and HasOneItem.
                DepositBalanceCountries = new ObservableCollection<DepositBalanceCountry>(selectedDepositBalanceCountries);
            });
        }

        private async Task RequestDepositAsync(DepositBalanceLocation selectedDepositBalanceLocation)
        {
            // The country code is sent under the same page query key that OnNavigatedToAsync
            // reads.
            var navParams = new NavigationParameters
            {
                { NavigationKeys.SELECTED_DEPOSIT_BALANCE_LOCATION, selectedDepositBalanceLocation },
                { PagedRequest.PAGE_QUERY_PARAM_NAME, principalAccountCountryIsoCode }
            };

            AnalyticsService.DepositReturnClickTelemetry(selectedDepositBalanceLocation.Number, selectedDepositBalanceLocation.Name);

            // Only return and partial refund actions look up bank accounts; any other action goes
            // straight to the request page.
            if (selectedDepositBalanceLocation.DepositAction is DepositBalanceAction.RETURN or DepositBalanceAction.PARTIAL_REFUND)
            {
                ShowLoader(false);

                // Only the first page of ten accounts is requested; TotalCount decides whether any
                // exist at all.
                var bankAccountsResponse = await ProcessRequest(() => _retainersRemoteService.GetAvailableBankAccounts(new PagedRequest { Page = 1, PageSize = 10 }));

                // The loader is hidden before navigating, whether the call succeeded or failed.
                HideLoader(false);

                // A failed call or zero accounts falls through to the request page below.
                if (bankAccountsResponse.IsSuccessful && bankAccountsResponse.Data.TotalCount > 0)
                {
                    navParams.Add(NavigationKeys.BANK_ACCOUNTS, bankAccountsResponse.Data);

                    await NavigationService.NavigateAsync<SelectReturnBankAccountPageViewModel>(navParams);

                    return;
                }
            }

            await NavigationService.NavigateAsync<RequestDepositReturnPageViewModel>(navParams);
        }
    }
}
