/*
 * Shows an account's company details, billing address and fiscal status, and opens an edit page
 * with them. The constructor ties the company, country and fiscal data managers to this view model
 * and builds the edit command, which is enabled only while the view model is not busy. A forward
 * navigation, or a back navigation that carries the update-company-details key, loads the account
 * and the countries in parallel and then the fiscal status. When navigation brings back an
 * Account, it is swapped in, a toast chosen by the response code is shown, and the read-only
 * fiscal data is rebuilt. Destroy releases all three managers.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Common.Constants;
using GalroNex.Pantheon.Core.Common.Exceptions;
using GalroNex.Pantheon.Core.Common.Extensions;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Domain.Enums;
using GalroNex.Pantheon.Core.Domain.Managers;
using GalroNex.Pantheon.Core.Domain.Models.Accounts;
using GalroNex.Pantheon.Core.Domain.Models.Common;
using GalroNex.Pantheon.Core.Domain.RemoteServices.Abstractions;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.ViewModels;
using GalroNex.Pantheon.Models.Common;
using GalroNex.Pantheon.Models.Models.Accounts;
using GalroNex.Pantheon.Models.Models.Common;
using GalroNex.Pantheon.Models.Models.Common.Extensions;
using GalroNex.Pantheon.Models.Models.FiscalStatus;
using GalroNex.Pantheon.Models.Models.FiscalStatus.Extensions;
using GalroNex.Pantheon.Models.Services.Abstractions;
using GalroNex.Pantheon.Core.Common.Abstractions;
using NLog;
using Xamarin.CommunityToolkit.ObjectModel;

namespace GalroNex.Pantheon.Core.Accounts
{
    public class CompanyDetailsPageViewModel : BaseViewModel
    {
        /// <summary>
        /// Response code checked in UpdateAccountDetailsFromServer; when it matches, the success
        /// toast includes the manual update interval instead of the plain update message.
        /// </summary>
        public const int SUCCESFUL_UPDATE_WITH_MANUAL_ACCOUNT_UPDATE_DAYS = 202;
        private readonly ICountryManager _countryManager;
        private bool _canEditAccountDetails;
        /// <summary>
        /// Set only when the user may edit, by SetTaxNumberSetting, and passed to the edit page;
        /// otherwise it keeps its previous or default value.
        /// </summary>
        private TaxNumberSetting _taxNumberSetting;
        private int? _manualAccountUpdateDays;
        
        public int? ManualAccountUpdateDays
        {
            get => _manualAccountUpdateDays;
            set => _manualAccountUpdateDays = value;
        }

        private readonly IAsyncCommand _editDetailsCommand;
        private ICompanyManager _companyManager;
        private IFiscalDataManager _fiscalDataManager;

        public CompanyDetailsPageViewModel(
            IBaseService baseService,
            ICompanyManager companyManager,
            ICountryManager countryManager,
            IFiscalDataManager fiscalDataManager,
            IUiConfigurationRemoteService uiConfigurationRemoteService) : base(baseService)
        {
            CompanyManager = companyManager;
            _countryManager = countryManager;
            FiscalDataManager = fiscalDataManager;
            // Stays null when no UI configuration is available, because of the null-conditional
            // access.
            ManualAccountUpdateDays = uiConfigurationRemoteService.UiConfiguration?.ManualAccountUpdateDays;
            Title = Translator[MobileTaxBook.CmpDetails];
            HasBottomNavigationBar = true;
            // The command's availability depends on IsBusy; OnIsBusyChanged raises
            // CanExecuteChanged so buttons refresh.
            _editDetailsCommand = new CustomAsyncCommand(
                EditDetailsAsync,
                () => CanExecuteEditDetailsCommand);
            CompanyManager.Init(this);
            _countryManager.Init(this);
            FiscalDataManager.Init(this);
            // Fiscal extended data starts as an empty list rather than null.
            FiscalDataManager.FiscalStatusData = new List<ExtendedData>();
        }

        public IAsyncCommand EditDetailsCommand => _editDetailsCommand;

        public bool CanExecuteEditDetailsCommand => !IsBusy;

        public bool CanEditAccountDetails
        {
            get => _canEditAccountDetails;
            set => SetProperty(ref _canEditAccountDetails, value);
        }

        /// <summary>
        /// Recomputed on every read with no backing field, so code that replaces the account must
        /// raise OnPropertyChanged for it. Null when there is no account or no billing address.
        /// </summary>
        public string BillingAddress => CompanyManager?.Account?.BillingAddress?.ToFullAddressString(_countryManager.Countries);

        public ICompanyManager CompanyManager
        {
            get => _companyManager;
            private set => _companyManager = value;
        }

        public IFiscalDataManager FiscalDataManager
        {
            get => _fiscalDataManager;
            private set => _fiscalDataManager = value;
        }

        public override async Task InitializeAwareAsync(INavigationParameters navigationParameters)
        {
            await base.InitializeAwareAsync(navigationParameters);

            // NoAccess set here makes OnNavigatedToAsync return before loading anything.
            NoAccess = !UserContext.HasPermission(UserPermissions.Account.FISCAL_STATUS_PERSONAL);
            // LoadDataAsync reads this later to decide whether to compute the tax number setting,
            // so it must be set before navigation completes.
            CanEditAccountDetails = UserContext.HasPermission(UserPermissions.Account.EDIT);
        }

        public override async Task OnNavigatedToAsync(INavigationParameters navigationParameters, CancellationToken cancellationToken)
        {
            await base.OnNavigatedToAsync(navigationParameters, cancellationToken);

            if (NoAccess) return;
            
            // If the key is missing, accountId stays null and is passed to LoadAccount as is.
            navigationParameters.TryGetValue(MobileTaxBook.Navigation.ACCOUNT_ID, out string accountId);

            // Example: returning by back navigation without the update key keeps the data already
            // shown; any other navigation mode always reloads.
            if (navigationParameters.NavigationMode != NavigationMode.Back ||
                navigationParameters.ContainsKey(MobileTaxBook.Navigation.UPDATE_COMPANY_DETAILS))
            {
                await LoadDataAsync(accountId, cancellationToken);

                if (navigationParameters.ContainsKey(MobileTaxBook.Navigation.UPDATE_COMPANY_DETAILS))
                    await DeviceExtensions.InvokeOnMainThreadAsync(ShowCompanyDetailsUpdateToast);
            }

            // Checked separately from the reload branch, so an Account parameter is applied even
            // after a reload.
            if (navigationParameters.TryGetValue(MobileTaxBook.Navigation.ACCOUNT, out Account accountResponse))
            {
                await UpdateAccountDetailsFromServer(accountResponse, navigationParameters);
            }
        }

        private async Task UpdateAccountDetailsFromServer(Account accountResponse, INavigationParameters navigationParameters)
        {
            // Run on the main thread because it shows toasts and raises a property change for
            // bindings.
            void UpdateAccountDetails()
            {
                // A missing response code leaves responseCode at 0, which falls to the default
                // toast.
                navigationParameters.TryGetValue(MobileTaxBook.Navigation.RESPONSE_CODE, out int responseCode);

                switch (responseCode)
                {
                    case SUCCESFUL_UPDATE_WITH_MANUAL_ACCOUNT_UPDATE_DAYS:
                        // ManualAccountUpdateDays is formatted through INTERVAL_FORMAT into the
                        // interval placeholder; a null value formats as an empty string.
                        ToastService.Success(null, Translator[MobileTaxBook.Toast.ACCOUNT_ADD_INFO_SUCCESS].Interpolate(new Dictionary<string, string> { [Placeholders.INTERVAL] = string.Format(EnglishConstants.INTERVAL_FORMAT, ManualAccountUpdateDays) }));
                        break;
                    default:
                        ToastService.Success(null, Translator[MobileTaxBook.Toast.ACCOUNT_UPDATE_SUCCESS]);
                        break;
                }

                // The account is replaced before BillingAddress is re-announced, so bindings read
                // the new address.
                CompanyManager.Account = accountResponse;
                OnPropertyChanged(nameof(BillingAddress));
            }

            await DeviceExtensions.InvokeOnMainThreadAsync(UpdateAccountDetails);

            // Fiscal status is optional; without it the previous FiscalStatus is kept.
            if (navigationParameters.TryGetValue(
                    MobileTaxBook.Navigation.FISCAL_STATUS, out FiscalStatus fiscalStatus))
                FiscalDataManager.FiscalStatus = fiscalStatus;
            
            // Uses the account assigned just above on the main thread, which that awaited call has
            // already finished.
            FiscalDataManager.SetupReadonlyAccountFiscalData(CompanyManager.Account);
        }

        protected override void OnIsBusyChanged()
        {
            base.OnIsBusyChanged();
            // CanExecuteChanged is raised on the main thread because UI bindings listen to it; it
            // is not awaited, so the IsBusy change does not wait for it.
            DeviceExtensions.InvokeOnMainThreadAndForget(() =>
            {
                _editDetailsCommand?.RaiseCanExecuteChanged();
            });
        }

        private async Task LoadDataAsync(string accountId, CancellationToken cancellationToken)
        {
            ShowLoader();

            // The account and the countries load at the same time; BillingAddress needs both to
            // format country names.
            await Task.WhenAll(
                CompanyManager.LoadAccount(accountId, cancellationToken),
                _countryManager.LoadCountries(cancellationToken));

            // If no account was loaded, fiscal status and the tax number setting are skipped, but
            // the loader is still hidden.
            if (CompanyManager.Account != null)
            {
                OnPropertyChanged(nameof(BillingAddress));
                await FiscalDataManager.LoadFiscalStatus(CompanyManager.Account, cancellationToken);

                if (CanEditAccountDetails)
                {
                    SetTaxNumberSetting();
                }
            }

            HideLoader();
        }

        private void SetTaxNumberSetting()
        {
            // The selected fiscal status type's override takes precedence over the fiscal status
            // setting; if both are null, the field is left unchanged.
            if (FiscalDataManager.SelectedFiscalStatusType != null)
            {
                _taxNumberSetting = FiscalDataManager.SelectedFiscalStatusType.TaxNumberSettingOverrideId;
            }
            else if (FiscalDataManager.FiscalStatus != null)
            {
                _taxNumberSetting = FiscalDataManager.FiscalStatus.TaxNumberSetting;
            }
        }

        private async Task EditDetailsAsync()
        {
            // Sends the current state to the edit page. The ACCOUNT and FISCAL_STATUS keys are the
            // same ones OnNavigatedToAsync reads on return.
            var navigationParameters = new NavigationParameters
            {
                { MobileTaxBook.Navigation.ACCOUNT, CompanyManager.Account },
                { MobileTaxBook.Navigation.FISCAL_STATUS, FiscalDataManager.FiscalStatus },
                { MobileTaxBook.Navigation.SELECTED_FISCAL_STATUS_TYPE, FiscalDataManager.SelectedFiscalStatusType },
                { MobileTaxBook.Navigation.TAX_NUMBER_SETTING, _taxNumberSetting },
                { MobileTaxBook.Navigation.COUNTRIES, _countryManager.Countries },
                { MobileTaxBook.Navigation.SELECTED_EXTENDED_DATA_FIELD_OPTION, FiscalDataManager.SelectedExtendedDataFieldOption},
                { MobileTaxBook.Navigation.SELECTED_EXTENDED_DATA_SUGGEST_OPTION, FiscalDataManager.SelectedExtendedDataSuggestOption }
            };

            await NavigationService.NavigateAsyncWithLoggedParameters<EditCompanyDetailsPageViewModel>(navigationParameters);
        }

        public override void Destroy()
        {
            base.Destroy();
            // The managers were initialized with this view model in the constructor and are
            // released after the base teardown.
            CompanyManager.Destroy();
            _countryManager.Destroy();
            FiscalDataManager.Destroy();
        }

        private void ShowCompanyDetailsUpdateToast()
        {
            // Shown after a reload when navigation carries the update-company-details key.
            ToastService.Warning(null, Translator[MobileTaxBook.Toast.ACCOUNT_UPDATE_FAILURE]);
        }
    }
}
