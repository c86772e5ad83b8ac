/*
 * Builds and maintains a grouped navigation menu for an account page after loading the current
 * account's data. The constructor works out whether an authenticated user lacks company access,
 * creates the bottom navigation bar and hands this view model to both managers. On forward
 * navigation, OnNavigatedToAsync calls LoadAccount when the primary financial account has changed.
 * LoadAccount runs three manager loads in parallel and then builds four menu groups. After the
 * documents settings popup is confirmed, the forward documents group is patched in place rather
 * than rebuilt. Destroy tears down both managers.
 */
using System.ComponentModel;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Abstractions.Contracts.Managers;
using GalroNex.Pantheon.Core.AccountServices.AccountStatement.InvoicesAndTransactions;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Data;
using GalroNex.Pantheon.Core.Common.Data.Messaging.Auth;
using GalroNex.Pantheon.Core.Common.Data.Messaging.Contacts;
using GalroNex.Pantheon.Core.Common.Extensions;
using GalroNex.Pantheon.Core.Common.Helpers;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Common.Validation;
using GalroNex.Pantheon.Core.Contacts.MultipleContactDetails;
using GalroNex.Pantheon.Core.Domain.Managers;
using GalroNex.Pantheon.Core.Domain.Models.Contacts;
using GalroNex.Pantheon.Core.Domain.Models.Documents;
using GalroNex.Pantheon.Core.Helpers;
using GalroNex.Pantheon.Core.Managers.Contract;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.NetworkDevices;
using GalroNex.Pantheon.Core.ViewModels;
using GalroNex.Pantheon.Core.ViewModels.Accounts;
using GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments;
using GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.DepositBalances;
using GalroNex.Pantheon.Core.ViewModels.Accounts.InvoicePreferences;
using GalroNex.Pantheon.Core.ViewModels.Accounts.ManageForwardingAddress;
using GalroNex.Pantheon.Core.ViewModels.Accounts.PaymentSchedule;
using GalroNex.Pantheon.Core.ViewModels.Accounts.ProductsAndServices;
using GalroNex.Pantheon.Core.ViewModels.Accounts.ServiceSettings;
using GalroNex.Pantheon.Core.ViewModels.Accounts.UploadFinancialDocumentation;
using GalroNex.Pantheon.Core.ViewModels.Accounts.YourDetails;
using GalroNex.Pantheon.Core.ViewModels.Contacts.ContactAuthentication;
using GalroNex.Pantheon.Core.ViewModels.Contacts.ContactCommunications;
using GalroNex.Pantheon.Core.ViewModels.Contacts.ContactVerification;
using GalroNex.Pantheon.Core.ViewModels.FeatureSwitcher;
using GalroNex.Pantheon.Core.ViewModels.RegisterCompany;
using GalroNex.Pantheon.Core.ViewModels.Documents;
using GalroNex.Pantheon.Models.Models.Accounts.Menu;
using GalroNex.Pantheon.Models.Models.Booking;
using GalroNex.Pantheon.Models.Models.Contacts;
using GalroNex.Pantheon.Models.Models.Preferences;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Essentials.Interfaces;

namespace GalroNex.Pantheon.Core.Accounts
{
    public class AccountMenuPageViewModel : BaseMenuViewModel
    {
        private readonly IAuthCoordinator _authCoordinator;
        private readonly ISwitchableAccountManager _switchableAccountManager;
        private readonly IBrowser _browser;
        private readonly ICompanyManager _companyManager;
        private readonly IFeatureSwitcherService _featureSwitcherService;
        /// <summary>
        /// Primary financial account number the menu was last loaded for. OnNavigatedToAsync
        /// compares it to skip reloads, and LoadAccount resets it to null on failure so the next
        /// forward navigation tries again.
        /// </summary>
        private string _accountNumber;
        /// <summary>
        /// Created once in the constructor, so the bound command instance never changes.
        /// </summary>
        private readonly IAsyncCommand _loginOrRegisterCommand;
        /// <summary>
        /// Stays null until the first successful LoadMenuData; UpdateManageForwardDocumentsOptions
        /// searches it for the forward documents group.
        /// </summary>
        private ObservableCollection<MenuGroupModel> _menuItems;
        private readonly INavigationBar _navigationBar;

