/*
 * Drives a page where the user picks a virtual office membership plan, one price (a usage-day
 * count) within it, an agreement length and a start date, then continues to a purchase review.
 * Arrival by navigation reads the centre, country, preselected plan and purchase type, then
 * RefreshPlans fetches plans, formats their prices and fills Items: available plans for a new
 * membership, upgrade plans for a reinstatement. Selecting a price clears every other price in
 * every plan, records the owning plan in _discountedProductPlan and loads that price's agreements
 * into _planAgreements. Changing the agreement length or the start date refetches plans. Continue
 * asks for final pricing built from _planAgreements and the current choices before navigating.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using GalroNex.Pantheon.Core.Abstractions.Contracts.Managers;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Extensions;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Common.ViewModels;
using GalroNex.Pantheon.Core.Common.ViewModels.Picker;
using GalroNex.Pantheon.Core.Extensions.Extensions;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.ViewModels.Search.VirtualOffice;
using GalroNex.Pantheon.Diagnostics.Extensions;
using GalroNex.Pantheon.Diagnostics.Monitoring.Models;
using GalroNex.Pantheon.Models.Models.Common;
using GalroNex.Pantheon.Models.Models.Enums;
using GalroNex.Pantheon.Models.Models.Products;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Core.ViewModels.Search.Membership
{
    public sealed partial class SelectMembershipPlanPageViewModel : BaseListViewModel<ProductPlan>
    {
        private readonly IProductsRemoteService _productsRemoteService;
        private readonly IDateTimePickerDialog _dateTimePickerDialog;
        private readonly ICountryManager _countryManager;

        /// <summary>
        /// The later of the local and UTC calendar dates. At 23:00 on the 4th in a zone at UTC-5 it
        /// is already 04:00 on the 5th in UTC, so Now &lt; UtcNow and the 5th is used; in zones
        /// ahead of UTC, Today is the later date. It is the initial start date and the picker's
        /// minimum while no agreements are loaded.
        /// </summary>
        private readonly DateTime _availableStartDate = DateTime.Now < DateTime.UtcNow ? DateTime.UtcNow.Date : DateTime.Today;

        /// <summary>
        /// Plan passed in by navigation; FindMatchingPlan prefers it while the fresh list still
        /// offers it with an enabled price.
        /// </summary>
        private ProductPlan _selectedProductPlan;
        /// <summary>
        /// Plan owning the selected price; it supplies the variant for the agreements request and
        /// is what Continue hands on. Null tells RefreshPlans to pick a plan itself.
        /// </summary>
        private ProductPlan _discountedProductPlan;
        private int _centreNumber;
        private Country _countryFrom;
        /// <summary>
        /// Agreements of the selected price, null until the first successful load. Until then the
        /// agreement picker is disabled, and so is the date picker for new memberships.
        /// BuildRequest and the Continue parameters read its usage days.
        /// </summary>
        private PlanAgreements _planAgreements;
        private DateTime _startDate;
        /// <summary>
        /// May be replaced on a first load by the first enabled or available length.
        /// </summary>
        private AgreementTypeRange _agreementType = AgreementTypeRange.TwelveMonths;
        private MembershipPurchaseType _membershipPurchaseType;
        /// <summary>
        /// Cached reinstatement response, reused while its DefaultStartDate equals _startDate and
        /// read by Continue for the amend id; new memberships never set it.
        /// </summary>
        private ResponseData<ProductPlanResponse> _productPlanResponse;

        public SelectMembershipPlanPageViewModel(
            IBaseService baseService,
            IProductsRemoteService productsRemoteService,
            IDateTimePickerDialog dateTimePickerDialog,
            ICountryManager countryManager,
            IKeyboardService keyboardService = null)
            : base(baseService, keyboardService)
        {
            _productsRemoteService = productsRemoteService;
            _dateTimePickerDialog = dateTimePickerDialog;
            _countryManager = countryManager;
            // Hands this view model to the country manager, whose Countries list is loaded on
            // arrival when no country was passed and is later searched by ISO code for
            // reinstatements.
            _countryManager.Init(this);

            // Continue is enabled only while the current plan has a selected price; each place
            // that changes _discountedProductPlan raises its CanExecuteChanged.
            ContinueCommand = new CustomAsyncCommand(ExecuteContinueCommand, CanExecuteContinue);
            ComparePlansCommand = new CustomAsyncCommand(OpenComparePlansPopup);
            PriceSelectedCommand = new Command<ProductPlanPricing>(OnPriceSelected,
                CanExecutePriceSelectedCommand);
            PriceRadioButtonStateChangedCommand = new CustomAsyncCommand<ProductPlanPricing>(OnPriceRadioButtonStateChanged);
            OnItemPlanTappedCommand = new CustomAsyncCommand<ProductPlan>(OnItemPlanTapped);

            SelectAgreementLengthCommand = new CustomAsyncCommand(HandleAgreementLengthPickerCommand, CanExecuteAgreementLengthPicker);
            SelectStartDateCommand = new CustomAsyncCommand(HandleStartDatePickerCommand, CanExecuteStartDatePicker);
            
            OpenFAQCommand = new CustomAsyncCommand(OpenFAQPage);
            
            // The start date begins at the earliest available day and afterwards moves only
            // through the date picker.
            _startDate = _availableStartDate;
        }

        public IAsyncCommand ContinueCommand { get; }

        public IAsyncCommand ComparePlansCommand { get; }

        public ICommand PriceSelectedCommand { get; }

        public IAsyncCommand<ProductPlanPricing> PriceRadioButtonStateChangedCommand { get; }

        public IAsyncCommand<ProductPlan> OnItemPlanTappedCommand { get; }

        public IAsyncCommand SelectAgreementLengthCommand { get; }

        public IAsyncCommand SelectStartDateCommand { get; }

        public IAsyncCommand OpenFAQCommand { get; }

        public bool CanExecuteContinueCommand => _discountedProductPlan?.Pricing != null && _discountedProductPlan.Pricing.Any(p =>  p.IsSelected);
        
        public bool CanExecuteAgreementLengthPickerCommand => _planAgreements != null;

        /// <summary>
        /// Reinstatements may pick a date before any agreements exist, because the upgrade-plan
        /// request and its cache depend on that date.
        /// </summary>
        public bool CanExecuteStartDatePickerCommand => _planAgreements != null || _membershipPurchaseType == MembershipPurchaseType.Reinstatement;

        /// <summary>
        /// Disabled prices cannot be chosen through this command.
        /// </summary>
        public bool CanExecutePriceSelectedCommand(ProductPlanPricing planPricing)
        {
            return !planPricing.IsDisabled;
        }

        public DateTime StartDate
        {
            get => _startDate;
            set => SetProperty(ref _startDate, value);
        }

        public string AgreementTypeString => GetAgreementTypeString(_agreementType);

        public override async Task OnNavigatedToAsync(INavigationParameters navigationParameters, CancellationToken cancellationToken)
        {
            await base.OnNavigatedToAsync(navigationParameters, cancellationToken);

            // Coming back from a later page keeps the current plans and selection instead of
            // re-reading parameters and refetching.
            if (navigationParameters.NavigationMode == NavigationMode.Back)
            {
                return;
            }

            // For reinstatements the centre number is later replaced by the one in the response.
            navigationParameters.TryGetValue<int>(NavParameters.CentreNumber, out _centreNumber);
            navigationParameters.TryGetValue<Country>(NavParameters.CountryFrom, out _countryFrom);
            navigationParameters.TryGetValue<ProductPlan>(NavParameters.ProductPlan, out _selectedProductPlan);
            navigationParameters.TryGetValue<MembershipPurchaseType>(NavParameters.MembershipPurchaseType, out _membershipPurchaseType);
            
            ShowLoader(false);

            // Countries are loaded only when none was passed; HandleReinstatementAsync resolves
            // the response's country code against that list.
            if (_countryFrom == null) 
            {
                await _countryManager.LoadCountries(cancellationToken);
            }

            await RefreshPlans(cancellationToken);

            HideLoader();
        }

        private async Task OpenComparePlansPopup()
        {
            // The compare popup gets the variant id of every listed plan; the country code is null
            // when no country is known.
            var popupParameters = new NavigationParameters
            {
                { NavParameters.ProductVariantIds, Items.Select(m => m.ProductVariantId).ToList() },
                { NavParameters.ProductType, ProductType.VirtualOffice },
                { NavParameters.CountryIsoCode, _countryFrom?.IsoCodeThreeLetter }
            };

            await PopupService.ShowPopup<CompareProductsPopupViewModel>(popupParameters);
        }

        private async Task OnPriceRadioButtonStateChanged(ProductPlanPricing planPricing)
        {
            // Deselection events are ignored, so only the price being turned on drives the update.
            if (planPricing?.IsSelected != true)
            {
                return;
            }

            // Clears every other price in every plan, so a single price stays selected across the
            // whole list.
            Items.SelectMany(p => p.Pricing).ToList().ForEach(p =>
            {
                if (p != planPricing)
                {
                    p.IsSelected = false;
                }
            });

            // The owning plan is the one whose Pricing contains this exact price instance.
            var plan = Items.FirstOrDefault(p => p.Pricing.Contains(planPricing));

            // Choosing the same plan with the usage days already loaded skips the request; another
            // plan, or another day count on the same plan, reloads the agreements.
            if (plan == _discountedProductPlan && planPricing.ProductUsageDays == _planAgreements?.ProductUsageDays)
            {
                return;
            }

            _discountedProductPlan = plan;
            ContinueCommand.RaiseCanExecuteChanged();

            ShowLoader(true);

            // Not a first load, so the current agreement length is kept even if the new price's
            // agreements do not enable it.
            await LoadPlanAgreements(planPricing, false, CancellationToken.None);

            OnPropertyChanged(nameof(CanExecuteAgreementLengthPickerCommand));

            HideLoader();
        }

        /// <summary>
        /// A tapped plan is chosen with its last enabled price, as the plan picked first is.
        /// </summary>
        private Task OnItemPlanTapped(ProductPlan plan)
        {
            var planPricing = plan?.Pricing?.LastOrDefault(p => !p.IsDisabled);
            if (planPricing == null)
            {
                return Task.CompletedTask;
            }

            // Marks the price first, because the shared handler ignores prices that are not
            // selected.
            planPricing.IsSelected = true;
            return OnPriceRadioButtonStateChanged(planPricing);
        }

        private void OnPriceSelected(ProductPlanPricing planPricing)
        {
            // Only sets the flag; CanExecutePriceSelectedCommand has already kept disabled prices
            // out.
            planPricing.IsSelected = true;
        }

        private async Task HandleAgreementLengthPickerCommand()
        {
            // The picker lists the loaded agreements that have a type, greys out disabled ones,
            // marks the one equal to _agreementType and calls OnAgreementSelected when the user
            // confirms.
            var pickerParameters = new PickerParameters
            {
                ItemsSourceFactory = GetAgreementPickerData,
                TitleSelector = AgreementTypePickerTitle,
                IsDisabledSelector = i => !((PlanAgreement) i).IsEnabled,
                CheckIsSelectedFunc = CheckIsSelectedAgreement,
                DataSelectionConfirmed = new CustomAsyncCommand<PlanAgreement>(OnAgreementSelected)
            };

            var navigationParameters = new NavigationParameters
            {
                { NavParameters.Title, Translator[StringResources.AgreementLength] },
                { NavParameters.PickerParameters, pickerParameters },
                { NavParameters.ShowSearch, false }
            };

            await NavigationService.NavigateAsync<SingleSelectionPickerViewModel>(navigationParameters);
        }

        private async Task RefreshPlans(CancellationToken cancellationToken)
        {
            var response = await GetData(cancellationToken);
            var plans = response.Data?.Plans;

            // A failed response or an empty plan list leaves the previous Items and selection
            // untouched.
            if (!response.IsSuccessful || plans.IsNullOrEmpty())
            {
                return;
            }

            // Plans without prices are dropped; for reinstatements this includes plans with no
            // option for the current agreement length.
            var availablePlans = plans.Where(p => !p.Pricing.IsNullOrEmpty()).ToList();

            if (availablePlans.IsNullOrEmpty())
            {
                return;
            }

            // No current plan means a first load, or a reinstatement refresh, which always clears
            // the plan, so a plan and its default price are chosen afresh.
            if (_discountedProductPlan == null)
            {
                var matchingPlan = FindMatchingPlan(availablePlans);

                if (matchingPlan != null)
                {
                    // FindMatchingPlan returns only plans with an enabled price, so Last finds
                    // one; the last enabled price becomes the default.
                    var planPricing = matchingPlan.Pricing.Last(p => !p.IsDisabled);

                    availablePlans.SelectMany(p => p.Pricing).ToList().ForEach(p => p.IsSelected = false);

                    planPricing.IsSelected = true;
                    _discountedProductPlan = matchingPlan;

                    // First load, so the agreement length may move to the first enabled one.
                    await LoadPlanAgreements(planPricing, true, cancellationToken);
                }
            }
            else
            {
                // A plan is already chosen, so the same variant and its price with the loaded
                // usage days are reselected in the fresh list, without reloading agreements.
                var plan = availablePlans.First(p => p.ProductVariantId == _discountedProductPlan.ProductVariantId);
                plan.Pricing.First(p => p.ProductUsageDays == _planAgreements.ProductUsageDays).IsSelected = true;
                _discountedProductPlan = plan;
            }

            OnPropertyChanged(nameof(CanExecuteAgreementLengthPickerCommand));
            ContinueCommand.RaiseCanExecuteChanged();

            // Formats prices and labels on every price before the list is shown.
            StoreEnabledAgreementLengths(ref availablePlans);

            Items.ReplaceRange(availablePlans);
        }

        private void StoreEnabledAgreementLengths(ref List<ProductPlan> plans)
        {
            // Pairs each price with its plan's variant id so the automation id can carry both.
            foreach (var (productVariantId, productPlanPricing) in
                plans.SelectMany(p => p.Pricing, (option, pricing) => (option.ProductVariantId, pricing)))
            {
                // The amount excluding tax is formatted in the price's own currency and reused as
                // the displayed price text.
                productPlanPricing.Price.AmountExTaxFormatted = productPlanPricing
                    .Price.AmountExTax
                    .ToPriceFormat(productPlanPricing.Price.Currency);

                productPlanPricing.PriceText = productPlanPricing.Price.AmountExTaxFormatted;
                productPlanPricing.ProductUsageDaysText = GetProductUsageDaysText(productPlanPricing.ProductUsageDays);

                productPlanPricing.AutomationId = string.Format(
                    Resources.Strings.AutomationIdLoadPriceButton,
                    productVariantId,
                    productPlanPricing.ProductUsageDays);

            }
        }

        /// <summary>
        /// Anytime shows the terms label; every other length fills TotalMonths with the enum's
        /// numeric value written in the "D" format.
        /// </summary>
        private string GetAgreementTypeString(AgreementTypeRange agreementType) =>
            agreementType == AgreementTypeRange.Anytime
                ? Translator[StringResources.Terms] 
                : Translator[StringResources.AgreementLengthNumberWithMonths].Interpolate(new Dictionary<string, string>
                {
                    {"TotalMonths", ((int) agreementType).ToString("D")}
                });

        /// <summary>
        /// Thirty days fills the placeholder with an empty string so no number shows; any other
        /// count, such as 10, is written as "10".
        /// </summary>
        private string GetProductUsageDaysText(int days)
        {
            return days == 30
                ? Translator[StringResources.ProductUsageLabelDaysDynamic].Interpolate(new Dictionary<string, string>
                {
                    { "ProductUsageDays", string.Empty }
                })
                : Translator[StringResources.ProductUsageLabelDaysDynamic].Interpolate(new Dictionary<string, string>
                {
                    { "ProductUsageDays", days.ToString() }
                });
        }

        /// <summary>
        /// Takes its usage days from the loaded _planAgreements, so it needs agreements to have
        /// loaded; business continuity is always false here.
        /// </summary>
        private ProductPlanPricingRequest BuildRequest()
        {
            var request = new ProductPlanPricingRequest
            {
                StartDate = _startDate,
                IsBusinessContinuity = false,
                AgreementType = _agreementType,
                CentreNumber = _centreNumber,
                ProductUsageDays = _planAgreements.ProductUsageDays,
            };

            return request;
        }

        /// <summary>
        /// Prefers the navigated plan while the fresh list has it with an enabled price. Otherwise
        /// it takes the first plan with any enabled price, or null when no plan has one.
        /// </summary>
        private ProductPlan FindMatchingPlan(List<ProductPlan> plans)
        {
            ProductPlan matchPlan = null;

            if (_selectedProductPlan != null)
            {
                var available = plans.Find(plan => plan.ProductVariantId == _selectedProductPlan.ProductVariantId);

                if (available?.Pricing?.Any(p => !p.IsDisabled) == true)
                {
                    matchPlan = available;
                }
            }

            matchPlan ??= plans.Find(p => p.Pricing.Any(pp => !pp.IsDisabled));

            return matchPlan;
        }

        /// <summary>
        /// Loads the agreement lengths of the chosen price. On the first load a current length
        /// that the plan does not offer is replaced by the first one it does.
        /// </summary>
        private async Task LoadPlanAgreements(ProductPlanPricing planPricing, bool isFirstLoad, CancellationToken cancellationToken)
        {
            // The request uses _discountedProductPlan's variant, so both callers set that plan
            // before calling.
            var response = await ProcessRequest(() => _productsRemoteService.GetProductPlanAgreements(
                _centreNumber,
                planPricing.ProductUsageDays,
                _discountedProductPlan.ProductVariantId,
                ProductType.VirtualOffice,
                _startDate,
                cancellationToken));

            // On failure the previous agreements stay, so _planAgreements can still belong to an
            // earlier price.
            if (!response.IsSuccessful || response.Data == null)
            {
                return;
            }

            _planAgreements = response.Data;

            // Only enabled agreements with a type count; a null Agreements list skips the length
            // adjustment, and later loads never change the length.
            var enabled = _planAgreements.Agreements?.Where(a => a.IsEnabled && a.AgreementType.HasValue).ToList();
            if (isFirstLoad && enabled?.Count > 0 && !enabled.Any(a => a.AgreementType == _agreementType))
            {
                _agreementType = enabled[0].AgreementType.Value;
                OnPropertyChanged(nameof(AgreementTypeString));
            }
        }

        /// <summary>
        /// A new start date reloads the plans, since upgrade plans and agreements depend on it.
        /// </summary>
        private async Task HandleStartDatePickerCommand()
        {
            // The picker is bounded by the loaded agreements' start range; with no agreements the
            // minimum is _availableStartDate and maxDate is null.
            var pickedDate = await _dateTimePickerDialog.PickDate(
                Translator[StringResources.Select],
                Translator[StringResources.Cancel],
                currentDate: _startDate,
                minDate: _planAgreements?.MinimumStartDate ?? _availableStartDate,
                maxDate: _planAgreements?.MaximumStartDate);

            // Cancelling, or picking the same calendar day, does nothing; the time part is dropped
            // before comparing and storing.
            if (!pickedDate.HasValue || pickedDate.Value.Date == _startDate.Date)
            {
                return;
            }

            // Set through the property so listeners are notified of the new date.
            StartDate = pickedDate.Value.Date;

            ShowLoader(true);
            // For reinstatements, a date that differs from the cached response's DefaultStartDate
            // triggers a new upgrade-plan request.
            await RefreshPlans(CancellationToken.None);
            HideLoader();
        }

        private bool CanExecuteContinue() => CanExecuteContinueCommand;

        private bool CanExecuteAgreementLengthPicker() => CanExecuteAgreementLengthPickerCommand;

        private bool CanExecuteStartDatePicker() => CanExecuteStartDatePickerCommand;

        /// <summary>
        /// Wraps the typed agreements in a 200 response synchronously to fit the picker's data
        /// delegate; the picker only opens once _planAgreements is loaded.
        /// </summary>
        private Task<ResponseData<IEnumerable>> GetAgreementPickerData() =>
            Task.FromResult(new ResponseData<IEnumerable>(_planAgreements.Agreements.Where(a => a.AgreementType.HasValue), 200));

        /// <summary>
        /// Agreements without a type are titled as twelve months, matching the fallback in
        /// OnAgreementSelected.
        /// </summary>
        private string AgreementTypePickerTitle(object agreement) =>
            GetAgreementTypeString(((PlanAgreement) agreement).AgreementType ?? AgreementTypeRange.TwelveMonths);

        private bool CheckIsSelectedAgreement(object arg) => arg is PlanAgreement agreementType && agreementType.AgreementType == _agreementType;

        private async Task OnAgreementSelected(PlanAgreement agreementSelected)
        {
            // A missing type falls back to twelve months.
            var agreementType = agreementSelected.AgreementType ?? AgreementTypeRange.TwelveMonths;

            // Choosing the current length again does nothing; a new length refetches plans, and
            // for new memberships those plans are requested for that length.
            if (agreementType != _agreementType)
            {
                _agreementType = agreementType;

                OnPropertyChanged(nameof(AgreementTypeString));

                ShowLoader(true);

                await RefreshPlans(CancellationToken.None);

                HideLoader();
            }
        }

        private async Task ExecuteContinueCommand()
        {
            ShowLoader(false);

            // AmendId comes from the cached reinstatement response and is null for new
            // memberships; ProductUsageDays is passed as display text, not as a number.
            var navigationParameters = new NavigationParameters
            {
                { NavParameters.CentreNumber, _centreNumber },
                { NavParameters.ProductPlan, _discountedProductPlan },
                { NavParameters.PlanAgreements, _planAgreements },
                { NavParameters.AgreementType, _agreementType },
                { NavParameters.AgreementTypeString, AgreementTypeString },
                { NavParameters.StartDate, _startDate },
                { NavParameters.CountryFrom, _countryFrom },
                { NavParameters.ProductUsageDays, GetProductUsageDaysText(_planAgreements.ProductUsageDays) },
                { NavParameters.AmendId, _productPlanResponse?.Data?.AmendId },
                { NavParameters.MembershipPurchaseType, _membershipPurchaseType }
            };
            
            // The pricing result is added to the prepared parameters only when the request
            // succeeds with data; otherwise the page stays and the loader is hidden.
            var productPlanPricingResponse = await ProcessRequest(GetProductPlanPricing);

            // Analytics is recorded only for a successful pricing, just before navigating to the
            // review page.
            if (productPlanPricingResponse?.IsSuccessful == true && productPlanPricingResponse.Data != null)
            {
                AnalyticsService.NewMembershipStep2PlanSelected(NewMembershipTelemetryModel.Build(
                    _discountedProductPlan,
                    _membershipPurchaseType,
                    _centreNumber,
                    _countryFrom?.IsoCodeThreeLetter,
                    _startDate
                ));
                
                navigationParameters.Add(NavParameters.ProductPlanPricing, productPlanPricingResponse.Data);
                
                await NavigationService.NavigateAsync<ReviewMembershipPurchasePageViewModel>(navigationParameters);
            }

            HideLoader();
        }

        private async Task OpenFAQPage()
        {
            var navigationParameters = new NavigationParameters
            {
                { NavParameters.ProductType, ProductType.VirtualOffice },
                { NavParameters.CentreNumber, _centreNumber }
            };

            await NavigationService.NavigateAsync<FrequentlyAskedQuestionsPageViewModel>(navigationParameters);
        }

        /// <summary>
        /// Prices the loaded agreements with the request from BuildRequest; the call runs without
        /// cancellation.
        /// </summary>
        private Task<ResponseData<PlanPrice>> GetProductPlanPricing() =>
            _productsRemoteService.GetProductPlanPricing(
                _planAgreements,
                ProductType.VirtualOffice,
                BuildRequest(),
                CancellationToken.None);

        private async Task<ResponseData<ProductPlanResponse>> GetData(CancellationToken cancellationToken)
        {
            ResponseData<ProductPlanResponse> responseData = null;
            
            // New memberships ask for the centre's available plans for the current length.
            // Reinstatements go through the cached upgrade-plan path, and any other purchase type
            // returns null.
            if (_membershipPurchaseType == MembershipPurchaseType.New)
            {
                responseData = await ProcessRequest(() => _productsRemoteService.GetAvailablePlans(
                    _centreNumber,
                    ProductType.VirtualOffice,
                    (int)_agreementType,
                    cancellationToken));

                // Each plan is tagged with the length it was fetched for.
                responseData.Data?.Plans?.ForEach(p => p.AgreementType = _agreementType);
            }
            else if (_membershipPurchaseType == MembershipPurchaseType.Reinstatement)
            {
                responseData = await HandleReinstatementAsync(responseData, cancellationToken);
            }

            return responseData;
        }

        private async Task<ResponseData<ProductPlanResponse>> HandleReinstatementAsync(ResponseData<ProductPlanResponse> response, CancellationToken cancellationToken)
        {
            // Starts from the cached response.
            response = _productPlanResponse;

            // With no cache, null is compared with the date and counts as changed, so the first
            // call always fetches; later calls refetch only when _startDate no longer equals the
            // cached DefaultStartDate.
            var shouldUpdate = response?.Data?.DefaultStartDate != _startDate;

            if (shouldUpdate)
            {
                response = await ProcessRequest(() => _productsRemoteService.GetAvailableUpgradePlans(
                    ProductType.VirtualOffice,
                    _startDate,
                    cancellationToken));

                // The new response replaces the cache before its success is checked.
                _productPlanResponse = response;

                if (response.IsSuccessful && response.Data != null)
                {
                    // The centre comes from the response, 0 when it has none, replacing any
                    // navigated centre.
                    _centreNumber = response.Data.CentreNumber.GetValueOrDefault();

                    // A navigated country is kept; otherwise the response's ISO code is looked up
                    // in the loaded countries, leaving null when none matches.
                    if (_countryFrom == null && response.Data.CountryIsoCode != null)
                    {
                        _countryFrom = _countryManager.Countries.FirstOrDefault(c =>
                            c.IsoCodeThreeLetter == response.Data.CountryIsoCode);
                    }
                }
            }

            if (response?.Data?.Plans != null)
            {
                var agreementLengthsAvailability = response.Data.AgreementLengthsAvailability;

                // Only before any agreements are loaded, a current length that the response marks
                // unavailable is swapped for the first available one, provided any length is
                // available.
                if (_planAgreements == null
                    && !agreementLengthsAvailability[_agreementType]
                    && agreementLengthsAvailability.Any(a => a.Value))
                {
                    _agreementType = agreementLengthsAvailability.First(a => a.Value).Key;
                    OnPropertyChanged(nameof(AgreementTypeString));
                }

                // Each plan's prices come from its option for the current length, so a new length
                // re-slices cached plans without a request; a plan with no such option gets null
                // pricing.
                foreach (var plan in response.Data.Plans)
                {
                    plan.AgreementType = _agreementType;
                    plan.Pricing = plan.Options.FirstOrDefault(o => o.AgreementType == _agreementType)?.Prices;
                }

                // Clearing the plan makes RefreshPlans choose a plan and reload agreements each
                // time reinstatement plans arrive.
                _discountedProductPlan = null;
            }

            return response;
        }
    }
}
