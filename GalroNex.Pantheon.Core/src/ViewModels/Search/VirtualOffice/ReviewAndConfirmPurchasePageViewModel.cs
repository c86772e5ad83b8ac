/*
 * Drives a review-and-confirm purchase page. On navigation it reads the price lines, plan price,
 * meeting choice, start date, product plan and centre from the navigation parameters. From these
 * it builds four detail rows and exposes a formatted first-month total and a price disclaimer. The
 * Next command is allowed only when two agreement flags from the base class are both set. It
 * writes the detail rows and centre number back into the shared navigation parameters and passes
 * them to the product coordinator to make the purchase, so InitializeAwareAsync has to have run
 * first.
 */
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Extensions;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Common.ViewModels;
using GalroNex.Pantheon.Core.Extensions.Extensions;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Models.Constants;
using GalroNex.Pantheon.Models.Models.Centres;
using GalroNex.Pantheon.Models.Models.Common;
using GalroNex.Pantheon.Models.Models.Products;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Xamarin.CommunityToolkit.ObjectModel;

namespace GalroNex.Pantheon.Core.ViewModels.Search.VirtualOffice
{
    public class ReviewAndConfirmPurchasePageViewModel : BaseAgreementsViewModel
    {
        #region Fields

        private readonly IProductCoordinator _productCoordinator;
        private readonly IAsyncCommand _nextCommand;
        private List<ProductPriceLineItem> _priceLineItems;
        private List<ProductDetailsItem> _detailsItems;
        private PlanPrice _planPrice;
        private Centre _centre;
        private ProductPlan _productPlan;
        private DateTime _startDate;
        private string _howIMeet;

        #endregion

        #region Constructors

        public ReviewAndConfirmPurchasePageViewModel(IBaseService baseService,
                                                     IProductCoordinator productCoordinator,
                                                     IKeyboardService keyboardService = null) : base(baseService, keyboardService)
        {
            _productCoordinator = productCoordinator;
            // The can-execute predicate defers to CanExecuteNext, so the command follows the two
            // agreement flags.
            _nextCommand = new CustomAsyncCommand(ExecuteNext, CanExecuteNextCommand);
        }

        #endregion

        #region Properties

        public override IAsyncCommand NextCommand => _nextCommand;

        /// <summary>
        /// Both flags must be true; if either is unchecked, Next is blocked.
        /// </summary>
        public bool CanExecuteNext => IsMonthlyInvociesPaymentsChecked && ArePoliciesChecked;

        public List<ProductPriceLineItem> PriceLineItems
        {
            get => _priceLineItems;
            set => SetProperty(ref _priceLineItems, value);
        }

        public List<ProductDetailsItem> DetailsItems
        {
            get => _detailsItems;
            set => SetProperty(ref _detailsItems, value);
        }

        /// <summary>
        /// Yields null until a plan price arrives; once one is set, InitialTotalPrice is read
        /// without a further null check.
        /// </summary>
        public string FirstMonthTotalPriceFormatted => _planPrice?.InitialTotalPrice.TotalPrice.ToPriceFormat(_planPrice.InitialTotalPrice.Currency);

        public string PriceDisclaimerText
        {
            get
            {
                var priceDisclaimerText = Translator[StringConstants.Product.PriceDisclaimerText];
                // Fills the MonthlyPrice placeholder with the tax-exclusive monthly amount,
                // formatted in the plan's currency; if either _planPrice or its Price is null, the
                // chain passes null as the value.
                return priceDisclaimerText.Interpolate(new Dictionary<string, string>
                {
                    { "MonthlyPrice", _planPrice?.Price?.AmountExTax.ToPriceFormat(_planPrice.Price.Currency) }
                });
            }
        }

        /// <summary>
        /// Falls back to -1 when no centre was passed in.
        /// </summary>
        protected override int CentreNumber => _centre?.CentreNumber ?? -1;

        /// <summary>
        /// Falls back to ProductType.None when no plan price was passed in.
        /// </summary>
        protected override ProductType ProductType => _planPrice?.ProductType ?? ProductType.None;

        #endregion

        #region Methods