        public AccountMenuPageViewModel
        (
            IBaseService baseService,
            IAuthCoordinator authCoordinator,
            IAuthService authService,
            ISwitchableAccountManager switchableAccountManager,
            ICompanyManager companyManager,
            IBrowser browser,
            IFeatureSwitcherService featureSwitcherService
        ) : base(baseService, authService)
        {
            _authCoordinator = authCoordinator;
            _switchableAccountManager = switchableAccountManager;
            _browser = browser;
            _companyManager = companyManager;
            _featureSwitcherService = featureSwitcherService;

            // True only when the user is authenticated but lacks CompanyGetAll. An unauthenticated
            // user gets false. It is recomputed whenever UserPermissions changes.
            NoAccess = DetermineIsUserAuthenticatedButNoAccess();

            // Bound to AccountTab, the same tab that LoginOrRegisterAsync passes to the auth
            // coordinator.
            _navigationBar = new NavigationBar(BaseService.NavigationService,
                                               authService,
                                               BaseService.UserContext,
                                               authCoordinator,
                                               AuthenticationTabHelper.AccountTab);

            HasBottomNavigationBar = true;

            _loginOrRegisterCommand = new CustomAsyncCommand(LoginOrRegisterAsync);
            // Both managers receive this view model before any navigation can trigger LoadAccount.
            // Destroy later releases them in the same order.
            _switchableAccountManager.Init(this);
            _companyManager.Init(this);
        }

        public IAsyncCommand LoginOrRegisterCommand => _loginOrRegisterCommand;

        public ObservableCollection<MenuGroupModel> MenuItems
        {
            get => _menuItems;
            // There is no equality check, so assigning the same instance again still raises the
            // notification.
            set
            {
                _menuItems = value;
                OnPropertyChanged(nameof(MenuItems));
            }
        }

        public INavigationBar NavigationBar => _navigationBar;

        public override async Task OnNavigatedToAsync(INavigationParameters navigationParameters,
                                                      CancellationToken cancellationToken)
        {
            // Returning to this page skips the base handling and any reload, so the menu built on
            // the earlier visit is kept.
            if (navigationParameters.NavigationMode == NavigationMode.Back)
            {
                return;
            }

            await base.OnNavigatedToAsync(navigationParameters, cancellationToken);

            // Loading goes ahead only when the user is authenticated, has access, and the primary
            // account differs from the last one loaded. Example: with _accountNumber null and
            // primary "A1", it loads. A later visit with "A1" returns early. Switching to "B2"
            // loads again.
            if (!(_accountNumber != UserContext.PrimaryFinancialAccountNumber
               && IsAuthenticated)
                || NoAccess)
            {
                return;
            }

            // Raised before loading so that bindings depending on IsAuthenticated refresh on this
            // visit.
            OnPropertyChanged(nameof(IsAuthenticated));

            // Recorded before the awaited load. If the load throws, LoadAccount clears it again
            // and the exception reaches the caller.
            _accountNumber = UserContext.PrimaryFinancialAccountNumber;
            await LoadAccount(cancellationToken);
        }

        protected override void OnUserContextPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnUserContextPropertyChanged(sender, e);

            // Only a change to UserPermissions, matched case-insensitively by name, recomputes
            // NoAccess. The menu itself is not rebuilt here.
            if (e.PropertyName.Equals(nameof(UserContext.UserPermissions),
                                      StringComparison.OrdinalIgnoreCase))
            {
                NoAccess = DetermineIsUserAuthenticatedButNoAccess();
            }
        }

        private async Task LoadAccount(CancellationToken cancellationToken = default)
        {
            // The loader is shown before the parallel loads start and hidden once they finish,
            // whether or not a load throws. A failed load clears the recorded account number.
            ShowLoader(false);
            try
            {
                // All three tasks start as the list is built and run concurrently. WhenAll faults
                // if any of them fails, and in that case no menu is built.
                await Task.WhenAll(new List<Task>
                                   {
                                       _switchableAccountManager.LoadCurrentAccount(cancellationToken),
                                       _switchableAccountManager.GetExternalDocumentsUrl(cancellationToken),
                                       _companyManager.LoadAvailableCompanyPaymentMethods(cancellationToken)
                                   });
                // Depends on all three loads: the country ISO code, payment method availability
                // and the external documents URL preference.
                LoadMenuData();
            }
            catch
            {
                _accountNumber = null;
                throw;
            }
            finally
            {
                HideLoader(false);
            }
        }

        private bool DetermineIsUserAuthenticatedButNoAccess()
        {
            return IsAuthenticated
                && !UserContext.HasPermission(UserPermissionConstants.CompanyGetAll);
        }

