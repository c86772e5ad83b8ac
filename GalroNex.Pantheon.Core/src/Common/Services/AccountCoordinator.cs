/*
 * Fetches the account's status from the remote service once, caches it, and uses it to decide
 * whether the account is suspended or blocked. When asked, it also shows an unlock popup whose
 * answer routes the user to invoices, help, or back out of the current page. Both check methods
 * share the cache, which stays in use until ResetAccountStatus clears it. NavigateToCompanyDetails
 * is independent: it loads the user's account and, depending on the billing country, opens either
 * the company review page or the account setup page.
 */
namespace GalroNex.Pantheon.Core.Common.Services
{
    using System.Diagnostics.CodeAnalysis;
    using System.Threading;
    using System.Threading.Tasks;
    using Core.Abstractions.Base;
    using Common.Abstractions;
    using Core.Abstractions.Contracts.RemoteServices;
    using Core.Abstractions.Data;
    using Core.Navigation;
    using Models.Models.Accounts;
    using Common.ViewModels.Popups;
    using Core.ViewModels.Accounts.InvoicesAndTransactions;
    using Core.ViewModels.Help;
    using Core.ViewModels.OnBoarding;
    using Core.ViewModels.Search.Membership;
    using Core.ViewModels;

    public sealed class AccountCoordinator : IAccountCoordinator
    {
        private readonly IAccountRemoteService accountRemoteService;

        private readonly IPopupService popupService;

        private readonly INavigationService navigationService;

        private readonly ITranslator translator;

        /// <summary>
        /// Null means no status has been fetched yet. A failed response is cached as well, so it is
        /// not retried until ResetAccountStatus is called.
        /// </summary>
        private ResponseData<Status> accountStatus;

        public AccountCoordinator(INavigationService navigationService, ITranslator translator, IAccountRemoteService accountRemoteService,
            IPopupService popupService)
        {
            this.translator = translator;

            this.navigationService = navigationService;

            this.accountRemoteService = accountRemoteService;

            this.popupService = popupService;
        }

        public async Task<bool> IsAccountSuspendedOrBlocked(CancellationToken cancellationToken = default)
        {
            if (this.accountStatus is null)
            {
                this.accountStatus = await this.accountRemoteService.GetStatus(cancellationToken);
            }

            // An unsuccessful response or missing data yields true, so an unknown status counts as
            // restricted here.
            return this.accountStatus.IsSuccessful && !(this.accountStatus.Data is null) ? this.accountStatus.Data.IsSuspended || this.accountStatus.Data.IsBlocked : true;
        }

        public async Task<bool> CheckIsAccountSuspendedOrBlocked(bool showPopup, bool shouldNavigateToRoot = false, bool shouldRemoveCurrentPage = false, CancellationToken cancellationToken = default)
        {
            if (this.accountStatus is null)
            {
                this.accountStatus = await this.accountRemoteService.GetStatus(cancellationToken);
            }

            // Unlike IsAccountSuspendedOrBlocked, an unsuccessful response or missing data returns
            // false here, and no popup is shown.
            if (this.accountStatus.IsSuccessful && !(this.accountStatus.Data is null))
            {
                var isAccountSuspendedOrBlocked = this.accountStatus.Data.IsSuspended || this.accountStatus.Data.IsBlocked;

                if (showPopup && isAccountSuspendedOrBlocked)
                {
                    // The invoice/HCC button texts are used only when the account is both SOA and
                    // HCC-enabled; otherwise the default texts apply.
                    await this.ShowSuspendedAccountPopup(this.accountStatus.Data.IsSoa && this.accountStatus.Data.IsHccEnabled, shouldNavigateToRoot, shouldRemoveCurrentPage);
                }

                return isAccountSuspendedOrBlocked;
            }

            return false;
        }

        public async Task NavigateToCompanyDetails(INavigationParameters navigationParameters, string countryIsoCode, CancellationToken cancellationToken = default)
        {
            var myAccountResponse = await this.accountRemoteService.GetMyAccount(cancellationToken);

            if (myAccountResponse.IsSuccessful)
            {
                // Added before branching so both destination pages receive the account. This
                // changes the caller's parameter collection, and a failed response leaves it
                // untouched with no navigation.
                navigationParameters.Add(Parameters.PERSONAL_INFORMATION, myAccountResponse.Data);

                // This is an exact, case-sensitive string comparison: "DE" against "de" fails and
                // leads to the setup page.
                if (myAccountResponse.Data.BillingAddress.CountryIsoCode == countryIsoCode)
                {
                    await this.navigationService.NavigateAsync<ReviewCompanyDetailsPageViewModel>(navigationParameters);
                }
                else
                {
                    navigationParameters.Add(Parameters.COUNTRY_ISO_CODE, countryIsoCode);
                    navigationParameters.Add(Parameters.NAVIGATION_TITLE, this.translator.Translate(Translations.UPDATE_ACCOUNT_PAGE_TITLE));
                    await this.navigationService.NavigateAsync<SetupCompanyAccountPageViewModel>(navigationParameters);
                }
            }
        }

        private async Task ShowSuspendedAccountPopup(bool isSoaHccUser, bool shouldNavigateToRoot, bool shouldRemoveCurrentPage)
        {
            var navigationParameters = new NavigationParameters
            {
                {
                    Parameters.NAVIGATION_TITLE,
                    this.translator[Translations.UNLOCK_ACCOUNT_BOTTOM_SHEET_TITLE]
                },
                {
                    Parameters.BODY,
                    this.translator[Translations.UNLOCK_ACCOUNT_BOTTOM_SHEET_BODY]
                },
                {
                    Parameters.BUTTON_TEXT,
                    isSoaHccUser ? this.translator[Translations.BOTTOM_SHEET_BUTTON_INVOICE_TRANSACTIONS] : this.translator[Translations.BOTTOM_SHEET_BUTTON_CONTACT_US]
                },
                {
                    Parameters.SECONDARY_BUTTON_TEXT,
                    isSoaHccUser ? this.translator[Translations.BOTTOM_SHEET_SECONDARY_BUTTON_HCC] : this.translator[Translations.BOTTOM_SHEET_SECONDARY_BUTTON_DEFAULT]
                }
            };

            var popupResult = await this.popupService.ShowPopupWithResult<SuspendedAccountPopupPageViewModel, bool?>(navigationParameters);

            // A null result means the popup closed without a choice. Removing the current page
            // takes precedence over returning to root when both flags are set, and with neither
            // flag nothing happens.
            if (!popupResult.HasValue)
            {
                if (shouldRemoveCurrentPage)
                {
                    this.navigationService.RemoveCurrentFromStack();
                }
                else if (shouldNavigateToRoot)
                {
                    await this.navigationService.NavigateBackToRootAsync();
                }

                return;
            }

            // For SOA/HCC users, true opens invoices and false opens help. For other users, true
            // opens help and false does nothing.
            if (isSoaHccUser)
            {
                if (popupResult.Value)
                {
                    await this.navigationService.NavigateAsync<InvoicesAndTransactionsPageViewModel>();
                }
                else
                {
                    await this.navigationService.NavigateAsync<HelpQuestionsPageViewModel>();
                }
            }
            else
            {
                if (popupResult.Value)
                {
                    await this.navigationService.NavigateAsync<HelpQuestionsPageViewModel>();
                }
            }
        }

        /// <summary>
        /// Clears the cache so the next check calls the remote service again.
        /// </summary>
        public void ResetAccountStatus() => this.accountStatus = default;
    }
}
