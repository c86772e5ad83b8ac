/*
 * Builds and refreshes the grouped account menu that the accounts tab shows, and turns each menu
 * entry into a navigation, popup or browser action. Whenever a tab visit finds the primary
 * financial account has changed, DoOnTabSelected runs four loads in parallel: current account,
 * external documents URL, company payment methods and mail forwarding availability. LoadMenuItems
 * then reads the results from the two managers and from a private flag to decide which optional
 * entries to include. The managers are bound to this view model in the constructor and released in
 * Destroy. Saving the documents settings popup refreshes the URL and adds or removes just the
 * upload entry in place, without rebuilding the menu.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Extensions;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Common.ViewModels;
using GalroNex.Pantheon.Core.Abstractions;
using GalroNex.Pantheon.Core.Abstractions.Application;
using GalroNex.Pantheon.Core.Abstractions.Base;
using GalroNex.Pantheon.Core.Abstractions.Contracts.Managers;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Extensions.Extensions;
using GalroNex.Pantheon.Core.Common.Helpers;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments;
using GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.DepositBalances;
using GalroNex.Pantheon.Core.ViewModels.Accounts.Bookings;
using GalroNex.Pantheon.Core.ViewModels.Accounts.InvoicePreferences;
using GalroNex.Pantheon.Core.ViewModels.Accounts.InvoicesAndTransactions;
using GalroNex.Pantheon.Core.ViewModels.Accounts.ProductsAndServices;
using GalroNex.Pantheon.Core.ViewModels.Accounts.ServiceSettings;
using GalroNex.Pantheon.Core.ViewModels.Accounts.UploadFinancialDocumentation;
using GalroNex.Pantheon.Core.ViewModels.Documents;
using GalroNex.Pantheon.Core.ViewModels.NetworkDevices;
using GalroNex.Pantheon.Models.Models.Accounts.Menu;
using GalroNex.Pantheon.Models.Models.Booking;
using GalroNex.Pantheon.Models.Models.Documents;
using GalroNex.Pantheon.Models.Models.Preferences;
using Xamarin.CommunityToolkit.ObjectModel;

namespace GalroNex.Pantheon.Core.ViewModels.Accounts
{
    public sealed partial class AccountMenuPageViewModel : BaseMenuViewModel
    {
        /// <summary>
        /// Coordinator used by LoginOrRegister to start authentication for the accounts tab.
        /// </summary>
        private readonly IAuthCoordinator _authCoordinator;
        /// <summary>
        /// Holds the current account's state (external documents URL preference, country code) that
        /// the menu builders read after DoOnTabSelected has loaded it.
        /// </summary>
        private readonly ISwitchableAccountManager _switchableAccountManager;
        private readonly Xamarin.Essentials.Interfaces.IBrowser _browser;
        private readonly ICompanyManager _companyManager;
        private readonly IFeatureSwitcherService _featureSwitcherService;
        private readonly IMailForwardingSettingsRemoteService _mailForwardingSettingsRemoteService;
        private readonly IUiConfigurationRemoteService _uiConfigurationRemoteService;

        /// <summary>
        /// Account number the menu was last built for; it starts null, so the first authenticated
        /// visit with a non-null account number builds the menu.
        /// </summary>
        private string _primaryFinancialAccountNumber;
        /// <summary>
        /// Written by ProcessMail and read by LoadMyAccountMenu, so it only takes effect once the
        /// menu is rebuilt.
        /// </summary>
        private bool _isMailForwardingAvailable;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly IAsyncCommand _loginOrRegisterCommand;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ObservableCollection<MenuGroupModel> _menuItems;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly INavigationBar _navigationBar;

        public AccountMenuPageViewModel(IBaseService baseService,
            IAuthCoordinator authCoordinator,
            IAuthService authService,
            ISwitchableAccountManager switchableAccountManager,
            ICompanyManager companyManager,
            Xamarin.Essentials.Interfaces.IBrowser browser,
            IFeatureSwitcherService featureSwitcherService,
            IUiConfigurationRemoteService uiConfigurationRemoteService,
            IMailForwardingSettingsRemoteService mailForwardingSettingsRemoteService) : base(baseService, authService)
        {
            // Dependencies are stored before the manager Init calls below, which receive this
            // instance.
            _authCoordinator = authCoordinator;
            _switchableAccountManager = switchableAccountManager;
            _browser = browser;
            _companyManager = companyManager;
            _featureSwitcherService = featureSwitcherService;
            _uiConfigurationRemoteService = uiConfigurationRemoteService;
            _mailForwardingSettingsRemoteService = mailForwardingSettingsRemoteService;

            // Computed once here and again when the bookings-access property of the user context
            // changes; see HasNoAccess for the values.
            NoAccess = HasNoAccess();
            _navigationBar = new NavigationBar(baseService.NavigationService, authService, baseService.UserContext, authCoordinator, PageNames.AccountsMenuTab);
            HasBottomNavigationBar = true;

            _loginOrRegisterCommand = new CustomAsyncCommand(LoginOrRegister);
            
            // Both managers are tied to this view model here and released in Destroy, so their
            // load calls are only valid between the two.
            _switchableAccountManager.Init(this);
            _companyManager.Init(this);
        }

        public IAsyncCommand LoginOrRegisterCommand => _loginOrRegisterCommand;

        /// <summary>
        /// The setter raises no change notification; LoadMenuItems raises it separately on the main
        /// thread.
        /// </summary>
        public ObservableCollection<MenuGroupModel> MenuItems
        {
            get => _menuItems;
            set => _menuItems = value;
        }

        public INavigationBar NavigationBar => _navigationBar;

        public override async Task OnNavigatedToAsync(INavigationParameters navigationParameters, CancellationToken cancellationToken)
        {
            // On back navigation the whole handler is skipped unless the IsTabSwitched parameter
            // is present and true, so returning from a sub-page does not reload the menu.
            if (navigationParameters.NavigationMode is NavigationMode.Back)
                if (navigationParameters.TryGetValue(PageParameters.AccountsMenuTab.IsTabSwitched, out bool isTabSwitched) is false || isTabSwitched is false) return;

            // When the parameters carry ExternalDocumentsUrlChanged, the same parameters are
            // forwarded to the network devices page under a loader before the base handling runs.
            if (navigationParameters.TryGetValue(PageParameters.AccountsMenuTab.ExternalDocumentsUrlChanged, out string externalDocumentsUrlChanged))
            {
                ShowLoader(false);

                await NavigationService.NavigateAsync<NetworkDevicesPageViewModel>(navigationParameters);

                HideLoader(false);
            }

            await base.OnNavigatedToAsync(navigationParameters, cancellationToken);

            // Reloads only when the cached account number differs from the user context's, the
            // user is authenticated and NoAccess is false. For example, after switching from
            // account A to B the numbers differ, so the menu is rebuilt once and B is cached.
            if (_primaryFinancialAccountNumber != UserContext.PrimaryFinancialAccountNumber && IsAuthenticated && NoAccess is false)
            {
                // nameof yields only the member name, so listeners receive a change for a property
                // named BookingsMenuItem.
                OnPropertyChanged(nameof(UiText.BookingsMenuItem));
                _primaryFinancialAccountNumber = UserContext.PrimaryFinancialAccountNumber;

                await DoOnTabSelected(cancellationToken);
            }
        }

        protected override void OnUserContextPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnUserContextPropertyChanged(sender, e);

            // The property name is matched case-insensitively, so a notification whose casing
            // differs from nameof still refreshes NoAccess.
            if (e.PropertyName.Equals(nameof(UserContext.HasBookingsAccess), StringComparison.OrdinalIgnoreCase))
            {
                NoAccess = HasNoAccess();
            }
        }

        /// <summary>
        /// Refreshes all data the menu depends on and rebuilds it; the optional loader is shown for
        /// the whole operation.
        /// </summary>
        private async Task DoOnTabSelected(CancellationToken cancellationToken = default)
        {
            ShowLoader(false);

            // The four loads run concurrently and the menu is built only after all of them finish,
            // because LoadMenuItems reads the manager state and the mail forwarding flag they set.
            await Task.WhenAll(
                _switchableAccountManager.LoadCurrentAccount(cancellationToken),
                _switchableAccountManager.GetExternalDocumentsUrl(cancellationToken),
                _companyManager.LoadAvailableCompanyPaymentMethods(cancellationToken),
                ProcessMail());

            LoadMenuItems();

            HideLoader(false);
        }

        private async Task LoadDocumentsModel()
        {
            // Each Load…Model helper only picks a document type and a translated title for the
            // documents page. The contract summary and tenancies entries share
            // AgreementsAndTerminations and differ only in title.
            await NavigateToDocuments(new DocumentCategory
                { DocumentType = DocumentType.AgreementsMovesAndRenewals, Title = Translator[UiText.MembershipMenuItem] });
        }

        private async Task LoadInvoicesModel()
        {
            await NavigateToDocuments(new DocumentCategory
                { DocumentType = DocumentType.InvoiceAndPayment, Title = Translator[UiText.InvoicesMenuItem] });
        }

        private async Task LoadContractSummaryModel()
        {
            await NavigateToDocuments(new DocumentCategory
                { DocumentType = DocumentType.AgreementsAndTerminations, Title = Translator[UiText.ContractSummaryMenuItem] });
        }

        private async Task NavigateToDocuments(DocumentCategory category)
        {
            var navigationParameters = new NavigationParameters
            {
                { PageParameters.DocumentsTab.DocumentCategory, category }
            };

            // Navigation is marshalled to the main thread because these helpers run as menu
            // commands.
            await DeviceExtensions.InvokeOnMainThreadAsync(
                async () => await NavigationService.NavigateAsync<DocumentsPageViewModel>(navigationParameters));
        }

        private async Task LoadTenanciesModel()
        {
            await NavigateToDocuments(new DocumentCategory
                { DocumentType = DocumentType.AgreementsAndTerminations, Title = Translator[UiText.TenanciesMenuItem] });
        }

        private async Task LoadStatementsModel()
        {
            await NavigateToDocuments(new DocumentCategory { DocumentType = DocumentType.PaymentNotifications, Title = Translator[UiText.StatementsMenuItem] });
        }

        /// <summary>
        /// Shows the documents settings popup with the current URL preference; a false result (not
        /// saved) ends here with no toast and no refresh.
        /// </summary>
        private async Task OpenDocumentsSettings()
        {
            var navigationParameters = new NavigationParameters
            {
                { PageParameters.DocumentsSettings.ExternalDocumentsUrlPreference, _switchableAccountManager.ExternalDocumentsUrlPreference }
            };

            var isSaved = await PopupService.ShowPopupWithResult<DocumentsSettingsPopupPageViewModel, bool>(navigationParameters);
            if (isSaved is false) return;

            ToastService.Success(null, Translator[UiText.DocumentsSettingsSavedMessage]);

            // Reloads the URL preference before UpdateFinancialDocumentsUrl, so the upload entry
            // reflects the saved value rather than the old one.
            await _switchableAccountManager.GetExternalDocumentsUrl(default);

            UpdateFinancialDocumentsUrl();
        }

        private MenuGroupModel LoadCompanyMenu()
        {
            var companyDetailsGroup = new MenuGroupModel(Translator[UiText.CompanyMenu])
            {
                new MenuItemModel(Translator[UiText.CompanyDetailsMenuItem],
                    new CustomAsyncCommand(NavigateToPage<CompanyDetailsPageViewModel>))
            };

            return companyDetailsGroup;
        }

        private MenuGroupModel LoadBillingAndPaymentsMenu()
        {
            // The label of the deposit balances entry depends on the primary account's country. A
            // GBR code gives the InvoicesAndPayments text; any other code gives
            // AdministrationInvoices.
            var billingAndPayments = RegionInfoHelper.IsGBRThreeLetterISORegionName(_switchableAccountManager.PrimaryFinancialAccountCountryIsoCode)
                ? Translator[UiText.InvoicesAndPayments]
                : Translator[UiText.AdministrationInvoices];

            var billingAndPaymentsGroup = new MenuGroupModel(Translator[UiText.BillingAndPaymentsMenu])
            {
                new MenuItemModel(Translator[UiText.InvoicesAndTransactionsMenuItem],
                    new CustomAsyncCommand(NavigateToPage<InvoicesAndTransactionsPageViewModel>)),
                new MenuItemModel(Translator[UiText.UploadFinancialDocumentationMenuItem],
                    new CustomAsyncCommand(NavigateToPage<FinancialTransactionsPageViewModel>)),
                new MenuItemModel(Translator[UiText.InvoicePreferencesMenuitem],
                    new CustomAsyncCommand(NavigateToPage<ViewInvoicePreferencesViewModel>)),
                new MenuItemModel(billingAndPayments,
                    new CustomAsyncCommand(NavigateToPage<DepositBalancesPageViewModel>)),
            };

            // The card-on-file entry is added only when the company manager reports payment
            // methods are available. Its target page follows the remote UI configuration flag, and
            // a missing configuration counts as false, which selects
            // ManagePaymentMethodsPageViewModel.
            if (_companyManager.IsPaymentMethodsAvailable)
            {
                if (_uiConfigurationRemoteService.UiConfiguration?.IsPersonalPaymentCardsEnabled ?? false)
                {
                    billingAndPaymentsGroup.Add(new MenuItemModel(Translator[UiText.CreditCardOnFileMenuItem],
                        new CustomAsyncCommand(NavigateToPage<OldManagePaymentMethodsPageViewModel>)));
                }
                else
                {
                    billingAndPaymentsGroup.Add(new MenuItemModel(Translator[UiText.CreditCardOnFileMenuItem],
                        new CustomAsyncCommand(NavigateToPage<ManagePaymentMethodsPageViewModel>)));
                }
            }

            return billingAndPaymentsGroup;
        }

        private MenuGroupModel LoadReferralMenu()
        {
            // The referral group is created with a null name and false as its second argument,
            // unlike the other groups, which pass only a translated name.
            var referralMenu = new MenuGroupModel(null, false)
            {
                new MenuItemModel(Translator[UiText.MakeAReferralMenuItem],
                    new CustomAsyncCommand(NavigateToPage<MakeAReferralPageViewModel>))
            };

            return referralMenu;
        }

        private MenuGroupModel LoadDocumentsMenu()
        {
            var documentsGroup = new MenuGroupModel(Translator[UiText.DocumentsMenu])
            {
                new MenuItemModel(Translator[UiText.InvoicesMenuItem],
                    new CustomAsyncCommand(LoadInvoicesModel)),
                new MenuItemModel(Translator[UiText.ContractSummaryMenuItem],
                    new CustomAsyncCommand(LoadContractSummaryModel)),
                !UserContext.HasPermission(Permissions.Documents) ? null : new MenuItemModel(Translator[UiText.DocumentsSettingsMenuItem],
                    new CustomAsyncCommand(OpenDocumentsSettings)),
                new MenuItemModel(Translator[UiText.TenanciesMenuItem],
                    new CustomAsyncCommand(LoadTenanciesModel)),
                new MenuItemModel(Translator[UiText.StatementsMenuItem],
                    new CustomAsyncCommand(LoadStatementsModel)),
                new MenuItemModel(Translator[UiText.MembershipMenuItem],
                    new CustomAsyncCommand(LoadDocumentsModel))
            };

            // The upload entry is appended last, and only when a preference exists and its value
            // is non-empty; OpenUploadDocumentUrl relies on that value.
            if (_switchableAccountManager.ExternalDocumentsUrlPreference != null &&
                !_switchableAccountManager.ExternalDocumentsUrlPreference.Value.IsNullOrEmpty())
            {
                documentsGroup.Add(new MenuItemModel(Translator[UiText.UploadDocumentsMenuItem],
                    new CustomAsyncCommand(OpenUploadDocumentUrl)));
            }

            documentsGroup.RemoveAll(item => item == null);

            return documentsGroup;
        }

        private MenuGroupModel LoadMyAccountMenu()
        {
            var myAccountGroup = new MenuGroupModel(Translator[UiText.MyAccountMenu])
            {
                new MenuItemModel(Translator[UiText.ProductsAndServicesMenuItem],
                    new CustomAsyncCommand(NavigateToPage<ProductsAndServicesPageViewModel>)),
                new MenuItemModel(Translator[UiText.MembershipsMenuItem],
                    new CustomAsyncCommand(NavigateToPage<MembershipsPageViewModel>)),
                new MenuItemModel(Translator[UiText.BookingsMenuItem],
                    new CustomAsyncCommand(NavigateToManageBookings)),
                new MenuItemModel(Translator[UiText.NetworkDevicesMenuItem],
                    new CustomAsyncCommand(NavigateToPage<NetworkDevicesPageViewModel>))
            };

            // The service settings entry appears only when the ServiceSettings switcher
            // configuration exists and is enabled; a null configuration hides it.
            var switcherConfiguration = _featureSwitcherService.GetFeatureConfigurationForSwitcherFromXaml(SwitcherID.ServiceSettings);
            if (switcherConfiguration?.IsEnabled ?? false)
            {
                myAccountGroup.Add(new MenuItemModel(Translator[UiText.ServiceSettings],
                    new CustomAsyncCommand(NavigateToPage<ServiceSettingsPageViewModel>)));
            }

            // Depends on ProcessMail having completed in the same DoOnTabSelected run.
            if (_isMailForwardingAvailable)
            {
                myAccountGroup.Add(new MenuItemModel(Translator[UiText.MailForwardingMenuItem],
                    new CustomAsyncCommand(NavigateToServiceSettingsPage)));
            }

            return myAccountGroup;
        }

        private async Task NavigateToManageBookings()
        {
            // Opens the bookings page preset to the user's own bookings.
            var navigationParameters = new NavigationParameters
            {
                { PageParameters.ManageBookingsTab.ManageBookingsType , ManageBookingsType.MyBookings }
            };

            await NavigationService.NavigateAsync<ManageBookingsPageViewModel>(navigationParameters);
        }

        private async Task OpenUploadDocumentUrl()
        {
            // Opens the stored external documents URL in the browser; the menu entry exists only
            // while that value is non-empty.
            await _browser.OpenAsync(_switchableAccountManager.ExternalDocumentsUrlPreference.Value);
        }

        private async Task LoginOrRegister()
        {
            await _authCoordinator.AuthenticateOnTab(PageNames.AccountsMenuTab);
        }

        /// <summary>
        /// The mail forwarding entry reuses the service settings page, passing a capitalised mail
        /// forwarding title and an availability flag set to true.
        /// </summary>
        private async Task NavigateToServiceSettingsPage()
        {
            var navigationParameters = new NavigationParameters
            {
                { PageParameters.Base.Title , Translator.Translate(UiText.MailForwardingMenuItem, null, LetterCase.CapitalizeEachWord) },
                { PageParameters.AccountMenu.ExternalDocumentUploadAvailability, true }
            };

            await NavigationService.NavigateAsync<ServiceSettingsPageViewModel>(navigationParameters);
        }

        private void UpdateFinancialDocumentsUrl()
        {
            // The group and the entry are located by comparing translated text. If the
            // translations differ from those used when the menu was built, nothing is found and
            // the menu is left unchanged.
            var accountMenuGroup = MenuItems.FirstOrDefault(x => x.Name == Translator[UiText.DocumentsMenu]);

            var uploadDocumentsItem =
                accountMenuGroup?.FirstOrDefault(x => x.Title == Translator[UiText.UploadDocumentsMenuItem]);

            // The entry is inserted when it is missing and the URL is now non-empty, and removed
            // when it is present and the URL is now empty. Index 4 is the fifth position: with the
            // settings entry present (it must be, for this popup to open), it lands between
            // Tenancies and Statements.
            if (uploadDocumentsItem is null &&
                _switchableAccountManager.ExternalDocumentsUrlPreference.Value.IsNullOrEmpty() is false &&
                accountMenuGroup != null)
                accountMenuGroup.Insert(4, new MenuItemModel(Translator[UiText.UploadDocumentsMenuItem],
                    new CustomAsyncCommand(OpenUploadDocumentUrl)));
            else if (uploadDocumentsItem != null &&
                     _switchableAccountManager.ExternalDocumentsUrlPreference.Value.IsNullOrEmpty() &&
                     accountMenuGroup != null)
                accountMenuGroup.Remove(uploadDocumentsItem);
        }

        /// <summary>
        /// Releases the managers bound in the constructor after the base teardown.
        /// </summary>
        public override void Destroy()
        {
            base.Destroy();

            _switchableAccountManager.Destroy();
            _companyManager.Destroy();
        }

        /// <summary>
        /// Builds every group from the current state and replaces the whole collection. The display
        /// order is company, billing, my account, documents and referral, which differs from the
        /// build order.
        /// </summary>
        private void LoadMenuItems()
        {
            var companyDetailsGroup = LoadCompanyMenu();
            var billingAndPaymentsGroup = LoadBillingAndPaymentsMenu();
            var documentsGroup = LoadDocumentsMenu();
            var myAccountGroup = LoadMyAccountMenu();
            var referralMenu = LoadReferralMenu();

            var items = new ObservableCollection<MenuGroupModel>
            {
                companyDetailsGroup, billingAndPaymentsGroup, myAccountGroup, documentsGroup, referralMenu
            };

            MenuItems = items;

            // The change notification is posted to the main thread without awaiting, so the view
            // picks up the new collection asynchronously.
            DeviceExtensions.InvokeOnMainThreadAndForget((Action)OnMenuItemsChanged);
        }

        private void OnMenuItemsChanged()
        {
            OnPropertyChanged(nameof(MenuItems));
        }

        /// <summary>
        /// Used as a method group for commands that navigate without parameters.
        /// </summary>
        private Task NavigateToPage<TViewModel>() where TViewModel : BaseViewModel => NavigationService.NavigateAsync<TViewModel>();

        /// <summary>
        /// Returns true only for an authenticated user lacking the Bookings permission; an
        /// unauthenticated user gets false.
        /// </summary>
        bool HasNoAccess()
        {
            return IsAuthenticated && UserContext.HasPermission(Permissions.Bookings) is false;
        }

        /// <summary>
        /// Wraps the remote call in ProcessRequest; the flag becomes true only when the request
        /// succeeds and reports a configuration, so a failed call hides the mail forwarding entry.
        /// </summary>
        private async Task ProcessMail()
        {
            var mailForwardingAvailability =
                await ProcessRequest(() => _mailForwardingSettingsRemoteService.HasAnyMailForwardingConfiguration());

            _isMailForwardingAvailable = mailForwardingAvailability.IsSuccessful && mailForwardingAvailability.Data;
        }
    }
}