        private void LoadMenuData()
        {
            // When the primary account's country is recognised as GBR, the deposit balances item
            // uses one translation. Every other country uses the alternate text.
            var billingAndPaymentsSectionName = RegionInfoHelper.IsGBRThreeLetterISORegionName(_switchableAccountManager.PrimaryFinancialAccountCountryIsoCode)
                                                    ? Translator[TranslatorConfiguration.BillingAccountPaymentsDetail]
                                                    : Translator[TranslatorConfiguration.BillingAccountPaymentsContentDetail];

            var billingAndPaymentsGroup = new MenuGroupModel(Translator[TranslatorConfiguration.BillingAccountPaymentsGroupTitle])
            {
                new MenuItemModel(Translator[TranslatorConfiguration.BillingAccountGroupInvoicesAndTransactionsTitle],
                                  new CustomAsyncCommand(NavigateToPageAsync<InvoicesAndTransactionsPageViewModel>)),
                new MenuItemModel(Translator[TranslatorConfiguration.BillingAccountGroupTransactionHistoryTitle],
                                  new CustomAsyncCommand(NavigateToPageAsync<FinancialTransactionsPageViewModel>)),
                new MenuItemModel(Translator[TranslatorConfiguration.BillingAccountGroupInvoicePreferencesTitle],
                                  new CustomAsyncCommand(NavigateToPageAsync<ViewInvoicePreferencesViewModel>)),
                new MenuItemModel(billingAndPaymentsSectionName,
                                  new CustomAsyncCommand(NavigateToPageAsync<DepositBalancesPageViewModel>))
            };

            var menuGroupModel = billingAndPaymentsGroup;
            // Appended after the four fixed billing items, so it appears as the fifth item only
            // when payment methods are available.
            if (_companyManager.IsPaymentMethodsAvailable)
            {
                menuGroupModel.Add(new MenuItemModel(Translator[TranslatorConfiguration.BillingAccountGroupPaymentMethodsTitle],
                                                     new CustomAsyncCommand(NavigateToPageAsync<ManagePaymentMethodsPageViewModel>)));
            }

            var forwardDocumentsSection = CreateForwardDocumentsSection();
            var networkSection = CreateManageMyNetworkSection();
            // Groups are added in a fixed order: general details, billing and payments, manage my
            // network, then forward documents.
            var menuItems = new ObservableCollection<MenuGroupModel>();

            var generalGroup = new MenuGroupModel(Translator[TranslatorConfiguration.BillingAccountGeneralDetailsGroupTitle])
            {
                new MenuItemModel(Translator[TranslatorConfiguration.BillingAccountGeneralDetailsTitle],
                                  new CustomAsyncCommand(NavigateToPageAsync<CompanyDetailsPageViewModel>))
            };

            menuItems.Add(generalGroup);
            menuItems.Add(menuGroupModel);
            menuItems.Add(networkSection);
            menuItems.Add(forwardDocumentsSection);
            // The whole collection is replaced in one step instead of cleared and refilled. The
            // setter raises the change notification for MenuItems.
            MenuItems = menuItems;

            // The IsRefreshing notification is queued on the main thread without waiting, so this
            // method returns before it fires.
            DeviceExtensions.InvokeOnMainThreadAndForget(SetIsRefreshing);
        }

        private async Task NavigateToManageBookingsPage()
        {
            // Passes the Company booking type. Unlike the other navigations, this one is not
            // dispatched to the main thread.
            var navigationParameters = new NavigationParameters
                                       {
                                           { NavigationParameter.ManageBookingsType, ManageBookingsType.Company }
                                       };

            await NavigationService.NavigateAsync<ManageBookingsPageViewModel>(navigationParameters);
        }

        /// <summary>
        /// The documents page receives the category's type together with the title shown for it.
        /// </summary>
        private async Task NavigateToDocumentsPage(DocumentCategory documentCategory)
        {
            var navigationParameters = new NavigationParameters
                                       {
                                           {
                                               NavigationParameter.DocumentCategory,
                                               documentCategory
                                           }
                                       };

            await DeviceExtensions.InvokeOnMainThreadAsync(() => NavigationService.NavigateAsync<DocumentsPageViewModel>(navigationParameters));
        }

