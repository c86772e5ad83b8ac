/*
 * Presents a company account's billing address and fiscal status before the membership purchase
 * moves on to adding a card. A forward arrival copies the product data out of the navigation
 * parameters. If an account was passed, it loads countries and fiscal data in parallel and then
 * decides whether Continue may run. Continue hands the product data and the account on to the
 * add-card coordinator and sets a flag. Coming back with that flag set reopens the company-details
 * edit page. The three managers are initialised with this view model in the constructor and
 * destroyed together in Destroy.
 */
using GalroNex.Pantheon.Core.Abstractions.Contracts.Managers;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Extensions;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Common.ViewModels;
using GalroNex.Pantheon.Core.Extensions.Extensions;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Models.Models.Accounts;
using GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments;
using GalroNex.Pantheon.Models.Models.Common;
using GalroNex.Pantheon.Models.Models.PhoneNumbers;
using GalroNex.Pantheon.Models.Models.Products;
using GalroNex.Pantheon.Core.Abstractions.Base;
using GalroNex.Pantheon.Core.Extensions;
using GalroNex.Pantheon.Core.ViewModels.OnBoarding;
using Refit;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Core.ViewModels.Search.Membership
{
    public sealed class ReviewCompanyDetailsPageViewModel : BaseViewModel
    {
        #region Private Members

        private readonly ICountryManager _countryManager;
        private readonly IAddCardCoordinator _addCardCoordinator;

        /// <summary>
        /// These product fields are filled from the navigation parameters on each forward arrival
        /// and forwarded unchanged to the edit page, the FAQ page and the add-card flow.
        /// </summary>
        private int _newProductId;
        /// <summary>
        /// ContinueAsync sets this before leaving, and both navigation handlers read it on a back
        /// arrival; OnNavigatedToAsync clears it.
        /// </summary>
        private bool _isNavigatingForward;
        private Country _country;
        private PlanPrice _newProductCombinedPrice;
        private List<ProductPriceLineItem> _newProductPriceLineItems;
        private List<ProductDetailsItem> _newProductDetailsItems;
        private ProductPlan _newProductPlan;
        private AgreementTypeRange _newProductAgreementTypeRange;
        private DateTime _newProductAgreementStartDate;
        /// <summary>
        /// This starts false and is changed only by EnableContinueBasedOnFiscalStatus, so Continue
        /// stays disabled when no account parameter arrives.
        /// </summary>
        private bool _continueCommandAvailable;

        #endregion

        #region Public Properties

        public ICompanyManager CompanyManager { get; private set; }

        public IFiscalDataManager FiscalDataManager { get; private set; }

        /// <summary>
        /// This is null as soon as the account, or its billing address, is missing;
        /// ProcessAccountAsync raises a change for it once countries have been loaded.
        /// </summary>
        public string BillingAddress => CompanyManager?.Account?.BillingAddress?.ToFullAddressString(_countryManager.Countries);

        #endregion

        #region Constructors

        public ReviewCompanyDetailsPageViewModel(
            IBaseService baseService,
            ICompanyManager companyManager,
            ICountryManager countryManager,
            IFiscalDataManager fiscalDataManager,
            IAddCardCoordinator addCardCoordinator) : base(baseService)
        {
            CompanyManager = companyManager;
            _countryManager = countryManager;
            FiscalDataManager = fiscalDataManager;
            _addCardCoordinator = addCardCoordinator;

            // Each manager is initialised with this view model before any of its data is used;
            // Destroy tears down the same three.
            CompanyManager.Init(this);
            _countryManager.Init(this);
            FiscalDataManager.Init(this);

            // Fiscal status data starts as an empty list for every new instance.
            FiscalDataManager.FiscalStatusData = new List<ExtendedData>();

            OpenEditCompanyDetailsCommand = new CustomAsyncCommand(OpenEditCompanyDetailsAsync);
            OpenFAQCommand = new CustomAsyncCommand(OpenFAQAsync);
            // The view re-reads ContinueCanExecute only when
            // ContinueCommand.RaiseCanExecuteChanged is called, which
            // EnableContinueBasedOnFiscalStatus does after each evaluation.
            ContinueCommand = new CustomAsyncCommand(ContinueAsync, canExecute: ContinueCanExecute);
        }

        #endregion

        #region Public Properties

        public IAsyncCommand OpenEditCompanyDetailsCommand { get; }

        public IAsyncCommand OpenFAQCommand { get; }

        public IAsyncCommand ContinueCommand { get; }

        public GalroNex.Pantheon.Models.Models.Common.FiscalStatusType FiscalStatusType { get; set; }

        #endregion

        #region Public Methods

        public override async Task OnNavigatingToAsync(INavigationParameters navigationParameters)
        {
            await base.OnNavigatingToAsync(navigationParameters);

            // On a back arrival after Continue, the loader is shown during the transition because
            // OnNavigatedToAsync is about to push the edit page again.
            if (navigationParameters.NavigationMode == NavigationMode.Back && _isNavigatingForward)
            {
                ShowLoader(false);
            }
        }

        public override async Task OnNavigatedToAsync(INavigationParameters navigationParameters, CancellationToken cancellationToken)
        {
            await base.OnNavigatedToAsync(navigationParameters, cancellationToken);

            // Coming back after ContinueAsync set _isNavigatingForward, this opens the edit page
            // again instead of staying on the review; the flag is cleared here, so later
            // back-navigations to this page stay on the review.
            if (navigationParameters.NavigationMode == NavigationMode.Back && _isNavigatingForward)
            {
                _isNavigatingForward = false;
                await OpenEditCompanyDetailsAsync();
            }
            else if (navigationParameters.NavigationMode != NavigationMode.Back)
            {
                // Only forward arrivals refresh these fields, so a back arrival keeps the values
                // from the first visit.
                navigationParameters.TryGetValue(PropConstants.NewProductPriceLineItems, out _newProductPriceLineItems);
                navigationParameters.TryGetValue(PropConstants.NewProductDisplayedPrice, out _newProductCombinedPrice);
                navigationParameters.TryGetValue(PropConstants.NewProductId, out _newProductId);
                navigationParameters.TryGetValue(PropConstants.NewProductPlan, out _newProductPlan);
                navigationParameters.TryGetValue(PropConstants.NewProductAgreementStartDate, out _newProductAgreementStartDate);
                navigationParameters.TryGetValue(PropConstants.NewProductAgreementTypeRange, out _newProductAgreementTypeRange);
                navigationParameters.TryGetValue(PropConstants.NewProductCountry, out _country);
                navigationParameters.TryGetValue(PropConstants.NewProductDetailsItems, out _newProductDetailsItems);

                // Account loading and the Continue decision happen only when an original account
                // was supplied.
                if (navigationParameters.TryGetValue(PropConstants.OriginalCompanyDetails, out Account account))
                {
                    await ProcessAccountAsync(account, cancellationToken);
                }
            }
        }

        #endregion

        #region Private Command Handlers

        private async Task OpenEditCompanyDetailsAsync()
        {
            // The loader covers the navigation and is hidden once NavigateAsync returns.
            ShowLoader(false);

            // The edit page gets CompanyManager.Account itself, together with the product data and
            // the three-letter country code taken from _country.
            var navigationParameters = new NavigationParameters
            {
                { PropConstants.FromMembershipTypeSelectionPageToCompanyDetailsPage, true },
                { PropConstants.NewProductId, _newProductId },
                { PropConstants.OriginalCompanyDetails, CompanyManager.Account },
                { PropConstants.NewProductPriceLineItems, _newProductPriceLineItems },
                { PropConstants.NewProductDetailsItems, _newProductDetailsItems },
                { PropConstants.NewProductDisplayedPrice, _newProductCombinedPrice },
                { PropConstants.NewProductAgreementStartDate, _newProductAgreementStartDate },
                { PropConstants.NewProductAgreementTypeRange, _newProductAgreementTypeRange },
                { PropConstants.NewProductPlan, _newProductPlan },
                { PropConstants.NewProductCountryIsoCode, _country.IsoCodeThreeLetter },
                { PropConstants.BackActionNavigationPath, Translator.Translate(TranslationConstants.AddCard) },
                { PropConstants.FromReviewScreen, true }
            };

            await NavigationService.NavigateAsync<SetupCompanyAccountPageViewModel>(navigationParameters);

            HideLoader(false);
        }

        private async Task OpenFAQAsync()
        {
            // The FAQ page is given only the membership product type and the product id.
            var navigationParameters = new NavigationParameters
            {
                { PropConstants.ProductType, ProductType.Membership },
                { PropConstants.NewProductId, _newProductId }
            };

            await NavigationService.NavigateAsync<FrequentlyAskedQuestionsPageViewModel>(navigationParameters);
        }

        private async Task ContinueAsync()
        {
            // The empty-phone cleanup below runs on the result of Clone rather than on
            // CompanyManager.Account.
            var originalAccount = CompanyManager.Account.Clone();

            // A secondary phone counts as empty when both its number and its country code are null
            // or empty. For example, number "" with code null becomes null, but number "" with a
            // code set is kept.
            if (originalAccount.SecondaryPhoneNumber != null
                && string.IsNullOrEmpty(originalAccount.SecondaryPhoneNumber.TelephoneNumber)
                && string.IsNullOrEmpty(originalAccount.SecondaryPhoneNumber.CountryIsoCode))
            {
                originalAccount.SecondaryPhoneNumber = null;
            }

            var navigationParameters = new NavigationParameters
            {
                { PropConstants.JustEnteredJourney, true },
                { PropConstants.NewProductId, _newProductId },
                { PropConstants.OriginalCompanyDetails, originalAccount },
                { PropConstants.NewProductPriceLineItems, _newProductPriceLineItems },
                { PropConstants.NewProductDetailsItems, _newProductDetailsItems },
                { PropConstants.NewProductDisplayedPrice, _newProductCombinedPrice },
                { PropConstants.NewProductAgreementStartDate, _newProductAgreementStartDate },
                { PropConstants.NewProductAgreementTypeRange, _newProductAgreementTypeRange },
                { PropConstants.NewProductPlan, _newProductPlan },
                { PropConstants.UserName, UserContext.PersonalName },
                { PropConstants.CheckSecondaryPhoneSubscription, false },
                { PropConstants.NewProductCountryIsoCode, _country?.IsoCodeThreeLetter }
            };

            // The flag is set before navigating, so returning to this page from the add-card flow
            // reopens the edit page instead of staying here.
            _isNavigatingForward = true;

            await _addCardCoordinator.NavigateToAddCardPage(
                navigationParameters,
                paymentNavigationScenario: PaymentNavigationScenario.FromMembershipTypeSelectionPageToCompanyDetailsPage);
        }

        private bool ContinueCanExecute()
        {
            return _continueCommandAvailable;
        }

        #endregion

        #region Private Methods

        private async Task ProcessAccountAsync(Account account, CancellationToken cancellationToken)
        {
            // The loader is shown for the whole load and hidden after Continue has been evaluated.
            ShowLoader(false);

            // The account is stored first because the fiscal loads and BillingAddress read it
            // through CompanyManager. Its billing address is dereferenced below, so it must be
            // set.
            CompanyManager.Account = account;

            // All three loads run concurrently, and the method waits for every one of them before
            // evaluating Continue.
            await Task.WhenAll(
                _countryManager.LoadCountries(cancellationToken),
                FiscalDataManager.LoadFiscalStatus(CompanyManager.Account, cancellationToken),
                FiscalDataManager.LoadFiscalStatusTypesConfiguration(CompanyManager.Account.BillingAddress.CountryIsoCode));

            // This must follow the loads, since it needs the country list and the fiscal status
            // configuration.
            EnableContinueBasedOnFiscalStatus();

            // BillingAddress depends on the country list that has just loaded, so bindings are
            // told to read it again.
            OnPropertyChanged(nameof(BillingAddress));

            HideLoader(false);
        }

        private void EnableContinueBasedOnFiscalStatus()
        {
            // Availability is reset to true before re-evaluating, so every path through this
            // method ends with an explicit value.
            _continueCommandAvailable = true;

            // The billing country is matched by three-letter ISO code; country is null when none
            // of the loaded countries matches.
            var country = _countryManager.Countries.FirstOrDefault(x => x.IsoCodeThreeLetter == CompanyManager.Account.BillingAddress.CountryIsoCode);

            // Continue is blocked outright when the account has a fiscal status with type id 0,
            // its country is known and a type configuration exists. For example,
            // FiscalStatusTypeId 0 with all three present disables Continue without calling the
            // validator.
            if (CompanyManager.Account.FiscalStatus != null
                && country != null
                && FiscalDataManager.HasFiscalStatusTypesConfiguration()
                && CompanyManager.Account.FiscalStatus.FiscalStatusTypeId == 0)
            {
                _continueCommandAvailable = false;

                ContinueCommand.RaiseCanExecuteChanged();

                return;
            }

            // Otherwise the validator decides, using the code of _country from the navigation
            // parameters and the matched billing country object.
            _continueCommandAvailable = FiscalDataManager.ValidateFiscalStatusTypeForCountry(_country.IsoCodeThreeLetter, country, true, true);

            ContinueCommand.RaiseCanExecuteChanged();
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// The base teardown runs first, then the three managers initialised in the constructor are
        /// destroyed.
        /// </summary>
        public override void Destroy()
        {
            base.Destroy();
            CompanyManager.Destroy();
            _countryManager.Destroy();
            FiscalDataManager.Destroy();
        }

        #endregion
    }
}
