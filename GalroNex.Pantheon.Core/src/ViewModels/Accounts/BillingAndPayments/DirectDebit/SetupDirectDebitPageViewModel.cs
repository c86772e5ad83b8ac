/*
 * Lets the user pick one of their financial accounts and one of its direct-debit centres, then
 * opens the next setup page according to the centre's direct-debit type. On navigation the
 * accounts are fetched once from the remote service and cached, and a sole account with a sole
 * centre is picked automatically. Each picker is opened by navigation with a PickerParameters
 * object whose callbacks read and write this view model's selections. Every selection change, busy
 * change and load re-evaluates NextCommand. The account type received on arrival is passed on
 * unchanged to whichever page comes next.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.CommunityToolkit.ObjectModel;
using GalroNex.Pantheon.Core.Abstractions.Application;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Common.ViewModels;
using GalroNex.Pantheon.Core.Common.ViewModels.Picker;
using GalroNex.Pantheon.Core.Extensions.Extensions;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments.DirectDebit;

namespace GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.DirectDebit
{
    public class SetupDirectDebitPageViewModel : BaseViewModel
    {
        #region private members
        
        /// <summary>
        /// Source of the account list; it is called only from LoadData.
        /// </summary>
        private readonly IDirectDebitRemoteService _directDebitRemoteService;

        /// <summary>
        /// Cached accounts. A non-null value means a load has already succeeded, so returning to
        /// the page keeps the list and the user's picks instead of fetching again.
        /// </summary>
        private List<DirectDebitAccountCentre> _financialAccounts;

        /// <summary>
        /// Backing field of the selected account. HandleNextAction writes the chosen centre's
        /// details into this same object before handing it on.
        /// </summary>
        private DirectDebitAccountCentre _directDebitAccountCentre;

        private DirectDebitCentre _directDebitCentre;

        private bool _hasAccounts;

        /// <summary>
        /// Received in InitializeAwareAsync and forwarded to every next page. It stays null when
        /// the incoming parameters have no such entry.
        /// </summary>
        private Type _oldAccountType;

        #endregion


        
        #region commands

        public IAsyncCommand SelectAccountCommand { get; }

        public IAsyncCommand SelectCenterCommand { get; }

        
        public IAsyncCommand NextCommand { get; }
        
        #endregion

        
        #region bindable properties

        public DirectDebitAccountCentre SelectedDirectDebitAccountCentre
        {
            get => _directDebitAccountCentre;
            set => SetProperty(ref _directDebitAccountCentre, value);
        }

        public DirectDebitCentre SelectedDirectDebitCentre
        {
            get => _directDebitCentre;
            set => SetProperty(ref _directDebitCentre, value);
        }

        /// <summary>
        /// Set to true only when the load returns at least one account; nothing here sets it back
        /// to false.
        /// </summary>
        public bool HasAccounts
        {
            get => _hasAccounts;
            set => SetProperty(ref _hasAccounts, value);
        }
        
        #endregion
        
        
        
        #region constructor

        public SetupDirectDebitPageViewModel(IBaseService baseService, IDirectDebitRemoteService directDebitRemoteService)
            : base(baseService)
        {
            this._directDebitRemoteService = directDebitRemoteService;
            this.SelectAccountCommand = new AsyncCommand(this.SelectAccount);
            this.SelectCenterCommand = new AsyncCommand(this.SelectCenter);
            // Only NextCommand has a can-execute check; the two select commands can always run.
            this.NextCommand = new CustomAsyncCommand(this.HandleNextAction, this.CanHandleNextAction);
        }

        #endregion

        
        #region overrides

        public override async Task InitializeAwareAsync(INavigationParameters navigationParameters)
        {
            await base.InitializeAwareAsync(navigationParameters);
            // Runs before OnNavigatedToAsync's load, so the value is in place before any
            // navigation onward.
            navigationParameters.TryGetValue(NavigationConstants.Type, out this._oldAccountType);
        }

        public override async Task OnNavigatedToAsync(INavigationParameters navigationParameters, CancellationToken cancellationToken)
        {
            await base.OnNavigatedToAsync(navigationParameters, cancellationToken);
            await this.LoadData(cancellationToken);
        }

        protected override void OnIsBusyChanged()
        {
            base.OnIsBusyChanged();
            // IsBusy is part of CanHandleNextAction, so Next must be re-evaluated whenever it
            // flips.
            this.RaiseCanExecuteFromUiThreadForAllCommands();
        }

        #endregion

        #region private methods

        /// <summary>
        /// Relies on both selections being non-null, which CanHandleNextAction requires before Next
        /// is enabled. The centre's details are copied onto the account object because that single
        /// object is what the next page receives.
        /// </summary>
        private async Task HandleNextAction()
        {
            this.SelectedDirectDebitAccountCentre.DirectDebitType = this.SelectedDirectDebitCentre.DirectDebitType;
            this.SelectedDirectDebitAccountCentre.CentreNumber = this.SelectedDirectDebitCentre.CentreNumber;
            this.SelectedDirectDebitAccountCentre.CentreName = this.SelectedDirectDebitCentre.CentreName;
            this.SelectedDirectDebitAccountCentre.Brand = this.SelectedDirectDebitCentre.Brand;
            this.SelectedDirectDebitAccountCentre.Language = this.SelectedDirectDebitCentre.Language;
            this.SelectedDirectDebitAccountCentre.Address = this.SelectedDirectDebitCentre.Address;
            this.SelectedDirectDebitAccountCentre.CreditorName = this.SelectedDirectDebitCentre.CreditorName;
            this.SelectedDirectDebitAccountCentre.CreditorId = this.SelectedDirectDebitCentre.CreditorId;
            this.SelectedDirectDebitAccountCentre.FinancialAccountId = this.SelectedDirectDebitCentre.FinancialAccountId;
            
            // CreditCard goes to account selection and Sepa to the simple direct-debit page. Any
            // other type goes to the full direct-debit page, which also gets an account-type
            // entry.
            if (this.SelectedDirectDebitAccountCentre.DirectDebitType == DirectDebitType.CreditCard)
            {
                await this.NavigationService.NavigateAsync<AccountSelectionPageViewModel>(new NavigationParameters
                {
                    {NavigationConstants.DirectDebitAccountCentre, this.SelectedDirectDebitAccountCentre},
                    {NavigationConstants.Type, this._oldAccountType}
                });
            }
            else if (this.SelectedDirectDebitAccountCentre.DirectDebitType == DirectDebitType.Sepa)
            {
                await this.NavigationService.NavigateAsync<SimpleDirectDebitPageViewModel>(new NavigationParameters
                {
                    {NavigationConstants.DirectDebitAccountCentre, this.SelectedDirectDebitAccountCentre},
                    {NavigationConstants.Type, this._oldAccountType}
                });
            }
            else
            {
                await this.NavigationService.NavigateAsync<DirectDebitPageViewModel>(new NavigationParameters
                {
                    {NavigationConstants.DirectDebitAccountCentre, this.SelectedDirectDebitAccountCentre},
                    {NavigationConstants.DirectDebitAccountType, DirectDebitAccountType.AddExitsingPrepSidePaymentmeasure},
                    {NavigationConstants.Type, this._oldAccountType}
                });
            }
        }

        /// <summary>
        /// Gives the account picker the cached list as an already-completed response, without a new
        /// request.
        /// </summary>
        private Task<ResponseData<IEnumerable>> LoadAccountsItemsSourceFactory() => Task.FromResult(new ResponseData<IEnumerable>(this._financialAccounts));

        /// <summary>
        /// Tells the picker which row to show as selected: the one equal to the current account
        /// selection.
        /// </summary>
        private bool IsSelectedFunc(object arg) => arg as DirectDebitAccountCentre == this.SelectedDirectDebitAccountCentre;

        private void OnItemSelectedAccounts(object arg, bool isSelected)
        {
            // Deselection callbacks are ignored, so the current choice stays until another item is
            // picked.
            if(!isSelected) return;

            this.SelectedDirectDebitAccountCentre = arg as DirectDebitAccountCentre;

            // An account with a single centre has that centre selected for it. When the account
            // has several centres, the previously selected centre is kept only if it belongs to it.
            if (this.SelectedDirectDebitAccountCentre.Centres.Count == 1)
            {
                this.SelectedDirectDebitCentre = this.SelectedDirectDebitAccountCentre.Centres[0];
            }
            else if (!this.SelectedDirectDebitAccountCentre.Centres.Contains(this.SelectedDirectDebitCentre))
            {
                this.SelectedDirectDebitCentre = null;
            }
            
            // Both selections may have changed, so Next's enabled state is refreshed.
            this.RaiseCanExecuteFromUiThreadForAllCommands();
        }

        private async Task SelectAccount()
        {
            var itemsSourceParameters = new PickerParameters
            {
                ItemsSourceFactory = this.LoadAccountsItemsSourceFactory,
                TitleSelector = o => (o as DirectDebitAccountCentre).AccountName,
                DescriptionSelector = o =>
                {
                    // The description shows the first centre's financial account id. An account
                    // with a null or empty centre list gets an empty string instead.
                    var dbAccount = o as DirectDebitAccountCentre;
                    if (dbAccount != null && !dbAccount.Centres.IsNullOrEmpty())
                    {
                        return dbAccount.Centres[0].FinancialAccountId;
                    }

                    return string.Empty;
                },
                CheckIsSelectedFunc = this.IsSelectedFunc,
                ItemSelected = this.OnItemSelectedAccounts
            };
                
            await this.NavigationService.NavigateAsync<SingleSelectWithDescriptionPickerViewModel>(new NavigationParameters
            {
                {NavigationConstants.Title, AppStrings.FinancialAccountTitle},
                {NavigationConstants.Option, itemsSourceParameters},
                {NavigationConstants.WithoutHeader, false}
            });
        }

        
        /// <summary>
        /// Lists the centres of the currently selected account, so an account must be chosen before
        /// this picker has items.
        /// </summary>
        private Task<ResponseData<IEnumerable>> LoadCentersItemsSourceFactory() => Task.FromResult(new ResponseData<IEnumerable>(this._directDebitAccountCentre.Centres));

        private bool IsSelectedFuncCenters(object arg) => arg as DirectDebitCentre == this.SelectedDirectDebitCentre;

        /// <summary>
        /// Unlike the account callback, this changes only the centre; the account selection is left
        /// as it is.
        /// </summary>
        private void OnItemSelectedCenters(object arg, bool isSelected)
        {
            if(!isSelected) return;

            this.SelectedDirectDebitCentre = arg as DirectDebitCentre;
            
            this.RaiseCanExecuteFromUiThreadForAllCommands();
        }

        private async Task SelectCenter()
        {
            var itemsSourceParameters = new PickerParameters
            {
                ItemsSourceFactory = this.LoadCentersItemsSourceFactory,
                TitleSelector = o => (o as DirectDebitCentre).CentreName,
                CheckIsSelectedFunc = this.IsSelectedFuncCenters,
                ItemSelected = this.OnItemSelectedCenters
            };
                
            await this.NavigationService.NavigateAsync<SingleSelectionPickerViewModel>(new NavigationParameters
            {
                {NavigationConstants.Title, AppStrings.DirectDebitCentre},
                {NavigationConstants.Option, itemsSourceParameters},
                {NavigationConstants.WithoutHeader, false}
            });
        }

        /// <summary>
        /// Returns at once when the accounts are already cached. After a failed or empty response
        /// the cache stays null, so the next navigation to the page requests again.
        /// </summary>
        private async Task LoadData(CancellationToken cancellationToken = default)
        {
            if(this._financialAccounts != null) return;
            
            try
            {
                this.ShowLoader();

                var getCentersResponse = await this.ProcessRequest(() => this._directDebitRemoteService.GetCentres(cancellationToken));

                if (getCentersResponse.IsSuccessful && !getCentersResponse.Data.IsNullOrEmpty())
                {
                    // The list and selections are bound to the view, so they are set in an action
                    // queued to the main thread.
                    DeviceExtensions.InvokeOnMainThreadAndForget(() =>
                    {
                        this._financialAccounts = getCentersResponse.Data.ToList();
                        this.HasAccounts = true;
                        // Example: one account with one centre selects both, so Next is enabled
                        // without opening either picker. One account with three centres selects
                        // only the account.
                        if (this._financialAccounts.Count == 1)
                        {
                            this.SelectedDirectDebitAccountCentre = this._financialAccounts[0];
                            if (this.SelectedDirectDebitAccountCentre.Centres.Count == 1)
                            {
                                this.SelectedDirectDebitCentre = this.SelectedDirectDebitAccountCentre.Centres[0];
                            }
                        }
                    });
                }
            }
            finally
            {
                // Runs even when the request throws, so the loader never stays visible and Next is
                // re-evaluated.
                this.HideLoader();
                this.RaiseCanExecuteFromUiThreadForAllCommands();
            }
        }

        private void RaiseCanExecuteFromUiThreadForAllCommands()
        {
            DeviceExtensions.InvokeOnMainThreadAndForget(this.RaiseCanExecuteForAllCommands);
        }

        /// <summary>
        /// NextCommand is the only command with a can-execute check, so it is the only one raised.
        /// </summary>
        private void RaiseCanExecuteForAllCommands()
        {
            ((AsyncCommand)this.NextCommand).RaiseCanExecuteChanged();
        }

        #endregion

        #region private commands handling

        /// <summary>
        /// Next stays disabled while busy or loading, and until both an account and a centre are
        /// chosen.
        /// </summary>
        private bool CanHandleNextAction() => !this.IsBusy && !this.IsLoading && this.SelectedDirectDebitAccountCentre != null && this.SelectedDirectDebitCentre != null;

        #endregion
    }
}