        /// <summary>
        /// Four fixed items, with service settings appended only when the feature configuration
        /// exists and is enabled. A null configuration counts as disabled.
        /// </summary>
        private MenuGroupModel CreateManageMyNetworkSection()
        {
            var manageNetworkSection = new MenuGroupModel(Translator[TranslatorConfiguration.BillingAccountManageMyNetworkGroupTitle])
            {
                new MenuItemModel(Translator[TranslatorConfiguration.BillingAccountManageMyNetworkProductsTitle],
                                  new CustomAsyncCommand(NavigateToPageAsync<ProductsAndServicesPageViewModel>)),
                new MenuItemModel(Translator[TranslatorConfiguration.BillingAccountManageMyNetworkUsersTitle],
                                  new CustomAsyncCommand(NavigateToPageAsync<MembershipsPageViewModel>)),
                new MenuItemModel(Translator[TranslatorConfiguration.BillingAccountManageMyNetworkOfficeVisitsTitle],
                                  new CustomAsyncCommand(NavigateToManageBookingsPage)),
                new MenuItemModel(Translator[TranslatorConfiguration.BillingAccountManageMyNetworkDevicesTitle],
                                  new CustomAsyncCommand(NavigateToPageAsync<NetworkDevicesPageViewModel>))
            };

            var featureConfig = _featureSwitcherService.GetFeatureConfigurationForSwitcherFromXaml(FeatureSwitcherConstants.ServiceSettingsIdentifier);
            if (featureConfig?.IsEnabled==true)
            {
                manageNetworkSection.Add(new MenuItemModel(Translator[TranslatorConfiguration.BillingAccountManageMyNetworkServiceSettingsTitle],
                                                           new CustomAsyncCommand(NavigateToPageAsync<ServiceSettingsPageViewModel>)));
            }

            return manageNetworkSection;
        }

        /// <summary>
        /// Builds four fixed document categories at positions 0 to 3. A download item follows when
        /// a URL is set, and a change-setting item is appended when the user has CompanyModify.
        /// </summary>
        private MenuGroupModel CreateForwardDocumentsSection()
        {
            var forwardDocumentsSection = new MenuGroupModel(Translator[TranslatorConfiguration.BillingAccountForwardDocumentsGroupTitle])
            {
                new MenuItemModel(Translator[TranslatorConfiguration.BillingAccountGroupForwardDocumentsSectionPerformAsRequestedTitle],
                                  new CustomAsyncCommand(() => NavigateToDocumentsPage(new DocumentCategory{ DocumentType = DocumentType.PerformAsRequested,
                                                                                                             Title = Translator[TranslatorConfiguration.BillingAccountGroupForwardDocumentsSectionPerformAsRequestedTitle] }))),
                new MenuItemModel(Translator[TranslatorConfiguration.BillingAccountGroupForwardDocumentsSectionForwardOnLetterTitle],
                                  new CustomAsyncCommand(() => NavigateToDocumentsPage(new DocumentCategory{ DocumentType = DocumentType.ForwardOn,
                                                                                                             Title = Translator[TranslatorConfiguration.BillingAccountGroupForwardDocumentsSectionForwardOnLetterTitle] }))),
                new MenuItemModel(Translator[TranslatorConfiguration.BillingAccountGroupForwardDocumentsSectionResignationLettersTitle],
                                  new CustomAsyncCommand(() => NavigateToDocumentsPage(new DocumentCategory { DocumentType = DocumentType.ResignationLetters,
                                                                                                              Title = Translator[TranslatorConfiguration.BillingAccountGroupForwardDocumentsSectionResignationLettersTitle] }))),
                new MenuItemModel(Translator[TranslatorConfiguration.BillingAccountGroupForwardDocumentsSectionOnBoardingTitle],
                                  new CustomAsyncCommand(() => NavigateToDocumentsPage(new DocumentCategory { DocumentType = DocumentType.OnBoarding,
                                                                                                              Title = Translator[TranslatorConfiguration.BillingAccountGroupForwardDocumentsSectionOnBoardingTitle] })))
            };

            // A null preference makes the comparison false, so the download item is added only for
            // a non-null preference with a non-empty value.
            if (_switchableAccountManager.ExternalDocumentsUrlPreference?.Value.IsNullOrEmpty() == false)
            {
                forwardDocumentsSection.Add(new MenuItemModel(Translator[TranslatorConfiguration.BillingAccountGroupForwardDocumentsSectionDownloadDocumentsTitle],
                                                              new CustomAsyncCommand(NavigateToDownloadDocumentsPage)));
            }

            // Permission is checked only when the menu is built. A later permission change leaves
            // this item as it is until the next reload.
            if (UserContext.HasPermission(UserPermissionConstants.CompanyModify))
            {
                forwardDocumentsSection.Add(new MenuItemModel(Translator[TranslatorConfiguration.BillingAccountForwardDocumentsChangeSettingTitle],
                                                              new CustomAsyncCommand(NavigateToDocumentsSettingsPopupAsync)));
            }

            return forwardDocumentsSection;
        }

