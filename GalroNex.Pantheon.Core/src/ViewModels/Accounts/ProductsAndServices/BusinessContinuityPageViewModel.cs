/*
 * Drives the business continuity step of ending agreements, where the user picks a protection plan
 * or declines one. InitializeAwareAsync reads the agreements, centre, termination enquiry and
 * conversation id from navigation parameters into fields, then prepares the plan list and its
 * price texts. Picking a radio button stores the selected plan and enables Next. Next either goes
 * to a review page for the Platinum plan, or confirms the terminations, loads centre details and
 * moves to virtual office configuration. Opt out asks for confirmation before confirming the
 * terminations. Every action reads the fields set during initialisation, so it relies on that step
 * having run first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Extensions;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Common.ViewModels;
using GalroNex.Pantheon.Core.Common.ViewModels.Popups;
using GalroNex.Pantheon.Core.Extensions.Extensions;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.ViewModels.Search.VirtualOffice;
using GalroNex.Pantheon.Models.Models.Accounts.ProductsAndServices;
using GalroNex.Pantheon.Models.Models.Centres;
using GalroNex.Pantheon.Models.Models.Common;
using GalroNex.Pantheon.Models.Models.Enums;
using GalroNex.Pantheon.Models.Models.Products;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Core.ViewModels.Accounts.ProductsAndServices
{
    public sealed class BusinessContinuityPageViewModel : BaseListViewModel<ProductPlan>
    {
        #region Constants

        /// <summary>
        /// Display string, not a number: it is passed as the first format argument of the default
        /// section description.
        /// </summary>
        public const string NumberOfCentres = "4,000";

        #endregion

        #region Private fields

        private readonly IAgreementsRemoteService agreementsRemoteService;
        private readonly ICentreRemoteService centreRemoteService;

        /// <summary>
        /// The fields below are filled from navigation parameters in InitializeAwareAsync and are
        /// forwarded to later pages by GetNavigationParams.
        /// </summary>
        private IEnumerable<GalroNex.Pantheon.Models.Models.Accounts.ProductsAndServices.Product> agreements;
        private IEnumerable<GalroNex.Pantheon.Models.Models.Accounts.ProductsAndServices.Product> memberships;
        private TerminationEnquiryResponse terminationEnquiry;
        private ProductCentreInfo currentCentreInfo;
        private string conversationId;
        /// <summary>
        /// Set only by the radio button command; NextAsync and CanNext read it.
        /// </summary>
        private ProductPlan selectedProductPlan;
        private BusinessContinuityUiContent businessContinuityContent;

        #endregion

        #region Constructors

        public BusinessContinuityPageViewModel(
            IBaseService baseService,
            IAgreementsRemoteService agreementsRemoteService,
            ICentreRemoteService centreRemoteService)
            : base(baseService)
        {
            this.agreementsRemoteService = agreementsRemoteService;
            this.centreRemoteService = centreRemoteService;

            //Commands
            OptOutCommand = new CustomAsyncCommand(OptOutAsync);
            // Next stays disabled until CanNext sees a selected plan; PriceRadioButtonStateChanged
            // asks for re-evaluation after each selection.
            NextCommand = new CustomAsyncCommand(NextAsync, CanNext);
            PriceSelectedCommand = new Command<ProductPlanPricing>(PriceSelected);
            PriceRadioButtonStateChangedCommand = new Command<ProductPlan>(PriceRadioButtonStateChanged);
            ComparePlansCommand = new CustomAsyncCommand(ComparePlansAsync);
        }

        #endregion

        #region Commands

        public IAsyncCommand OptOutCommand { get; }

        public IAsyncCommand NextCommand { get; }

        public ICommand PriceSelectedCommand { get; }

        public ICommand PriceRadioButtonStateChangedCommand { get; }

        public IAsyncCommand ComparePlansCommand { get; }

        #endregion

        #region Public properties

        public BusinessContinuityUiContent BusinessContinuityContent
        {
            get => businessContinuityContent;
            set => SetProperty(ref businessContinuityContent, value);
        }

        #endregion

        #region Base overrides

        public override async Task InitializeAwareAsync(INavigationParameters navigationParameters)
        {
            // Each lookup is optional, so a missing key does not stop initialisation; any field
            // not found keeps whatever TryGetValue outputs.
            navigationParameters.TryGetValue(NavigationParameter.AgreementsAndMemberships, out agreements);
            navigationParameters.TryGetValue(NavigationParameter.Memberships, out memberships);
            navigationParameters.TryGetValue(NavigationParameter.CentreInfo, out currentCentreInfo);
            navigationParameters.TryGetValue(NavigationParameter.TerminationEnquiryResponse, out terminationEnquiry);
            navigationParameters.TryGetValue(NavigationParameter.ConversationId, out conversationId);

            // Server-supplied content wins; the localised defaults are built only when the enquiry
            // carries none.
            BusinessContinuityContent = terminationEnquiry?.BusinessContinuityUiContent;
            if (BusinessContinuityContent == null)
            {
                InitialiseDefaultUiContent();
            }

            // The null-conditional chain yields null when the enquiry, its plan or its plan list
            // is missing, and the check below then leaves Items as it was.
            var plans = terminationEnquiry?.ProductPlan?.Plans?.ToList();
            if (!plans.IsNullOrEmpty())
            {
                // Plans are adjusted in place before they are wrapped, so the page binds to
                // already-formatted text.
                TransformPlanPriceText(plans);
                Items = new ObservableRangeCollection<ProductPlan>(plans);
            }

            // The base initialisation runs after Items is set, so it sees the populated list.
            await base.InitializeAwareAsync(navigationParameters);
        }

        #endregion

        #region Private helpers

        /// <summary>
        /// Mutates the plan objects directly. It preselects the first Platinum pricing, sets Gold
        /// and Silver promo texts, and writes formatted prices and price texts for every pricing of
        /// every plan. Variant types with no matching plan are skipped.
        /// </summary>
        private void TransformPlanPriceText(IEnumerable<ProductPlan> plans)
        {
            var platinumplan = plans?.FirstOrDefault(plan => plan.ProductVariantType == ProductVariantType.Platinum);
            var platinumplanpricing = platinumplan?.Pricing?.FirstOrDefault();
            if (platinumplanpricing is not null)
            {
                platinumplanpricing.IsSelected = true;
            }

            var goldplan = plans?.FirstOrDefault(plan => plan.ProductVariantType == ProductVariantType.Gold);
            if (goldplan?.Content != null)
            {
                goldplan.Content.PromoText = Translator["BusinessContinuity_Gold_BookedForYou"];
            }

            var silverplan = plans?.FirstOrDefault(plan => plan.ProductVariantType == ProductVariantType.Silver);
            if (silverplan?.Content != null)
            {
                silverplan.Content.PromoText = Translator["BusinessContinuity_Silver_BookedForYou"];
            }

            // Platinum text is the free label plus the limited-time-offer string. Other tiers use
            // the regular template with its per-month placeholder replaced first. In both cases
            // the price placeholder is then filled with the formatted amount.
            foreach (var plan in plans)
            {
                foreach (var planPricing in plan.Pricing)
                {
                    // The formatted amount is stored back on the price so the placeholder
                    // substitution below and any other bindings use the same string.
                    planPricing.Price.AmountExTaxFormatted = planPricing.Price.AmountExTax.ToPriceFormat(planPricing.Price.Currency);

                    var priceTextString = plan.ProductVariantType == ProductVariantType.Platinum
                        ? PantheonConstants.FreeText + Translator["ProductsServices_BusinessContinuity_LimitedTimeOffer"]
                        : Translator["BusinessContinuity_PlanPriceText_Regular"].Replace(PantheonConstants.PerMonthPlaceholder, PantheonConstants.PerMonth);

                    planPricing.PriceText = priceTextString.Interpolate(new Dictionary<string, string>()
                    {
                        [PantheonConstants.PricePlaceholder] = planPricing.Price.AmountExTaxFormatted
                    });
                }
            }
        }

        /// <summary>
        /// Shared by NextAsync and OptOutAsync so both forward the same context. Only the mandatory
        /// flag differs between them.
        /// </summary>
        private NavigationParameters GetNavigationParams(bool isMandatory)
        {
            var navParameters = new NavigationParameters
            {
                { NavigationParameter.CentreInfo, currentCentreInfo },
                { NavigationParameter.AgreementsAndMemberships, agreements },
                { NavigationParameter.IsMandatory, isMandatory },
                { NavigationParameter.TerminationEnquiryResponse, terminationEnquiry },
                { NavigationParameter.ConversationId, conversationId }
            };

            // Memberships are added only when they were received, so the next page never gets a
            // null entry under that key.
            if (memberships != null)
            {
                navParameters.Add(NavigationParameter.Memberships, memberships);
            }

            return navParameters;
        }

        /// <summary>
        /// Returns the product type id of the first agreement, or 0 when the sequence is empty or
        /// its first element is null.
        /// </summary>
        private int AgreementProductTypeName() => agreements.FirstOrDefault()?.ProductTypeId ?? 0;

        /// <summary>
        /// Returns 1 when any listed plan is Gold or Silver, otherwise 0. For example, Platinum
        /// plus Gold gives 1, and Platinum alone gives 0.
        /// </summary>
        private int SelectedPlanTierText()
            => Convert.ToInt32(Items.Any(plan => plan.ProductVariantType is ProductVariantType.Gold or ProductVariantType.Silver));

        /// <summary>
        /// Fallback title and description. Slot {0} of the description template receives
        /// NumberOfCentres and slot {1} receives the second translated sentence.
        /// </summary>
        private void InitialiseDefaultUiContent()
        {
            BusinessContinuityContent = new BusinessContinuityUiContent
            {
                Title = Translator["BusinessContinuity_SectionTitle"],
                Description = string.Format(Translator["BusinessContinuity_SectionDescription"], NumberOfCentres, Translator["BusinessContinuity_SectionDescription_Second"])
            };
        }

        #endregion

        #region Action methods

        /// <summary>
        /// Only marks the given pricing as selected; other pricings keep their current flags.
        /// </summary>
        private void PriceSelected(ProductPlanPricing productPlanPricing)
        {
            productPlanPricing.IsSelected = true;
        }

        /// <summary>
        /// Records the chosen plan and asks NextCommand to re-run CanNext, which enables the button
        /// once a plan exists.
        /// </summary>
        private void PriceRadioButtonStateChanged(ProductPlan productPlan)
        {
            selectedProductPlan = productPlan;
            NextCommand.RaiseCanExecuteChanged();
        }

        /// <summary>
        /// The compare popup gets the variant ids of every plan currently listed, along with the
        /// product type and conversation id.
        /// </summary>
        private async Task ComparePlansAsync()
        {
            var navigationParams = new NavigationParameters
            {
                {
                    NavigationParameter.BillableProductVariantTypeIds,
                    Items.Select(m => m.ProductVariantId).ToList()
                },
                { NavigationParameter.ProductTypeID, ProductType.BusinessContinuity },
                { NavigationParameter.ConversationId, conversationId }
            };

            await PopupService.ShowPopup<CompareProductsPopupViewModel>(navigationParams);
        }

        /// <summary>
        /// Platinum counts as the mandatory path: its analytics event is sent and the review page
        /// opens without any remote call. Any other tier confirms the terminations first and then
        /// opens virtual office configuration.
        /// </summary>
        private async Task NextAsync()
        {
            var isMandatory = selectedProductPlan.ProductVariantType == ProductVariantType.Platinum;
            var navParams = GetNavigationParams(isMandatory);

            if (isMandatory)
            {
                AnalyticsService.BusinessContinuityOptInSelected(currentCentreInfo.CentreNumber, currentCentreInfo.Name, conversationId, AgreementProductTypeName(), (int)terminationEnquiry.Price, SelectedPlanTierText());
                await NavigationService.NavigateAsync<ReviewBusinessContinuitySummaryPageViewModel>(navParams);
            }
            else
            {
                // The centre must load successfully with data before terminations are confirmed.
                // If either step fails, no navigation happens and the loader is hidden below.
                ShowLoader();
                var apiResponseCentreDetails = await ProcessRequest(GetCentreDetails).ConfigureAwait(true);
                if (apiResponseCentreDetails.IsSuccessful && apiResponseCentreDetails.Data != null)
                {
                    var apiResponseTerminateAgreements = await ConfirmTerminations();
                    if (apiResponseTerminateAgreements)
                    {
                        // The next page receives the day after the latest end date among all
                        // agreements.
                        var latestEndDate = agreements.Max(agreement => agreement.EndDate).AddDays(1);
                        // The amount of the selected pricing of the chosen plan, or zero when none
                        // is marked selected. It is truncated to int for analytics.
                        var freePlanCost = selectedProductPlan?.Pricing.FirstOrDefault(p => p.IsSelected)?.Price.AmountExTax ?? decimal.Zero;
                        // IsMandatory is sent as true here even though this branch is the
                        // non-Platinum one.
                        var navParamsSummary = new NavigationParameters
                        {
                            { NavigationParameter.ProductPlan, selectedProductPlan },
                            { NavigationParameter.CentreDetails, apiResponseCentreDetails.Data },
                            { NavigationParameter.IsMandatory, true },
                            { NavigationParameter.DateTimeLatestEndDate, latestEndDate }
                        };

                        // The navigation stack is trimmed back to the products and services page
                        // before the push, so back navigation from configuration skips this flow.
                        NavigationService.RemoveCurrentFromStack();
                        NavigationService.RemoveFromStackTill<ProductsAndServicesPageViewModel>();

                        AnalyticsService.BusinessContinuitySilentOptOutSelected(apiResponseCentreDetails.Data.CentreNumber, apiResponseCentreDetails.Data.Name, conversationId, AgreementProductTypeName(), (int)terminationEnquiry.Price, selectedProductPlan.ProductVariantId, (int)freePlanCost);

                        await NavigationService.NavigateAsync<ConfigureVirtualOfficePageViewModel>(navParamsSummary);
                    }
                }

                // Reached on both success and failure of the remote calls, provided no exception
                // escapes.
                HideLoader();
            }
        }

        private async Task OptOutAsync()
        {
            // Parameters are built with isMandatory false before the popup opens, and are used
            // only if the termination succeeds.
            var endAgreementParams = GetNavigationParams(false);
            var navParams = new NavigationParameters
            {
                { NavigationParameter.Buttons, Translator[TranslationConstants.YesConfirmButtonText] },
                { NavigationParameter.Title, Translator[TranslationConstants.StayProtected] },
                { NavigationParameter.Explanations, new List<string>() { Translator[TranslationConstants.EndAgreementWithPlanConsequencesLine1] } },
                { NavigationParameter.ExplanationsFooter, new List<string>()
                    {
                        Translator[TranslationConstants.EndAgreementWithPlanConsequencesLine2],
                        Translator[TranslationConstants.EndAgreementWithPlanConsequencesLine3],
                        Translator[TranslationConstants.EndAgreementWithPlanConsequencesLine4],
                        Translator[TranslationConstants.EndAgreementWithPlanConsequencesLine5],
                    }
                },
                { NavigationParameter.Message, Translator[TranslationConstants.ManualContactCentreBody] },
                { NavigationParameter.Subtitle, Translator[TranslationConstants.BookedForYou] },
                { NavigationParameter.ButtonRequired, true }
            };

            var confirmationDialog = await PopupService.ShowPopupWithResult<ConfirmationPopupPageViewModel, bool>(navParams);
            // Terminations are confirmed only when the popup returns false. Any other result
            // leaves everything unchanged.
            if (!confirmationDialog)
            {
                ShowLoader();
                if (await ConfirmTerminations())
                {
                    AnalyticsService.BusinessContinuityOptOutSelected(currentCentreInfo.CentreNumber, currentCentreInfo.Name, conversationId, AgreementProductTypeName(), (int)terminationEnquiry.Price, SelectedPlanTierText());
                    await NavigationService.NavigateAsync<EndAgreementConfirmationPageViewModel>(endAgreementParams);
                }

                HideLoader();
            }
        }

        /// <summary>
        /// Succeeds only when the request itself succeeded and the service returned true in its
        /// data.
        /// </summary>
        private async Task<bool> ConfirmTerminations()
        {
            var response = await ProcessRequest(ConfirmAgreementsTerminations);
            return response.IsSuccessful && response.Data;
        }

        /// <summary>
        /// Looks up the centre by the number received in the navigation parameters.
        /// </summary>
        private Task<ResponseData<Centre>> GetCentreDetails() => centreRemoteService.GetCentreByCentreNumber(currentCentreInfo.CentreNumber);

        /// <summary>
        /// Sends every enquiry from the termination response, with false as the second argument.
        /// </summary>
        private Task<ResponseData<bool>> ConfirmAgreementsTerminations()
            => agreementsRemoteService.ConfirmAgreementsTerminations(terminationEnquiry.TerminationEnquiries, false);

        /// <summary>
        /// Enables Next once any plan has been chosen, regardless of its tier.
        /// </summary>
        private bool CanNext() => selectedProductPlan is not null;

        #endregion
    }
}
