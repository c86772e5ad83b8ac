/*
 * Runs the first step of buying a membership: each time the page is entered, it checks the account
 * status, company setup and membership eligibility, then leaves, sends the user to company setup,
 * or prepares the country choice. The country manager supplies the country list and the
 * home-centre country that seeds SelectedCountry, and the picker service lets the user change it.
 * Continue asks the products service whether a virtual office exists in that country and opens
 * either plan selection or a not-available page. A product plan passed in by navigation is kept
 * and forwarded, and when present the flow moves on without waiting for the user.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Abstractions.Base;
using GalroNex.Pantheon.Core.Abstractions.Contracts.Managers;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Common.ViewModels;
using GalroNex.Pantheon.Core.Common.ViewModels.Popups;
using GalroNex.Pantheon.Core.ViewModels.OnBoarding;
using GalroNex.Pantheon.Core.ViewModels.Search.VirtualOffice;
using GalroNex.Pantheon.Core.Extensions;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Models.Models.Common;
using GalroNex.Pantheon.Models.Models.Contacts;
using GalroNex.Pantheon.Models.Models.Enums;
using GalroNex.Pantheon.Models.Models.Search;
using Xamarin.CommunityToolkit.ObjectModel;
using Command = Xamarin.Forms.Command;

namespace GalroNex.Pantheon.Core.ViewModels.Search.Membership
{
    public sealed class AddMembershipPageViewModel : BaseViewModel
    {
        private readonly IAccountCoordinator _accountCoordinator;
        private readonly ICountryManager _countryManager;
        private readonly ICompanyPickerService _companyPickerService;
        private readonly IProductsRemoteService _productsRemoteService;
        private readonly IContactRemoteService _contactRemoteService;
        
        /// <summary>
        /// Backing field for SelectedCountry. It stays null until the home-centre country loads or
        /// the user picks one, and Continue does nothing while it is null.
        /// </summary>
        private Country _selectedCountry;
        
        /// <summary>
        /// Plan read from the ProductPlan navigation parameter; it may be null. It is forwarded
        /// unchanged to the next page, and a non-null value makes OnNavigatedToAsync call Continue
        /// by itself.
        /// </summary>
        private Models.Models.Products.ProductPlan _selectedProductPlan;
 
        private readonly List<IconLabelItem> _iconLabelItems;
        
        #region Constructor

        public AddMembershipPageViewModel(
            IBaseService baseService,
            IDependencyWrapper<AddMembershipPageViewModel> dependencyWrapper)
            : base(baseService)
        {
            _accountCoordinator = dependencyWrapper.Get<IAccountCoordinator>();
            _countryManager = dependencyWrapper.Get<ICountryManager>();
            _companyPickerService = dependencyWrapper.Get<ICompanyPickerService>();
            _productsRemoteService = dependencyWrapper.Get<IProductsRemoteService>();
            _contactRemoteService = dependencyWrapper.Get<IContactRemoteService>();
            // The manager is bound to this view model here, before the commands or
            // OnNavigatedToAsync can use it.
            _countryManager.Init(this);

            // The benefit texts are translated once, when the view model is constructed.
            _iconLabelItems = new List<IconLabelItem>
            {
                new IconLabelItem
                {
                    Title = Translator[Label.BenefitConvenient_Title],
                    Label = Translator[Label.BenefitConvenient_Description],
                    Icon = Icon.BenefitConvenient
                },
                new IconLabelItem
                {
                    Title = Translator[Label.BenefitOneDestination_Title],
                    Label = Translator[Label.BenefitOneDestination_Description],
                    Icon = Icon.BenefitOneDestination
                },
                new IconLabelItem
                {
                    Title = Translator[Label.BenefitOneCommunity_Title],
                    Label = Translator[Label.BenefitOneCommunity_Description],
                    Icon = Icon.BenefitOneCommunity
                }
            };

            SelectCountryCommand = new CustomAsyncCommand(ExecuteSelectCountryCommand);
            
            ContinueCommand = new CustomAsyncCommand(Continue);
        }

        #endregion

        #region Properties

        public List<IconLabelItem> IconLabelItems => _iconLabelItems;
        
        public Country SelectedCountry
        {
            get => _selectedCountry;
            set => SetProperty(ref _selectedCountry, value);
        }
        
        public IAsyncCommand SelectCountryCommand { get; set; }
        
        public IAsyncCommand ContinueCommand { get; set; }
        
        /// <summary>
        /// This is computed with no setter, so LoadCountriesAndSelectUserHomeCentreCountry raises
        /// its change notification by hand after loading.
        /// </summary>
        public bool CanChangeCountry => _countryManager.HasCountries || _countryManager.CountriesLoadingFailed;

        #endregion

        #region Overriden Methods

        public override async Task OnNavigatedToAsync(INavigationParameters navigationParameters,
            CancellationToken cancellationToken)
        {
            await base.OnNavigatedToAsync(navigationParameters, cancellationToken);

            // The checks run on forward navigation, and also on Back when returning from company
            // setup. An ordinary Back from a later page, such as plan selection, leaves the page
            // as it was.
            if (navigationParameters.SourceType == typeof(SetupCompanyAccountPageViewModel) ||
                navigationParameters.NavigationMode != NavigationMode.Back)
            {
                // The plan is read again on each qualifying entry, so a value passed on return
                // replaces the earlier one.
                navigationParameters.TryGetValue(Parameter.ProductPlan, out _selectedProductPlan);
                
                // The finally hides the loader on every exit, including the early returns below.
                try
                {
                    ShowLoader();
   
                    // A true result ends the handler here. The account check comes before the
                    // company-setup and eligibility checks.
                    if (await _accountCoordinator.CheckIsAccountSuspendedOrBlocked(true))
                        return;
                    
                    if (!UserContext.IsCompanySetupCompleted)
                    {
                        // The user either goes on to company setup or back. Returning from setup
                        // re-enters through the SourceType condition above.
                        await PushCompanySetupPage();
                        return;
                    }
                    
                    var response = await ProcessRequest(GetUserMembershipEligibility, null, true);

                    var purchaseType = response.Data?.MembershipPurchaseType;
                    
                    // When Data is null, purchaseType is null, and null is neither None nor
                    // AlreadyMember, so this is true. In that case only the IsSuccessful test
                    // below routes the user away. For example, a failed call with no data still
                    // takes the not-eligible branch, and its analytics event is skipped because
                    // HasValue is false.
                    var isEligibleToBuy = purchaseType != MembershipPurchaseType.None &&
                                          purchaseType != MembershipPurchaseType.AlreadyMember;
                    
                    if (!response.IsSuccessful 
                        || !isEligibleToBuy)
                    {
                        if (purchaseType.HasValue)
                            AnalyticsService.NewMembershipStep1NotEligible(purchaseType.Value);
                        
                        await DisplayNotEligiblePopup();
                        
                        await NavigationService.NavigateBackAsync();

                        return;
                    }

                    // The countries load only when nothing is selected yet, so a country chosen
                    // earlier survives a return to this page.
                    if (SelectedCountry is null)
                        await LoadCountriesAndSelectUserHomeCentreCountry(default);

                    // PaymentPaused wins over an incoming plan: the unpause path is taken even
                    // when _selectedProductPlan is set.
                    if (purchaseType == MembershipPurchaseType.PaymentPaused)
                    {
                        await BuyWithUnpause();
                    }
                    else if (_selectedProductPlan != null)
                    {
                        await Continue();
                    }
                }
                finally
                {
                    HideLoader();
                }
            }
        }

        #endregion

        #region Methods

        private async Task<ResponseData<MembershipEligibility>> GetUserMembershipEligibility() => await _contactRemoteService.GetUserMembershipEligibility();

        private void SelectCountry(object args)
        {
            // An argument that is not a Country sets null, which Continue treats as no selection.
            SelectedCountry = args as Country;
        }

        /// <summary>
        /// The picker gets the manager, the current selection and a Command wrapping SelectCountry
        /// as the callback. The three flags are passed as they stand.
        /// </summary>
        protected async Task ExecuteSelectCountryCommand()
        {
            Command onValueSelected = new Command(SelectCountry);

            await _companyPickerService.SelectCountry(_countryManager, SelectedCountry, onValueSelected, 
                false, false, true);
        }
        
        private async Task Continue()
        {
            if (SelectedCountry is null)
                return;

            ShowLoader();

            // Both outcomes share these parameters. The purchase type is PurchaseNew on this path,
            // because paused payments go through BuyWithUnpause instead.
            var parameters = new NavigationParameters
            {
                {Parameter.ProductType, ProductType.VirtualOffice},
                {Parameter.MembershipPurchaseType, MembershipPurchaseType.PurchaseNew},
                {Parameter.ProductPlan, _selectedProductPlan}
            };

            // Availability is asked per product type and per three-letter ISO code of the selected
            // country.
            var productAvailabilityRespone = await ProcessRequest(() => _productsRemoteService.GetProductAvailability(ProductType.VirtualOffice, SelectedCountry.IsoCodeThreeLetter));
            
            // The flow proceeds only when the call succeeded, a centre number is present and
            // IsProvisional equals false. Every other outcome, including a failed call, leads to
            // the not-available page.
            if (productAvailabilityRespone.IsSuccessful 
                && productAvailabilityRespone.Data.CentreNumber.HasValue
                && productAvailabilityRespone.Data.IsProvisional == false)
            {
                AnalyticsService.NewMembershipStep1CountrySelected(SelectedCountry.IsoCodeThreeLetter);
                
                // Plan selection receives the centre and the whole Country object.
                parameters.Add(Parameter.CentreId, productAvailabilityRespone.Data.CentreNumber);
                parameters.Add(Parameter.VoCountry, SelectedCountry);
                
                await NavigationService.NavigateAsync<SelectMembershipPlanPageViewModel>(parameters);
            }
            else
            {
                AnalyticsService.NewMembershipStep1CountryNotAvailable(SelectedCountry.IsoCodeThreeLetter);
                
                // The not-available page receives only the ISO code, not the Country object.
                parameters.Add(Parameter.VoCountryIsoCode, SelectedCountry.IsoCodeThreeLetter);
                
                await NavigationService.NavigateAsync<AddVirtualOfficeNotAvailablePageViewModel>(parameters);
            }

            // The loader is hidden only after the navigation call has returned.
            HideLoader();
        }
        
        /// <summary>
        /// Sends the same parameters as Continue, but with PaymentPaused, and skips the
        /// availability check and the country requirement. After pushing plan selection it asks the
        /// navigation service to remove the previous stack entry.
        /// </summary>
        private async Task BuyWithUnpause()
        {
            var parameters = new NavigationParameters
            {
                {Parameter.ProductType, ProductType.VirtualOffice},
                {Parameter.MembershipPurchaseType, MembershipPurchaseType.PaymentPaused},
                {Parameter.ProductPlan, _selectedProductPlan}
            };
            
            await NavigationService.NavigateAsync<SelectMembershipPlanPageViewModel>(parameters);
            NavigationService.RemovePreviousFromStack();
        }
        
        private async Task DisplayNotEligiblePopup()
        {
            // Only customers of type 138 see a message. Everyone else is navigated back with no
            // popup. The popup's bool result is not used.
            if (UserContext.CustomerTypeId == 138)
            {
                await PopupService.ShowPopupWithResult<ConfirmationPopupPageViewModel, bool>(
                    new NavigationParameters
                    {
                        {Parameter.Message, Translator[Label.BuyMembershipPageAlreadyMember_Error]}
                    }
                );
            }
        }

        /// <summary>
        /// The load comes first, so CanChangeCountry is refreshed and GetHomeCentreCountry runs
        /// against loaded data. The caller passes default, so this sequence cannot be cancelled.
        /// </summary>
        private async Task LoadCountriesAndSelectUserHomeCentreCountry(CancellationToken cancellationToken)
        {
            await _countryManager.LoadCountries(cancellationToken);
            OnPropertyChanged(nameof(CanChangeCountry));

            SelectedCountry = await _countryManager.GetHomeCentreCountry(cancellationToken);
        }

        async Task PushCompanySetupPage()
        {
            // The confirmation popup's result decides between going to company setup and going
            // back.
            var confirmed = await PopupService.ShowPopupWithResult<ConfirmationPopupPageViewModel, bool>(
                new NavigationParameters
                {
                    {Parameter.Message, Translator[Label.MembershipNeedsCompanySetupPopup_Message]},
                    {Parameter.ConfirmText, Translator[Label.MembershipNeedsCompanySetupPopup_Confirm]},
                    {Parameter.CancelText, Translator[Label.MembershipNeedsCompanySetupPopup_Cancel]}
                });

            if (confirmed)
            {
                string additionalMessageText = Translator.Translate(Label.MembershipNeedsCompanySetupMessage);
                
                // The setup page gets a flag for the account-related dependencies and a translated
                // explanation of why setup is needed.
                await NavigationService.NavigateAsync<SetupCompanyAccountPageViewModel>(
                    new NavigationParameters
                    {
                        { Parameter.IsAssignUserToAccountRelatedDependencies, true },
                        { Parameter.AdditionalMessage, additionalMessageText }
                    });
            }
            else
            {
                await NavigationService.NavigateBackAsync();
            }
        }
        #endregion
    }
}