        /// <summary>
        /// The popup returns a bool. Only a true result shows the success toast, refetches the URL
        /// preference and then patches the forward documents group. Cancelling leaves everything
        /// unchanged.
        /// </summary>
        private async Task NavigateToDocumentsSettingsPopupAsync()
        {
            // Passes the whole preference object under the Url key, not just its string value.
            var navigationParameters = new NavigationParameters { { NavigationParameter.Url, _switchableAccountManager.ExternalDocumentsUrlPreference } };
            var operationConfirmed = await PopupService.ShowPopupWithResult<DocumentsSettingsPopupPageViewModel,
                                                                            bool>(navigationParameters);

            if (operationConfirmed)
            {
                ToastService.Success(message: Translator[TranslatorConfiguration.PreferenceUpdateSuccessMessage]);
                await _switchableAccountManager.GetExternalDocumentsUrl();
                UpdateManageForwardDocumentsOptions();
            }
        }

        /// <summary>
        /// Reachable only from the download item, which exists only while the preference holds a
        /// non-empty value.
        /// </summary>
        private async Task NavigateToDownloadDocumentsPage()
        {
            await _browser.OpenAsync(_switchableAccountManager.ExternalDocumentsUrlPreference.Value);
        }

        /// <summary>
        /// Finds the group and item by comparing translated text, so it relies on the translator
        /// returning the same strings used when the menu was built. It runs only after a confirmed
        /// popup, which is opened from the built menu.
        /// </summary>
        private void UpdateManageForwardDocumentsOptions()
        {
            var manageForwardDocumentsSubItem = MenuItems.FirstOrDefault(IsForwardDocumentsGroup);
            var downloadDocumentsSubItem = manageForwardDocumentsSubItem.FirstOrDefault(IsDownloadDocumentsItem);

            // As in the menu build, a null preference counts as an empty URL.
            if (downloadDocumentsSubItem == null
             && _switchableAccountManager.ExternalDocumentsUrlPreference?.Value.IsNullOrEmpty() == false)
            {
                // Index 4 places the download item right after the four fixed categories and
                // before any change-setting item. Example: a group of [four categories, change
                // setting] becomes [four categories, download, change setting], matching the build
                // order.
                manageForwardDocumentsSubItem.Insert(4,
                                                     new MenuItemModel(Translator[TranslatorConfiguration.BillingAccountGroupForwardDocumentsSectionDownloadDocumentsTitle],
                                                                       new CustomAsyncCommand(NavigateToDownloadDocumentsPage)));
                return;
            }

            // "!= false" is true for a null preference as well as an empty value. Example: if the
            // refetched preference is null, an existing download item is removed.
            if (downloadDocumentsSubItem != null
             && _switchableAccountManager.ExternalDocumentsUrlPreference?.Value.IsNullOrEmpty() != false)
            {
                manageForwardDocumentsSubItem.Remove(downloadDocumentsSubItem);
            }
        }

        /// <summary>
        /// Base cleanup runs first, then the switchable account manager and the company manager are
        /// destroyed in that order.
        /// </summary>
        public override void Destroy()
        {
            base.Destroy();

            _switchableAccountManager.Destroy();
            _companyManager.Destroy();
        }

        /// <summary>
        /// Matches by the translated group title, the only identity a group has here.
        /// </summary>
        private bool IsForwardDocumentsGroup(MenuGroupModel menu)
            => menu.Name == Translator[TranslatorConfiguration.BillingAccountForwardDocumentsGroupTitle];

        private bool IsDownloadDocumentsItem(MenuItemModel menu)
            => menu.Title == Translator[TranslatorConfiguration.BillingAccountGroupForwardDocumentsSectionDownloadDocumentsTitle];

        /// <summary>
        /// Raises the IsRefreshing change so that a bound refresh indicator reads the property
        /// again.
        /// </summary>
        private void SetIsRefreshing()
            => OnPropertyChanged(nameof(IsRefreshing));

        /// <summary>
        /// Every page opened this way receives the primary account's country ISO code, under the
        /// key "CountryIsoCode" produced by nameof.
        /// </summary>
        private async Task NavigateToPageAsync<TViewModel>() where TViewModel : BaseViewModel
        {
           var navigationParameters = new NavigationParameters
                {
                    { nameof(AccountInfo.CountryIsoCode), this._switchableAccountManager.PrimaryFinancialAccountCountryIsoCode }
                };

            await DeviceExtensions.InvokeOnMainThreadAsync(() => NavigationService.NavigateAsync<TViewModel>(navigationParameters));
        }

        /// <summary>
        /// Passes the account tab to the auth coordinator, which handles both login and
        /// registration.
        /// </summary>
        private async Task LoginOrRegisterAsync()
        {
            await _authCoordinator.AuthenticateOnTab(AuthenticationTabHelper.AccountTab);
        }
    }
}
