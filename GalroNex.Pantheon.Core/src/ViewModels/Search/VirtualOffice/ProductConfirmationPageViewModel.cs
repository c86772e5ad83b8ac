/*
 * Drives the confirmation page shown after a virtual office or membership purchase.
 * InitializeAwareAsync reads the product type, purchase type, price lines, details, plan price and
 * centre from the navigation parameters into fields, then raises change notices for the computed
 * texts that depend on them; for memberships it also reports a completed-purchase analytics event.
 * OnNavigatedToAsync then fetches the contact's email, except on back navigation or for upgrades,
 * and refreshes the confirmation message. The commands reuse the stored centre and product type to
 * open the privacy, terms and centre contact pages, and the back command returns to the root, with
 * a toast for new memberships.
 */
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Common;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Extensions;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Common.ViewModels;
using GalroNex.Pantheon.Core.Extensions.Extensions;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.ViewModels.Policies;
using GalroNex.Pantheon.Core.ViewModels.Search.ContactCentre;
using GalroNex.Pantheon.Diagnostics.Monitoring.Models;
using GalroNex.Pantheon.Models.Models.Centres;
using GalroNex.Pantheon.Models.Models.Common;
using GalroNex.Pantheon.Models.Models.Common.View;
using GalroNex.Pantheon.Models.Models.Enums;
using GalroNex.Pantheon.Models.Models.Products;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Core.ViewModels.Search.VirtualOffice
{
    public class ProductConfirmationPageViewModel : BaseViewModel
    {
        #region Properties

        #region Private properties

        /// <summary>
        /// Used only by OnNavigatedToAsync to load the signed-in contact's email.
        /// </summary>
        private readonly IContactRemoteService _contactRemoteService;

        private List<ProductPriceLineItem> _priceLineItems;
        private List<ProductDetailsItem> _detailsItems;
        /// <summary>
        /// Stays null until a PlanPrice parameter arrives, so the price texts that read it yield
        /// null until then.
        /// </summary>
        private PlanPrice _planPrice;

        /// <summary>
        /// Taken from the Centre parameter when present, otherwise from the CentreNumber parameter;
        /// it keeps its default of 0 if neither is passed.
        /// </summary>
        private int _centreNumber;
        /// <summary>
        /// May stay null when only a centre number was passed; it is handed on as is to the contact
        /// page.
        /// </summary>
        private Centre _centre;

        /// <summary>
        /// Set only when the contact request succeeds for a non-upgrade purchase; otherwise null is
        /// interpolated into the message.
        /// </summary>
        private string _contactEmail;

        private ProductType _productType;
        /// <summary>
        /// Null when the parameter is absent; IsUpgradeMembership treats null as not an upgrade,
        /// and the back handler treats it as a new purchase.
        /// </summary>
        private MembershipPurchaseType? _membershipPurchaseType;

        #endregion Private properties

        #region Public properties

        public IAsyncCommand PrivacyPolicyCommand { get; }
        public IAsyncCommand TermsConditionsHouseRulesCommand { get; }
        public IAsyncCommand OpenCenterContactCommand { get; }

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
        /// A computed getter with no backing notification, so InitializeAwareAsync raises its
        /// change after storing the plan price.
        /// </summary>
        public string FirstMonthTotalPriceFormatted
            => _planPrice?.InitialTotalPrice.TotalPrice.ToPriceFormat(_planPrice.InitialTotalPrice.Currency);

        /// <summary>
        /// Interpolate binds only to the non-upgrade branch, so only that text receives the email;
        /// the upgrade text is used as is, which matches the email not being fetched for upgrades.
        /// </summary>
        public string ConfirmationMessage
            => IsUpgradeMembership
                ? Translator[ProductConfirmationPage.MessageUpgradeConfirmationPageSubtitle]
                : Translator[ProductConfirmationPage.MessageConfirmationPageSubtitle]
                    .Interpolate(new Dictionary<string, string>
                    {
                        [Constants.PageResourceKeys.Contact.EmailAddress] = _contactEmail
                    });

        /// <summary>
        /// The amount is null when the plan price or its Price is missing.
        /// </summary>
        public string PriceDisclaimerText
            => Translator[ProductDetailsPage.PriceDisclaimer]
                .Interpolate(new Dictionary<string, string>
                {
                    [Constants.PageResourceKeys.Shared.Amount] =
                        _planPrice?.Price?.AmountExTax.ToPriceFormat(_planPrice.Price.Currency)
                });

        public bool IsProductTypeVirtualOffice
            => _productType == ProductType.VirtualOffice;

        /// <summary>
        /// Both conditions must hold: a Membership with a null purchase type gives false.
        /// </summary>
        public bool IsUpgradeMembership
            => _productType == ProductType.Membership && _membershipPurchaseType == MembershipPurchaseType.UpgradeExisting;

        public string ProductDetailsText
            => _productType == ProductType.VirtualOffice
                ? Translator[ProductConfirmationPage.MessageVirtualOfficeProductDetailsTitle]
                : Translator[ProductConfirmationPage.MessageMembershipProductDetailsTitle];

        public string FeeAndPaymentText
            => _productType == ProductType.VirtualOffice
                ? Translator[ProductConfirmationPage.MessageVirtualOfficeFeeAndPaymentTitle]
                : Translator[ProductConfirmationPage.MessageMembershipFeeAndPaymentTitle];
        #endregion Public properties

        #endregion

        #region Constructors

        public ProductConfirmationPageViewModel(IBaseService baseService,
            IContactRemoteService contactRemoteService) : base(baseService)
        {
            _contactRemoteService = contactRemoteService;

            //the local NavigationBarViewModel
            NavigationBarViewModel.BackCommand = new CustomAsyncCommand(ExecuteOnBackButtonTapped);
            PrivacyPolicyCommand = new CustomAsyncCommand(ExecutePrivacyPolicyCommand);
            TermsConditionsHouseRulesCommand = new CustomAsyncCommand(ExecuteTermsConditionsHouseRulesCommand);
            OpenCenterContactCommand = new CustomAsyncCommand(ExecuteOpenCenterContactCommand);
        }

        #endregion

        #region Life cycle methods

        /// <summary>
        /// Base initialization runs first; the fields read here feed the computed properties, which
        /// are then notified explicitly.
        /// </summary>
        public override async Task InitializeAwareAsync(INavigationParameters navigationParameters)
        {
            await base.InitializeAwareAsync(navigationParameters);

            navigationParameters.TryGetValue(NavigationParameterKeys.ProductType, out _productType);
            navigationParameters.TryGetValue(NavigationParameterKeys.MembershipPurchaseType, out _membershipPurchaseType);

            // The key here is the property's own name rather than a shared parameter key constant.
            if (navigationParameters.TryGetValue(nameof(PriceLineItems), out List<ProductPriceLineItem> priceLineItems))
                PriceLineItems = priceLineItems;

            if (navigationParameters.TryGetValue(NavigationParameterKeys.VirtualOfficeBenefits, out List<ProductDetailsItem> detailsItems))
                DetailsItems = detailsItems;

            if (navigationParameters.TryGetValue(NavigationParameterKeys.PlanPrice, out PlanPrice planPrice))
            {
                _planPrice = planPrice;
                OnPropertyChanged(nameof(FirstMonthTotalPriceFormatted));
                OnPropertyChanged(nameof(PriceDisclaimerText));
            }

            // A non-null Centre wins; a missing or null Centre falls back to the CentreNumber
            // parameter.
            if (navigationParameters.TryGetValue(NavigationParameterKeys.Centre, out _centre) && _centre != null)
            {
                _centreNumber = _centre.CentreNumber;
            }
            else if (navigationParameters.TryGetValue(NavigationParameterKeys.CentreNumber, out int centreNumber))
            {
                _centreNumber = centreNumber;
            }

            // These properties are derived from fields assigned directly above without
            // notification, so bindings learn of the new values only here.
            OnPropertyChanged(nameof(IsUpgradeMembership));
            OnPropertyChanged(nameof(IsProductTypeVirtualOffice));
            OnPropertyChanged(nameof(ProductDetailsText));
            OnPropertyChanged(nameof(FeeAndPaymentText));

            // Analytics is sent only for memberships; any missing plan, start date or order id is
            // passed to Build with the value TryGetValue leaves.
            if (_productType == ProductType.Membership)
            {
                navigationParameters.TryGetValue(NavigationParameterKeys.SelectedMembershipPlan, out ProductPlan productPlan);
                navigationParameters.TryGetValue(NavigationParameterKeys.MembershipSelectedStartDate, out DateTime membershipStartDate);
                navigationParameters.TryGetValue(NavigationParameterKeys.OrderId, out string orderId);
                
                AnalyticsService.NewMembershipStep4PurchaseCompleted(NewMembershipTelemetryModel.Build(productPlan,
                    _membershipPurchaseType,
                    _centreNumber,
                    orderId,
                    membershipStartDate));

                productPlan = null;
                orderId = null;
            }
        }

        public override async Task OnNavigatedToAsync(INavigationParameters navigationParameters, CancellationToken cancellationToken)
        {
            await base.OnNavigatedToAsync(navigationParameters, cancellationToken);

            // Returning to this page skips the refetch and keeps the email already loaded.
            if (navigationParameters.NavigationMode == NavigationMode.Back)
                return;

            // The upgrade message has no email to fill, so no contact request is made for
            // upgrades.
            if (!IsUpgradeMembership)
            {
                ShowLoader();

                // ProcessRequest shows its own error message on failure, so only success is
                // handled here.
                var contactResponse = await ProcessRequest(() =>
                    _contactRemoteService.GetContact(UserContext.ContactId, cancellationToken),
                    showErrorMessage: true);

                if (contactResponse.IsSuccessful)
                {
                    _contactEmail = contactResponse.Data.EmailAddress;
                }

                // Runs after the request whether or not it succeeded.
                HideLoader();
            }

            // Raised on every forward navigation, upgrades included, so the message appears once
            // the email is known.
            OnPropertyChanged(nameof(ConfirmationMessage));
        }

        #endregion

        #region Command implementations

        /// <summary>
        /// Navigates to the root before showing the toast, so the toast appears on the root page.
        /// </summary>
        public async Task ExecuteOnBackButtonTapped()
        {
            await NavigationService.NavigateBackToRootAsync();

            // For example, Membership with a null purchase type counts as PurchaseNew and shows
            // the toast; Membership with UpgradeExisting or any VirtualOffice purchase shows none.
            if (_productType == ProductType.Membership
                && (_membershipPurchaseType ?? MembershipPurchaseType.PurchaseNew) == MembershipPurchaseType.PurchaseNew)
            {
                // The colours come from app style resources, with fixed fallbacks when the keys
                // are missing.
                ToastService.Toast(null, Translator[ProductConfirmationPage.MessageMembershipPurchasedToast], ToastType.Success,
                    new ToastOptions
                    {
                        IconCode = Constants.IconCodes.CheckCircle,
                        IconSize = 26,
                        BackgroundColor = GetStyleColorOrDefault(Constants.StyleResourceKeys.ToastSuccessBackgroundColor,
                            Color.FromHex(Constants.ColorCodes.ToastSuccessBackground)),
                        ContentColor = GetStyleColorOrDefault(Constants.StyleResourceKeys.ToastSuccessContentColor, Color.White),
                        TopOffset = 50,
                        ShowTopArrow = true,
                        CloseOnTapOutside = true,
                        CloseButtonSize = 14,
                        CloseButtonPosition = LayoutOptions.Center
                    });
            }
        }

        private async Task ExecutePrivacyPolicyCommand()
        {
            // Opens the privacy popup with false for the display-checkbox key.
            var navigationParameters = new NavigationParameters
            {
                { Constants.NavigationParameterKeys.PopupPrivacyPolicyDisplayCheckbox, false }
            };

            await PopupService.ShowPopup<PrivacyPolicyPopupPageViewModel>(navigationParameters);
        }
        private async Task ExecuteTermsConditionsHouseRulesCommand()
        {
            // The centre number is 0 here if initialization received neither a Centre nor a
            // CentreNumber.
            var navigationParameters = new NavigationParameters
            {
                [Constants.NavigationParameterKeys.CentreNumber] = _centreNumber,
                [Constants.NavigationParameterKeys.ProductType] = _productType
            };

            await PopupService.ShowPopup<TermsConditionsHouseRulesPopupPageViewModel>(navigationParameters);
        }

        private async Task ExecuteOpenCenterContactCommand()
        {
            // Passes the Centre object itself, which may be null when only a number was supplied.
            var navigationParameters = new NavigationParameters
            {
                [Constants.NavigationParameterKeys.Centre] = _centre
            };
            await NavigationService.NavigateAsync<ContactCentrePageViewModel>(navigationParameters);
        }

        #endregion

        #region Private functions

        /// <summary>
        /// Returns the resource when the application's resources hold a Color under the key; a
        /// missing application, missing resources, a missing key or a non-Color value returns the
        /// default.
        /// </summary>
        private Color GetStyleColorOrDefault(string resource, Color defaultColor)
        {
            if (Application.Current?.Resources?.TryGetValue(resource, out object resValue) == true
                && resValue is Color
                && resValue is Color fromResValue)
                return fromResValue;

            return defaultColor;
        }

        #endregion
    }
}