        async Task ExecuteNext()
        {
            ShowLoader(text: Translator[StringConstants.Common.ConfirmingYourBooking]);
            // The coordinator receives the rows and centre number through the same parameter
            // collection, under the ProductDetails and CentreNumber keys.
            _navigationParameters.Update(StringConstants.Navigation.ProductDetails, DetailsItems);
            _navigationParameters.Update(StringConstants.Common.CentreNumber, _centre.CentreNumber);
            await _productCoordinator.PurchaseProduct(_navigationParameters, ProductType, false);
            // Reached only after the purchase call has completed.
            HideLoader();
        }

        /// <summary>
        /// Builds four rows in a fixed order: product, location, meeting, start date. The location
        /// row has no Title, and the method dereferences _productPlan and _centre, so both must be
        /// set first.
        /// </summary>
        void InitializeDetailsItems()
        {
            var detailsItems = new List<ProductDetailsItem>
            {
                new ProductDetailsItem
                {
                    AutomationId = StringConstants.AutomationIdKeys.Product.ReviewAndConfirmPageProductDetailIdKey,
                    IconCode = StringConstants.IconCodeKeys.ProductDetailsIconCode,
                    Title = Translator[StringConstants.Product.TheOfficeWhereYouWillWork],
                    Description = _productPlan.Content.Name
                },
                new ProductDetailsItem
                {
                    AutomationId = StringConstants.AutomationIdKeys.Product.ReviewAndConfirmPageLocationDetailIdKey,
                    IconCode = StringConstants.IconCodeKeys.LocationDetailsIconCode,
                    Description = _centre.Address.City,
                    SubDescription = _centre.Address.AddressTitle,
                },
                new ProductDetailsItem
                {
                    AutomationId = StringConstants.AutomationIdKeys.Product.ReviewAndConfirmPageMeetingDetailIdKey,
                    IconCode = StringConstants.IconCodeKeys.MeetDetailsIconCode,
                    Title = Translator[StringConstants.Product.HowImeet],
                    Description = _howIMeet,
                },
                new ProductDetailsItem
                {
                    AutomationId = StringConstants.AutomationIdKeys.Product.ReviewAndConfirmPageStartDateDetailIdKey,
                    IconCode = StringConstants.IconCodeKeys.StartDateDetailsIconCode,
                    Title = Translator[StringConstants.Product.StatingOn],
                    Description = _startDate.ToLongDateFormat(Translator.CurrentCultureInfo, false)
                }
            };
            DetailsItems = detailsItems;
        }

        #endregion

        #region Overrides

        public override async Task InitializeAwareAsync(INavigationParameters navigationParameters)
        {
            // Each value is optional here; a missing price list or plan price leaves the current
            // value unchanged.
            if (navigationParameters.TryGetValue(nameof(PriceLineItems), out List<ProductPriceLineItem> priceLineItems))
            {
                PriceLineItems = priceLineItems;
            }
            if (navigationParameters.TryGetValue(StringConstants.Product.PlanPriceKey, out PlanPrice planPrice))
            {
                _planPrice = planPrice;
                // Both are computed properties without setters, so the change must be raised by
                // hand for the view to refresh.
                OnPropertyChanged(nameof(FirstMonthTotalPriceFormatted));
                OnPropertyChanged(nameof(PriceDisclaimerText));
            }
            // The meeting choice and product plan are read under the same keys used as
            // AutomationId for their detail rows. Because out arguments are always assigned, each
            // of these four calls overwrites its field whatever the outcome.
            navigationParameters.TryGetValue(StringConstants.AutomationIdKeys.Product.ReviewAndConfirmPageMeetingDetailIdKey, out _howIMeet);
            navigationParameters.TryGetValue(StringConstants.Navigation.StartDate, out _startDate);
            navigationParameters.TryGetValue(StringConstants.AutomationIdKeys.Product.ReviewAndConfirmPageProductDetailIdKey, out _productPlan);
            navigationParameters.TryGetValue(StringConstants.Navigation.Centre, out _centre);
            // The rows are built from the fields read above, so this call must stay after them.
            InitializeDetailsItems();
            await base.InitializeAwareAsync(navigationParameters);
        }

        /// <summary>
        /// Used as the predicate for _nextCommand.
        /// </summary>
        bool CanExecuteNextCommand() => CanExecuteNext;

        #endregion
    }
}
