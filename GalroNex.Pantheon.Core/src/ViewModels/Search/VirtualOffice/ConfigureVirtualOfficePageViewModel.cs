/*
 * Lets the user configure a virtual office plan before checkout. On forward navigation it reads
 * the centre, product plan, flag and requested start date, fetches the plan's agreements, picks a
 * default agreement type, then fetches pricing and builds the price line items. After that the
 * agreement length picker and the start date dialog each change shared state
 * (`_selectedAgreementType` or `_startDate`) and fetch the pricing again. Pricing depends on
 * `_planAgreements`, so both commands do nothing until the agreements have loaded. Continue passes
 * the resulting configuration on to company account setup.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Abstractions;
using GalroNex.Pantheon.Core.Abstractions.Application;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Constants;
using GalroNex.Pantheon.Core.Common.Extensions;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Common.ViewModels;
using GalroNex.Pantheon.Core.Common.ViewModels.Picker;
using GalroNex.Pantheon.Core.Constants;
using GalroNex.Pantheon.Core.Extensions.Extensions;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.ViewModels.OnBoarding;
using GalroNex.Pantheon.Models.Models.Centres;
using GalroNex.Pantheon.Models.Models.Common;
using GalroNex.Pantheon.Models.Models.Products;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Forms;
using GalroNex.Pantheon.Core.Abstractions.Base;

namespace GalroNex.Pantheon.Core.ViewModels.Search.VirtualOffice
{
    public class ConfigureVirtualOfficePageViewModel : BaseViewModel
    {
        private readonly IProductsRemoteService _productsRemoteService;
        private readonly IDateTimePickerDialog _dateTimePickerDialog;
        private ProductPlan? _selectedProductPlan;
        private Models.Models.Centres.Centre? _centre;
        /// <summary>
        /// Stays null until the agreements request succeeds; both selection commands and the
        /// pricing request rely on it being set.
        /// </summary>
        private PlanAgreements _planAgreements;
        private DateTime _startDate;
        private PlanPrice? _planPrice;
        /// <summary>
        /// Starts as Undefined and is replaced once the agreements load, or when the user picks an
        /// agreement from the picker.
        /// </summary>
        private AgreementTypeRange _selectedAgreementType;
        private List<ProductPriceLineItem> _priceLineItems;
        /// <summary>
        /// Filled from the IsBusinessContinuity navigation parameter. When true, it forces the
        /// long-term agreement and changes how back navigation behaves.
        /// </summary>
        private bool _isOnlyAgreementLengthChange;

        public ConfigureVirtualOfficePageViewModel(
            IBaseService baseService,
            IProductsRemoteService productsRemoteService,
            IDateTimePickerDialog dateTimePickerDialog,
            IKeyboardService? keyboardService = null)
            : base(baseService, keyboardService)
        {
            _productsRemoteService = productsRemoteService;
            _dateTimePickerDialog = dateTimePickerDialog;
            _selectedAgreementType = AgreementTypeRange.Undefined;

            ContinueCommand = new CustomAsyncCommand(ExecuteContinueCommand);
            SelectAgreementLengthCommand = new CustomAsyncCommand(ExecuteSelectAgreementLengthCommand);
            SelectStartDateCommand = new CustomAsyncCommand(ExecuteSelectStartDateCommand);
        }
        
        public IAsyncCommand ContinueCommand { get; }
        public IAsyncCommand SelectAgreementLengthCommand { get; }
        public IAsyncCommand SelectStartDateCommand { get;}

        public DateTime StartDate
        {
            get => _startDate;
            set => SetProperty(ref _startDate, value);
        }
        
        public List<ProductPriceLineItem> PriceLineItems
        {
            get => _priceLineItems;
            set => SetProperty(ref _priceLineItems, value);
        }

        /// <summary>
        /// Computed from a field rather than backed by a setter, so every change to
        /// `_selectedAgreementType` must be followed by OnPropertyChanged for this name.
        /// </summary>
        public string AgreementTypeString => AgreementTypeToString(_selectedAgreementType);
        /// <summary>
        /// Before any pricing has arrived, `_planPrice` is null and this returns null despite the
        /// null-forgiving operator.
        /// </summary>
        public string FirstMonthTotalPriceFormatted => _planPrice?.InitialTotalPrice.TotalPrice.ToPriceFormat(_planPrice.InitialTotalPrice.Currency)!;
        public string PriceDisclaimerText
        {
            get
            {
                // Fills the subscription price token with the ex-tax amount of the plan price;
                // before pricing loads, that token value is null.
                string message = Translator[I18NProductPlan.ConfigureVirtualOfficeDisclaimerText];
                Dictionary<string, string> translations = new Dictionary<string, string>
                {
                    [I18NProductPlan.VirtualOfficeSubscriptionPriceToken] = _planPrice?.Price.AmountExTax.ToPriceFormat(_planPrice.Price.Currency)!
                };

                return message.Interpolate(translations);
            }
        }

        public override async Task OnNavigatedToAsync(INavigationParameters? navigationParameters, CancellationToken cancellationToken)
        {
            await base.OnNavigatedToAsync(navigationParameters, cancellationToken);

            // Skipped on back navigation, so returning from the agreement picker keeps the current
            // state; the picker's choice is applied through its confirmation callback instead.
            if (navigationParameters?.NavigationMode != NavigationMode.Back)
            {
                navigationParameters?.TryGetValue(I18NStrings.SelectedCentre, out _centre);
                navigationParameters?.TryGetValue(NavigationParameterKeys.SelectedProduct, out _selectedProductPlan);
                navigationParameters?.TryGetValue(I18NStrings.IsBusinessContinuity, out _isOnlyAgreementLengthChange);
                DateTime? requestedStartDate = null;
                // Stays null when the parameter is absent, and is passed to the service as is.
                navigationParameters?.TryGetValue(I18NStrings.RequestedStartDate, out requestedStartDate);
                
                if (_selectedProductPlan?.Pricing != null)
                {
                    // Only the first pricing entry marked IsSelected is used. If none is marked,
                    // nothing loads and the loader is never shown.
                    ProductPlanPricing? productPlanPricing = _selectedProductPlan.Pricing.FirstOrDefault(x => x.IsSelected);
                    if (productPlanPricing != null)
                    {
                        // Preset from the plan so the label shows something while loading; it is
                        // overwritten once the agreements arrive.
                        _selectedAgreementType = _selectedProductPlan.AgreementType;
                        OnPropertyChanged(nameof(AgreementTypeString));
                        ShowLoader();
                        ResponseData<PlanAgreements> planAgreementsResponseData = await ProcessRequest(
                            async () =>
                            {
                                // Assumes the centre parameter was supplied, because `_centre` is
                                // dereferenced without a check.
                                return await _productsRemoteService.GetProductPlanAgreements(_centre!.CentreNumber,
                                    productPlanPricing.ProductUsageDays, _selectedProductPlan.ProductVariantId,
                                    ProductType.VirtualOffice, requestedStartDate,
                                    cancellationToken);
                            });

                        // On failure the fields keep their previous values and only the loader is
                        // hidden below.
                        if (planAgreementsResponseData.IsSuccessful && planAgreementsResponseData.Data != null)
                        {
                            _planAgreements = planAgreementsResponseData.Data;
                            StartDate = _planAgreements.DefaultStartDate;
                            // As an example of the default in the else branch: if the agreement
                            // types below LongTermAgreement have integer values 3 and 12, the
                            // default becomes 12. If only the long-term agreement exists, the
                            // default is long-term.
                            if (_isOnlyAgreementLengthChange)
                            {
                                _selectedAgreementType = AgreementTypeRange.LongTermAgreement;
                            }
                            else
                            {
                                // When the flag is off, the default is the longest defined term
                                // below LongTermAgreement, found by comparing the enum's integer
                                // values. When the plan has no such term, the long-term
                                // agreement is the default.
                                _selectedAgreementType = (AgreementTypeRange)(_planAgreements
                                    .Agreements.Where(x => x.AgreementType.HasValue && x.AgreementType.Value < AgreementTypeRange.LongTermAgreement)
                                    .Max(x => (int?)x.AgreementType!.Value) ?? (int)AgreementTypeRange.LongTermAgreement);
                            }
                            OnPropertyChanged(nameof(AgreementTypeString));
                            // Must run after `_planAgreements` and `_selectedAgreementType` are
                            // set, since the pricing request is built from both.
                            await UpdateProductPricing(cancellationToken);
                        }
                        HideLoader();
                    }
                }
            }
        }

        /// <summary>
        /// When the flag is set and the user goes back, this adds the editing flag and the current
        /// start date to the incoming parameters. It then removes this page from the stack,
        /// navigates to the plan selection page with `_navigationParameters`, and returns false to
        /// cancel the original back navigation.
        /// </summary>
        public override async Task<bool> CanNavigateFromAsync(INavigationParameters? navigationParameters)
        {
            if (_isOnlyAgreementLengthChange && navigationParameters?.NavigationMode == NavigationMode.Back)
            {
                navigationParameters.Add(I18NStrings.IsEditing, true);
                navigationParameters.Add(I18NStrings.RequestedStartDate, _startDate);
                NavigationService.RemoveCurrentFromStack();
                await NavigationService.NavigateAsync<SelectVirtualOfficePlanPageViewModel>(_navigationParameters);
                return false;
            }
            return await base.CanNavigateFromAsync(navigationParameters);
        }

        /// <summary>
        /// Opens the single selection picker over the loaded agreements. Titles come from the
        /// object overload of AgreementTypeToString, the row matching the current type shows as
        /// selected, and confirming a row calls SelectedPickerAgreementTypeRange.
        /// </summary>
        private async Task ExecuteSelectAgreementLengthCommand()
        {
            if (_planAgreements != null)
            {
                PickerParameters pickerParameters = new PickerParameters
                {
                    ItemsSourceFactory = () =>
                    {
                        // Agreements without a type are left out. The list is wrapped in a
                        // response with status 200 because the picker's factory is shaped like a
                        // remote call.
                        return Task.FromResult(new ResponseData<IEnumerable>(
                            _planAgreements.Agreements.Where(x => x.AgreementType != null),
                            (int)HttpStatusCode.OK));
                    },
                    TitleSelector = AgreementTypeToString,
                    CheckIsSelectedFunc = CheckIsSelected,
                    DataSelectionConfirmed = new Command<PlanAgreement>(SelectedPickerAgreementTypeRange)
                };

                NavigationParameters navigationParameters = new NavigationParameters
                {
                    { I18NStrings.SelectionPickerTitle, Translator[I18NStrings.AvailableAgreements] },
                    { GalroNex.Pantheon.Core.Consts.NavigationKeys.PickerParameters, pickerParameters }
                };

                await NavigationService.NavigateAsync<SingleSelectionPickerViewModel>(navigationParameters);
            }
        }
        
        /// <summary>
        /// The dialog opens on the current start date and is limited to the agreements' minimum and
        /// maximum start dates, all reduced to their date parts.
        /// </summary>
        private async Task ExecuteSelectStartDateCommand()
        {
            if (_planAgreements != null)
            {
                DateTime? selectedDate = await _dateTimePickerDialog.PickDateWithDayName(
                    Translator[I18NStrings.AvailableStartDates],
                    Translator[I18NStrings.SelectStartDate],
                    null,
                    StartDate.Date,
                    _planAgreements.MinimumStartDate.Date,
                    _planAgreements.MaximumStartDate.Date);

                // No close/no selection
                if (selectedDate != null && selectedDate != StartDate)
                {
                    // Pricing is fetched again only when a different date was chosen; cancelling
                    // or choosing the same date leaves everything as it is.
                    StartDate = selectedDate.Value;
                    await UpdateProductPricingWithLoader();
                }
            }
        }
        
        /// <summary>
        /// Passes the pricing, line items, plan, centre, start date and agreement type on to
        /// company account setup. The SelectedCentreNumber key carries the centre address's country
        /// ISO code.
        /// </summary>
        private async Task ExecuteContinueCommand()
        {
            NavigationParameters navigationParameters = new NavigationParameters
            {
                { I18NProductPlan.Request_PriceLineItems, PriceLineItems },
                { I18NNavigation.ConfigureVirtualOfficePriceParameter, _planPrice },
                { I18NProductPlan.SelectedProductPlan, _selectedProductPlan },
                { Constants.I18NStrings.SelectedCentre, _centre },
                { I18NStrings.SelectedCentreNumber, _centre?.Address?.CountryIsoCode },
                {
                    I18NStrings.VirtualOfficeExistingSubscriptionDuration,
                    AgreementTypeString
                },
                { I18NStrings.RequestedStartDate, StartDate },
                { I18NStrings.AgreementType, _selectedAgreementType },
                { I18NStrings.IsVirtualOffice, true },
                { I18NStrings.NextButtonTitle, Translator.Translate(I18NStrings.ContinueToCheckout, null, LetterCase.Sentence) }
            };
            
            // The loading scope stays open for the whole navigation call.
            using (this.Loading(false))
            {
                await NavigationService.NavigateAsync<SetupCompanyAccountPageViewModel>(navigationParameters);
            }
        }
        
        /// <summary>
        /// Builds the request from the current start date, agreement type, centre and agreements.
        /// On failure the previous `_planPrice` and line items stay unchanged.
        /// </summary>
        private async Task UpdateProductPricing(CancellationToken cancellationToken = default)
        {
            ResponseData<PlanPrice> planPriceResponseData = await ProcessRequest(
                () => _productsRemoteService.GetProductPlanPricing(_planAgreements, ProductType.VirtualOffice,
                    CreateProductPlanPricingRequest(), cancellationToken));

            if (planPriceResponseData.IsSuccessful && planPriceResponseData.Data != null)
            {
                _planPrice = planPriceResponseData.Data;
                FormatPriceLineItems();
                OnPropertyChanged(nameof(FirstMonthTotalPriceFormatted));
                OnPropertyChanged(nameof(PriceDisclaimerText));
            }
        }

        /// <summary>
        /// Each translation key is built as VirtualOffice + the line type in upper case + a title
        /// or description token. The ProRateFee title is used as is; other titles get the product
        /// name inserted. Only ProRateFee rows get a tooltip; the tooltip of every other row is set
        /// to null.
        /// </summary>
        private void FormatPriceLineItems()
        {
            List<ProductPriceLineItem> newLineItems = new List<ProductPriceLineItem>();

            // The service's line items are updated in place and reused, not copied.
            foreach (ProductPriceLineItem lineItem in _planPrice!.LineItems)
            {
                lineItem.Title = lineItem.Type == LineItemPriceType.ProRateFee ? 
                    Translator[I18NProductPlan.VirtualOffice + lineItem.Type.ToString().ToUpperInvariant() + I18NCommon.TitleToken] :
                    Translator[I18NProductPlan.VirtualOffice + lineItem.Type.ToString().ToUpperInvariant() + I18NCommon.TitleToken]
                        .Interpolate(new Dictionary<string, string>
                        {
                            [I18NProductPlan.VirtualOfficeProductNameToken] = _selectedProductPlan!.Content.Name,
                        });

                lineItem.Description = Translator[I18NProductPlan.VirtualOffice + lineItem.Type.ToString().ToUpperInvariant() +
                                                  I18NCommon.DescriptionToken];
                lineItem.Tooltip = lineItem.Type == LineItemPriceType.ProRateFee ? Translator[I18NProductPlan.VirtualOfficeProductTooltip] + Environment.NewLine +
                    Translator[I18NProductPlan.VirtualOfficeProductTaxTooltip].Interpolate(
                        new Dictionary<string, string> {{ I18NProductPlan.TaxTypeToken, lineItem.Price.Currency.Id }}) : null;
                lineItem.PriceFormatted = lineItem.Price.AmountExTax.ToPriceFormat(lineItem.Price.Currency);
                newLineItems.Add(lineItem);
            }
            
            // A first-month total row is always appended after the service's own items.
            newLineItems.Add(new ProductPriceLineItem
            {
                Title = Translator[I18NProductPlan.VirtualOfficeFirstMonthTotalPaymentText],
                Description = Translator[I18NProductPlan.VirtualOfficeFirstMonthTotalPaymentDescription],
                Price = _planPrice.InitialTotalPrice,
                PriceFormatted = _planPrice.InitialTotalPrice.Tax.ToPriceFormat(_planPrice.InitialTotalPrice.Currency)
            });
            // Assigning a new list gives SetProperty a different reference, so the change
            // notification is raised.
            PriceLineItems = newLineItems;
        }

        /// <summary>
        /// Used for changes the user makes; OnNavigatedToAsync shows and hides the loader itself
        /// around both of its requests.
        /// </summary>
        private async Task UpdateProductPricingWithLoader()
        {
            ShowLoader();
            await UpdateProductPricing(CancellationToken.None);
            HideLoader();
        }

        /// <summary>
        /// The long-term agreement gets its fixed text. Any other value, Undefined included, fills
        /// the defined-term template with its integer value, so a value of 12 inserts "12".
        /// </summary>
        private string AgreementTypeToString(AgreementTypeRange agreementTypeRange)
        {
            return agreementTypeRange == AgreementTypeRange.LongTermAgreement ? 
                Translator[I18NProductPlan.VirtualOfficeLongTermAgreement] :
                Translator[I18NProductPlan.VirtualOfficeDefinedTermAgreement].Interpolate(
                    new Dictionary<string, string>{{ I18NStrings.NumberToken, ((int)agreementTypeRange).ToString("D") }});

        }

        /// <summary>
        /// Requires the centre and the agreements to be present; `_centre` is dereferenced without
        /// a check.
        /// </summary>
        private ProductPlanPricingRequest CreateProductPlanPricingRequest()
        {
            ProductPlanPricingRequest request = new ProductPlanPricingRequest
            {
                StartDate = _startDate,
                IsBusinessContinuity = _isOnlyAgreementLengthChange,
                AgreementType = _selectedAgreementType,
                CentreNumber = _centre!.CentreNumber,
                ProductUsageDays = _planAgreements.ProductUsageDays
            };
            return request;
        }

        /// <summary>
        /// Title selector for the picker. It casts each item to PlanAgreement and maps a missing
        /// type to Undefined before formatting.
        /// </summary>
        private string AgreementTypeToString(object obj)
        {
            AgreementTypeRange agreementTypeRange = ((PlanAgreement)obj).AgreementType  ?? AgreementTypeRange.Undefined;
            return AgreementTypeToString(agreementTypeRange);
        }

        /// <summary>
        /// Marks the picker row whose type matches the current selection; any item that is not a
        /// PlanAgreement is never marked.
        /// </summary>
        private bool CheckIsSelected(object obj)
        {
            return obj is PlanAgreement agreement && agreement.AgreementType == _selectedAgreementType;
        }

        /// <summary>
        /// Confirmation callback from the picker. It updates the label at once and starts the
        /// pricing refresh without awaiting it, so the command returns straight away.
        /// </summary>
        private void SelectedPickerAgreementTypeRange(PlanAgreement agreement)
        {
            _selectedAgreementType = agreement.AgreementType ?? AgreementTypeRange.Undefined;
            OnPropertyChanged(nameof(AgreementTypeString));
            UpdateProductPricingWithLoader().FireAndForgetSafeAsync();
        }
    }
}
