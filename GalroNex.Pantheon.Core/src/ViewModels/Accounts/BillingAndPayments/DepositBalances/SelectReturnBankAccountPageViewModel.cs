/*
 * Lets the user pick a bank account to receive a deposit return, load further pages of accounts,
 * remove direct debit mandates and submit the return request. OnNavigatedToAsync takes the first
 * page of accounts, the cost center code and the deposit location from navigation parameters.
 * Later steps reuse those fields: loading more pages, going to the add-account page and building
 * the submit call. The account chosen with a radio button is kept in
 * _returnDestinationBankAccount, which, together with IsBusy, decides whether submitting is
 * allowed.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using GalroNex.Pantheon.Core.Abstractions.Application;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.ViewModels;
using GalroNex.Pantheon.Core.Common.ViewModels.Popups;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Models.Models;
using GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments.DepositBalances;
using GalroNex.Pantheon.Models.Models.Common;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.DepositBalances
{
    public class SelectReturnBankAccountPageViewModel : BaseListViewModel<AvailableBankAccount>
    {
        private readonly IRetainersRemoteService _retainersRemoteService;
        private string _costCenterCode;
        private DepositBalanceLocation _depositBalanceLocation;

        private AvailableBankAccount _returnDestinationBankAccount;

        /// <summary>
        /// Number of the last page loaded; load-more asks for _page + 1 and stops once it equals
        /// _totalPages.
        /// </summary>
        private int _page = 0;
        private int _totalPages;
        /// <summary>
        /// Starts as the server's total and is decremented locally after each removal, so it can
        /// show when the last account is gone.
        /// </summary>
        private int _totalCount = 0;

        public SelectReturnBankAccountPageViewModel(
            IRetainersRemoteService retainersRemoteService,
            IBaseService baseService) : base(baseService)
        {
            _retainersRemoteService = retainersRemoteService;

            RadioButtonStateChangedCommand =
                new Command<AvailableBankAccount>(OnRadioButtonStateChanged);

            // Only sets IsSelected on the tapped account; it does not change
            // _returnDestinationBankAccount.
            ItemSelectedCommand =
                new Command<AvailableBankAccount>((account) =>
                {
                    account.IsSelected = true;
                });

            // Removal is offered only for direct debit mandates; see
            // CanExecuteRemoveBankAccountCommand.
            RemoveBankAccountCommand =
                new AsyncCommand<AvailableBankAccount>(
                    ExecuteRemoveBankAccountCommand,
                    CanExecuteRemoveBankAccountCommand);

            AddNewBankAccountCommand =
                new AsyncCommand(ExecuteAddNewBankAccountCommand);

            SubmitReturnRequestCommand =
                new AsyncCommand(ExecuteSubmitReturnRequestCommand, () => CanExecuteSubmitReturnRequestCommand);
        }

        private bool CanExecuteRemoveBankAccountCommand(object selectedBankAccount)
        {
            var bankAccount = selectedBankAccount as AvailableBankAccount;

            // A null or non-account parameter gives a null TypeId, so the comparison is false and
            // removal is disabled.
            return bankAccount?.TypeId == AvailableBankAccountType.DirectDebitMandate;
        }

        public ICommand RadioButtonStateChangedCommand { get; }

        public ICommand ItemSelectedCommand { get; }

        public IAsyncCommand<AvailableBankAccount> RemoveBankAccountCommand { get; }

        public IAsyncCommand AddNewBankAccountCommand { get; }

        public IAsyncCommand SubmitReturnRequestCommand { get; }

        /// <summary>
        /// Evaluated each time it is queried; the methods that change the selection call
        /// RaiseCanExecuteChanged so the button refreshes.
        /// </summary>
        public bool CanExecuteSubmitReturnRequestCommand =>
            !IsBusy
            && _returnDestinationBankAccount is not null;

        public override Task InitializeAwareAsync(INavigationParameters navigationParameters)
        {
            ShowLoader();

            // Cleared so a stale refreshing flag cannot make ExecuteLoadMoreCommand return early.
            IsRefreshing = false;

            return base.InitializeAwareAsync(navigationParameters);
        }

        public override async Task OnNavigatedToAsync(
            INavigationParameters navigationParameters,
            CancellationToken cancellationToken)
        {
            await base.OnNavigatedToAsync(navigationParameters, cancellationToken);

            // If no accounts were passed, _page and _totalPages both stay 0, so
            // ExecuteLoadMoreCommand's 0 == 0 check stops it from requesting anything.
            if (navigationParameters.TryGetValue(NavParams.AvailableBankAccounts, out PagedList<AvailableBankAccount> accounts))
            {
                _page = accounts.Page;
                _totalPages = accounts.TotalPages;
                _totalCount = accounts.TotalCount;

                Items = new ObservableRangeCollection<AvailableBankAccount>(accounts.Results);
            }

            // A missing parameter leaves the field at its default, which the add-account and
            // submit steps then pass on unchanged.
            navigationParameters.TryGetValue(NavParams.RetainerLocationCostCenter, out _costCenterCode);

            navigationParameters.TryGetValue(NavParams.Deposit, out _depositBalanceLocation);

            HideLoader();
        }

        public override async Task ExecuteLoadMoreCommand()
        {
            async Task<ResponseData<PagedList<AvailableBankAccount>>> getAvailableBankAccounts()
            {
                return
                    await _retainersRemoteService
                        .GetAvailableBankAccounts(new PagedRequest { Page = (_page + 1), PageSize = 10 });
            }

            // For example, after page 3 of 3 has loaded, _page == _totalPages and no request is
            // made.
            if (!CanLoadMore || IsBusy || IsRefreshing || _page == _totalPages)
            {
                return;
            }

            // Set before the request so a second scroll cannot start an overlapping load, and
            // cleared at the end whether or not the request succeeded.
            IsRefreshing = true;

            var getAvailableBankAccountsResponse =
                await ProcessRequest(getAvailableBankAccounts);

            // On failure the paging fields are left unchanged, so the next load-more asks for the
            // same page again.
            if (getAvailableBankAccountsResponse.IsSuccessful && getAvailableBankAccountsResponse.Data is not null)
            {
                _page = getAvailableBankAccountsResponse.Data.Page;
                _totalPages = getAvailableBankAccountsResponse.Data.TotalPages;
                _totalCount = getAvailableBankAccountsResponse.Data.TotalCount;

                // Items is bound to the list, so the new page is appended on the main thread.
                await DeviceExtensions.InvokeOnMainThreadAsync(() =>
                    Items.AddRange(getAvailableBankAccountsResponse.Data.Results));
            }

            IsRefreshing = false;
        }

        private void OnRadioButtonStateChanged(AvailableBankAccount account)
        {
            _returnDestinationBankAccount = account;

            SubmitReturnRequestCommand.RaiseCanExecuteChanged();
        }

        private async Task ExecuteRemoveBankAccountCommand(AvailableBankAccount bankAccount)
        {
            var parameters =
                new NavigationParameters
                {
                    [NavParams.PopupTitle] = Translator[ConstantTranslations.RemoveBankAccount],
                    [NavParams.PopupMessage] = Translator[ConstantTranslations.RemoveBankAccountConfirmation],
                    [NavParams.PopupApproveButtonText] = Translator[ConstantTranslations.Yes],
                    [NavParams.PopupCancelButtonText] = Translator[ConstantTranslations.No]
                };

            var showBankAccountRemovalConfirmationPopup =
                await PopupService.ShowPopupWithResult<ConfirmationPopupPageViewModel, bool>(parameters);

            // If the user declines, nothing happens and no loader is shown.
            if (showBankAccountRemovalConfirmationPopup)
            {
                ShowLoader(true);

                var removeBankAccountResponse =
                    await ProcessRequest(() => _retainersRemoteService.RemoveBankAccount(bankAccount.Id));

                if (removeBankAccountResponse.IsSuccessful)
                {
                    // For example, with one account left, 1 - 1 == 0, so the user is sent to the
                    // add-account page instead of being left with an empty list.
                    if (_totalCount - 1 == 0)
                    {
                        await ExecuteAddNewBankAccountCommand();
                    }
                    else
                    {
                        // Removal is only local; _totalCount is decremented, so a later
                        // removal compares against the count of accounts still remaining.
                        Items.Remove(bankAccount);
                        _totalCount--;

                        // The selection is cleared only when the removed account was the chosen
                        // one, which disables submitting until another is picked.
                        if (bankAccount.IsSelected)
                        {
                            _returnDestinationBankAccount = null;

                            SubmitReturnRequestCommand.RaiseCanExecuteChanged();
                        }
                    }
                }

                // Runs after the request whether or not the removal succeeded.
                HideLoader();
            }
        }

        /// <summary>
        /// Passes the stored deposit and cost center on to the request page, then removes the
        /// previous page from the navigation stack.
        /// </summary>
        private async Task ExecuteAddNewBankAccountCommand()
        {
            var navigationParameters =
                new NavigationParameters
                {
                    [NavParams.Deposit] = _depositBalanceLocation,
                    [NavParams.RetainerLocationCostCenter] = _costCenterCode
                };

            await NavigationService
                .NavigateAsync<RequestDepositReturnPageViewModel>(navigationParameters);

            NavigationService.RemovePreviousFromStack();
        }

        private async Task ExecuteSubmitReturnRequestCommand()
        {
            async Task<ResponseData> submitRetainerReturnRequest()
            {
                // The deposit number is sent as a string, and the fourth argument is the inverse
                // of CanAmend.
                return
                    await _retainersRemoteService.SubmitRetainerReturnRequest(
                        _depositBalanceLocation.Number.ToString(),
                        _returnDestinationBankAccount.Id,
                        _depositBalanceLocation.IsPartial,
                        !_depositBalanceLocation.CanAmend,
                        _returnDestinationBankAccount.TypeId);
            };

            ShowLoader(true);

            var submitRetainerReturnRequestResponse =
                await ProcessRequest(submitRetainerReturnRequest, null, false);

            HideLoader(false);

            // Only a successful response navigates away; on failure the page and its selection
            // stay, so the user can try again.
            if (submitRetainerReturnRequestResponse.IsSuccessful)
            {
                var navigationParameters =
                    new NavigationParameters
                    {
                        [NavParams.Deposit] = _depositBalanceLocation
                    };

                // The deposit goes back as a parameter to the page being returned to, and the
                // success toast is shown after navigating.
                await NavigationService.NavigateBackAsync(navigationParameters);

                ToastService
                    .Success(string.Empty, Translator[ConstantTranslations.DepositReturnRequestedSuccessfully]);
            }
            else
            {
                ToastService
                    .Error(string.Empty, Translator[ConstantTranslations.DepositReturnRequestSubmissionFailed]);
            }
        }
    }
}
