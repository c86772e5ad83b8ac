/*
 * Drives a page that shows a company account's details and billing address, gated by view and edit
 * permissions. On forward arrival, or when a return carries the edit flag, it loads the account
 * and countries in parallel, then the fiscal status, and works out the tax number setting when the
 * user may edit. The edit command packs the account, fiscal data, countries and tax setting into
 * parameters for the edit page. When an Account object comes back under the account key, it shows
 * a success toast, swaps in that account and rebuilds the read-only fiscal data. The three
 * managers are bound to this view model in the constructor and destroyed with it.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Abstractions.Application;
using GalroNex.Pantheon.Core.Abstractions.Contracts.Managers;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Constants;
using GalroNex.Pantheon.Core.Common.Extensions;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Common.ViewModels;
using GalroNex.Pantheon.Core.Extensions.Extensions;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.Resources;
using GalroNex.Pantheon.Diagnostics.Extensions;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Forms;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Models.Models.Accounts;
using GalroNex.Pantheon.Models.Models.Common;
using GalroNex.Pantheon.Models.Models.FiscalStatus;
using Constants = GalroNex.Pantheon.Core.Common.Constants.Constants;
using NavigationParameters = GalroNex.Pantheon.Core.Navigation.NavigationParameters;

namespace GalroNex.Pantheon.Core.ViewModels.Accounts
{
    public sealed class CompanyDetailsPageViewModel : BaseViewModel
    {
        /// <summary>
        /// When the returned status code equals this value, the success toast includes
        /// ManualAccountUpdateDays. Any other code, including a missing one read as 0, gets the
        /// plain pending-acceptance message.
        /// </summary>
        public const int SUCCESFUL_UPDATE_WITH_MANUAL_ACCOUNT_UPDATE_DAYS = 202;

        // The keys the edit company details page hands back and reads.
        private const string IS_AN_EDIT_REQUEST = NavigationParameter.IsCompanyUpdated;
        private const string IS_A_SUCCESFUL_UPDATE = NavigationParameter.StatusCode;
        /// <summary>
        /// NavigateToEditCompanyDetails uses nameof on these constants, so the keys it sends are
        /// the identifier names, such as "Countries", not the constant values.
        /// </summary>
        private const string SelectedFiscalStatusType = NavigationParameter.FiscalStatusType;
        private const string TaxNumberSettingOverrideId = NavigationParameter.TaxNumberSetting;
        private const string Countries = NavigationParameter.Countries;
        private const string SelectedExtendedDataFieldOption = NavigationParameter.SelectedExtendedDataFieldOption;
        private const string SelectedExtendedDataSuggestOption = NavigationParameter.SelectedExtendedSuggestOption;

        private readonly ICountryManager _countryManager;
        private bool _canEditAccountDetails;
        /// <summary>
        /// Holds the previous value when neither a selected fiscal status type nor a fiscal status
        /// is available.
        /// </summary>
        private TaxNumberSetting _taxNumberSetting;

        /// <summary>
        /// Null when the remote UI configuration or its value is missing. It is read once, in the
        /// constructor.
        /// </summary>
        public int? ManualAccountUpdateDays { get; set; }

        public CompanyDetailsPageViewModel(
            IBaseService baseService,
            ICompanyManager companyManager,
            ICountryManager countryManager,
            IFiscalDataManager fiscalDataManager,
            IUiConfigurationRemoteService uiConfigurationRemoteService)
            : base(baseService)
        {
            CompanyManager = companyManager;
            _countryManager = countryManager;
            FiscalDataManager = fiscalDataManager;
            ManualAccountUpdateDays = uiConfigurationRemoteService.UiConfiguration?.ManualAccountUpdateDays;

            Title = Translator[StringConstants.CompanyDetails];
            HasBottomNavigationBar = true;

            // Can run only while the page is not busy. OnIsBusyChanged re-raises CanExecuteChanged
            // so bound buttons refresh.
            EditDetailsCommand = new CustomAsyncCommand(NavigateToEditCompanyDetails, () => CanExecuteEditDetailsCommand);

            // Each manager is bound to this view model before it is used, and Destroy releases all
            // three.
            CompanyManager.Init(this);
            _countryManager.Init(this);
            FiscalDataManager.Init(this);
            // Starts with an empty list, so fiscal data bindings have a collection before any
            // load.
            FiscalDataManager.FiscalStatusData = new List<ExtendedData>();
        }

        public ICompanyManager CompanyManager { get; private set; }

        public IFiscalDataManager FiscalDataManager { get; private set; }

        public IAsyncCommand EditDetailsCommand { get; }

        public bool CanExecuteEditDetailsCommand => !IsBusy;

        public bool CanEditAccountDetails
        {
            get => _canEditAccountDetails;
            set => SetProperty(ref _canEditAccountDetails, value);
        }

        /// <summary>
        /// Computed on each read, so it stays stale until PropertyChanged is raised by hand after a
        /// load. It needs the loaded countries to format the address, and it yields null while the
        /// account is missing.
        /// </summary>
        public string BillingAddress => CompanyManager?.Account?.BillingAddress.ToFullAddressString(_countryManager.Countries);

        public override async Task InitializeAwareAsync(INavigationParameters navigationParameters)
        {
            await base.InitializeAwareAsync(navigationParameters);

            // NoAccess makes OnNavigatedToAsync skip all loading. CanEditAccountDetails decides
            // whether the tax number setting is worked out.
            NoAccess = !UserContext.HasPermission(PermissionConstants.AccountDetailsView);
            CanEditAccountDetails = UserContext.HasPermission(PermissionConstants.AccountDetailsEdit);
        }

        public override async Task OnNavigatedToAsync(INavigationParameters navigationParameters, CancellationToken cancellationToken)
        {
            await base.OnNavigatedToAsync(navigationParameters, cancellationToken);

            if (NoAccess)
                return;

            // Get account number from navigation param if it exists
            navigationParameters.TryGetValue(nameof(Account), out string accountNumber);
            bool isAnEditRequest = navigationParameters.ContainsKey(IS_AN_EDIT_REQUEST);
            // A forward navigation reloads everything. A back navigation keeps the data already
            // shown unless the edit flag came back, in which case it reloads and shows a warning
            // toast.
            if ((navigationParameters.NavigationMode != NavigationMode.Back) || isAnEditRequest)
            {
                await LoadDataAsync(accountNumber, cancellationToken);

                if (isAnEditRequest)
                {
                    await DeviceExtensions.InvokeOnMainThreadAsync(() =>
                    {
                        ToastService.Warning(null, Translator[StringConstants.EditRequestWarning]);
                    });
                }
            }

            // Runs independently of the branch above, so one arrival can both reload from the
            // server and then apply a returned account.
            if (navigationParameters.TryGetValue(nameof(Account), out Account account))
                await LoadDataAsync(account, navigationParameters);
        }

        protected override void OnIsBusyChanged()
        {
            base.OnIsBusyChanged();
            // Fire-and-forget on the main thread, because IsBusy can change from background work
            // while the command update touches the UI.
            DeviceExtensions.InvokeOnMainThreadAndForget(RaiseCanExecuteEditDetailsCommand);
        }

        private void RaiseCanExecuteEditDetailsCommand()
        {
            EditDetailsCommand?.RaiseCanExecuteChanged();
        }

        private async Task NavigateToEditCompanyDetails()
        {
            NavigationParameters navigationParameters = new NavigationParameters
            {
                {nameof(Account), CompanyManager.Account},
                {nameof(FiscalStatus), FiscalDataManager.FiscalStatus},
                {nameof(SelectedFiscalStatusType), FiscalDataManager.SelectedFiscalStatusType},
                {nameof(TaxNumberSettingOverrideId), _taxNumberSetting},
                {nameof(Countries), _countryManager.Countries},
                {nameof(SelectedExtendedDataFieldOption), FiscalDataManager.SelectedExtendedDataFieldOption},
                {nameof(SelectedExtendedDataSuggestOption), FiscalDataManager.SelectedExtendedDataSuggestOption}
            };

            await NavigationService.NavigateAsyncWithLoggedParameters<EditCompanyDetailsPageViewModel>(navigationParameters);
        }

        private void SetTaxNumberSetting()
        {
            // The selected fiscal status type's override takes precedence over the fiscal status's
            // own setting.
            if (FiscalDataManager.SelectedFiscalStatusType != null)
                _taxNumberSetting = FiscalDataManager.SelectedFiscalStatusType.TaxNumberSettingOverrideId;
            else if (FiscalDataManager.FiscalStatus != null)
                _taxNumberSetting = FiscalDataManager.FiscalStatus.TaxNumberSetting;
        }

        private async Task LoadDataAsync(string accountNumber, CancellationToken cancellationToken)
        {
            ShowLoader();

            // Countries must finish loading before BillingAddress is raised, because the address
            // formatting looks up country data.
            await Task.WhenAll(CompanyManager.LoadAccount(accountNumber, cancellationToken),
                               _countryManager.LoadCountries(cancellationToken));

            if (CompanyManager.Account != null)
            {
                OnPropertyChanged(nameof(BillingAddress));

                // Fiscal status depends on the loaded account, so it waits until the parallel
                // loads complete.
                await FiscalDataManager.LoadFiscalStatus(CompanyManager.Account, cancellationToken);

                if (CanEditAccountDetails)
                    SetTaxNumberSetting();
            }

            HideLoader();
        }

        private async Task LoadDataAsync(Account account, INavigationParameters navigationParameters)
        {
            await DeviceExtensions.InvokeOnMainThreadAsync(() =>
            {
                // The toast, the account swap and the property notification all run on the main
                // thread, because they update bound UI.
                navigationParameters.TryGetValue(IS_A_SUCCESFUL_UPDATE, out int success);

                switch (success)
                {
                    case SUCCESFUL_UPDATE_WITH_MANUAL_ACCOUNT_UPDATE_DAYS:
                        ToastService.Success(null, Translator[StringConstants.UpdateRequestSubmittedPendingManualAcceptanceDueToAccessPermission]
                            .Interpolate(new Dictionary<string, string> { { StringConstants.Days, string.Format(StringConstants.NUMBER_OF_DAYS, ManualAccountUpdateDays) } }));
                        break;
                    default:
                        ToastService.Success(null, Translator[StringConstants.UpdateRequestSubmittedPendingAcceptance]);
                        break;
                }

                // Replacing the account before SetupReadonlyAccountFiscalData matters, because
                // that call reads CompanyManager.Account.
                CompanyManager.Account = account;
                OnPropertyChanged(nameof(BillingAddress));
            });

            // Check/Set the updated fiscal status
            if (navigationParameters.TryGetValue(NavigationParameter.FiscalStatus, out FiscalStatus fiscalStatus))
                FiscalDataManager.FiscalStatus = fiscalStatus;

            FiscalDataManager.SetupReadonlyAccountFiscalData(CompanyManager.Account);
        }

        public override void Destroy()
        {
            base.Destroy();

            // Releases the managers registered with this view model in the constructor.
            CompanyManager.Destroy();
            _countryManager.Destroy();
            FiscalDataManager.Destroy();
        }
    }
}
