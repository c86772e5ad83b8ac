/*
 * Backs the review step of a membership purchase or upgrade. It reads the chosen plan, price,
 * dates and purchase type from navigation parameters, builds the detail rows and priced line items
 * shown on screen, and then either hands off to company details or confirms an upgrade on the
 * server. InitializeAwareAsync has to run first, because it fills the fields that the computed
 * properties and both loaders read. For upgrades of an existing membership it also resolves a
 * payment card before the line items are built. OnNextCommand branches on the purchase type, and
 * the Next command can only run while CanExecuteNext holds.
 */
namespace GalroNex.Pantheon.Core.ViewModels.Search.Membership
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Runtime.CompilerServices;
	using System.Threading;
	using System.Threading.Tasks;
	using Common.Abstractions;
	using Common.Extensions;
	using Common.Managers;
	using Common.Utils;
	using Common.ViewModels;
	using Diagnostics.Monitoring.Models;
	using Models.Models.Accounts.BillingAndPayments;
	using Models.Models.Booking;
	using Models.Models.Common;
	using Models.Models.Enums;
	using Models.Models.Products;
	using Navigation;
	using Pantheon.Core.Abstractions;
	using Pantheon.Core.Abstractions.Contracts.RemoteServices;
	using Pantheon.Core.Abstractions.Data;
	using Pantheon.Core.Common;
	using Pantheon.Core.Extensions.Extensions;
	using Pantheon.Models.Validation.Abstractions;
	using VirtualOffice;
	using Xamarin.CommunityToolkit.ObjectModel;

	/// <summary>
	/// ReviewMembershipPurchasePageViewModel.
	/// </summary>
	public sealed class ReviewMembershipPurchasePageViewModel : BaseAgreementsViewModel
	{
		private readonly IAccountCoordinator accountCoordinator;
		private readonly IPaymentRemoteService paymentRemoteService;
		/// <summary>
		/// The account coordinator is used only on the new-membership-upgrade path; the two remote
		/// services cover payment lookup and upgrade confirmation.
		/// </summary>
		private readonly IProductsRemoteService productsRemoteService;

		/// <summary>
		/// These fields are filled from navigation parameters in InitializeAwareAsync, then read by
		/// the loaders, the telemetry calls and OnNextCommand.
		/// </summary>
		private int centreNumber;
		private Country country;
		private ProductPlan plan;
		private AgreementTypeRange agreementTypeRange;
		/// <summary>
		/// Drives ProductType, both formatted price properties and both loaders; it stays null
		/// until a PRODUCT_PRICE_RATES parameter is found.
		/// </summary>
		private PlanPrice initialTotalPrice;
		private PlanAgreements planAgreements;
		private DateTime startDate;
		private string offerName;
		private string dealCode;
		private List<ProductPriceLineItem> priceLineItems;
		private List<ProductDetailsItem> detailsItems;

		/// <summary>
		/// Decides the branch taken in OnNextCommand, whether a payment card is looked up, and
		/// whether the activation fee row is hidden.
		/// </summary>
		private MembershipPurchaseType purchaseType;
		/// <summary>
		/// Set only by GetDefaultPaymentMethod or LoadPaymentDetails, and only called for
		/// existing-membership upgrades; CanExecuteNext requires it on that path.
		/// </summary>
		private PaymentCard paymentCard;
		private string memberId;

		/// <summary>
		/// Initializes a new instance of the <see cref="ReviewMembershipPurchasePageViewModel"/> class.
		/// </summary>
		/// <param name="baseService">The base service.</param>
		/// <param name="accountCoordinator">The account coordinator.</param>
		/// <param name="paymentRemoteService">The payment remote service.</param>
		/// <param name="productsRemoteService">The products remote service.</param>
		/// <param name="keyboardService">The keyboard service.</param>
		public ReviewMembershipPurchasePageViewModel(
			IBaseService baseService,
			IAccountCoordinator accountCoordinator,
			IPaymentRemoteService paymentRemoteService,
			IProductsRemoteService productsRemoteService,
			IKeyboardService keyboardService = null)
			: base(baseService, keyboardService)
		{
			this.accountCoordinator = accountCoordinator;
			this.paymentRemoteService = paymentRemoteService;
			this.productsRemoteService = productsRemoteService;
			// The can-execute callback reads CanExecuteNext, and InitializeAwareAsync re-raises it
			// once the data it depends on has been loaded.
			this.NextCommand = new CustomAsyncCommand(this.OnNextCommand, this.OnCanExecuteNextCommand, null);
			this.OpenFAQCommand = new CustomAsyncCommand(this.OnOpenFAQCommand);
		}

		/// <inheritdoc />
		public override IAsyncCommand NextCommand { get; }

		/// <summary>
		/// Gets the open FAQ command.
		/// </summary>
		public IAsyncCommand OpenFAQCommand { get; }

		/// <summary>
		/// Gets or sets the line price items.
		/// </summary>
		/// <value>
		/// The price line items.
		/// </value>
		public List<ProductPriceLineItem> PriceLineItems
		{
			get => this.priceLineItems;
			// LoadLineItems replaces the whole list instead of mutating it, so this setter's
			// change notification is what refreshes the bound view.
			set => this.SetProperty(ref this.priceLineItems, value);
		}

		/// <summary>
		/// Gets or sets the details items.
		/// </summary>
		/// <value>
		/// The details items.
		/// </value>
		public List<ProductDetailsItem> DetailsItems
		{
			get => this.detailsItems;
			set => this.SetProperty(ref this.detailsItems, value);
		}

		/// <inheritdoc />
		protected override int CentreNumber => this.centreNumber;

		/// <inheritdoc />
		protected override ProductType ProductType => this.initialTotalPrice?.ProductType ?? ProductType.Unknown;

		/// <summary>
		/// Gets the formatted price.
		/// </summary>
		/// <value>
		/// The formatted price.
		/// </value>
		public string FirstMonthTotalPriceFormatted
		{
			get
			{
				// Yields null before a price is loaded; otherwise formats the initial total's
				// TotalPrice in that total's own currency.
				return this.initialTotalPrice?.InitialTotalPrice.TotalPrice.ToPriceFormat(this.initialTotalPrice.InitialTotalPrice.Currency);
			}
		}

		/// <summary>
		/// Gets the price disclaimer text.
		/// </summary>
		/// <value>
		/// The price disclaimer text.
		/// </value>
		public string PriceDisclaimerText
		{
			get
			{
				// The translated template's Amount placeholder is replaced with the ex-tax price;
				// when Price is missing, the value passed for it is null.
				var text = this.Translator["membership_cosing_privatemode_detail_rate_exVAT_monthly_text_premier_v2"];
				return text.Interpolate(new Dictionary<string, string>
				{
					{ "Amount", this.initialTotalPrice?.Price?.AmountExTax.ToPriceFormat(this.initialTotalPrice.Price.Currency) },
				});
			}
		}

		/// <summary>
		/// Gets a value indicating whether the next step can be executed.
		/// </summary>
		public bool CanExecuteNext
		{
			get
			{
				// Any purchase type other than an existing-membership upgrade is always allowed to
				// continue. An existing upgrade needs a card and both checkboxes, so a loaded card
				// with policies unchecked still gives false.
				return
					!this.IsMembershipUpgradeExisting ||
					(this.paymentCard != null && this.IsMonthlyInvociesPaymentsChecked && this.ArePoliciesChecked);
			}
		}

		/// <summary>
		/// Gets a value indicating whether this instance is membership upgrade existing.
		/// </summary>
		/// <value>
		///   <c>true</c> if this instance is membership upgrade existing; otherwise, <c>false</c>.
		/// </value>
		public bool IsMembershipUpgradeExisting
		{
			get { return this.purchaseType == MembershipPurchaseType.MembershipUpgradeExisting; }
		}

		/// <inheritdoc />
		public override async Task InitializeAwareAsync(INavigationParameters navigationParameters)
		{
			// The base initialization runs before this page reads its own parameters.
			await base.InitializeAwareAsync(navigationParameters);

			navigationParameters.TryGetValue(NavigationParameter.CENTRE_NUMBER, out this.centreNumber);
			navigationParameters.TryGetValue(NavigationParameter.PRODUCT_NAME, out this.plan);
			navigationParameters.TryGetValue(NavigationParameter.NEW_MEMBERSHIP_TYPE_FEES_OFFER_NAME, out this.offerName);
			navigationParameters.TryGetValue(NavigationParameter.VIRTUAL_OFFICE_AGREEMENT_TYPE_RANGE, out this.agreementTypeRange);
			navigationParameters.TryGetValue(NavigationParameter.VIRTUAL_OFFICE_DATE, out this.startDate);
			navigationParameters.TryGetValue(NavigationParameter.COUNTRY, out this.country);
			navigationParameters.TryGetValue(NavigationParameter.NEW_MEMBERSHIP_TYPE_DEAL_CODE, out this.dealCode);
			// purchaseType must be read here, before IsMembershipUpgradeExisting is tested below.
			navigationParameters.TryGetValue(NavigationParameter.MEMBERSHIP_PURCHASE_TYPE, out this.purchaseType);
			navigationParameters.TryGetValue(NavigationParameter.NEW_MEMBERSHIP_TYPE_MEMBER_ID, out this.memberId);
			navigationParameters.TryGetValue(NavigationParameter.VIRTUAL_OFFICE_AGREEMENT_INFO, out this.planAgreements);

			if (this.IsMembershipUpgradeExisting)
			{
				// Awaited before LoadLineItems so the payment method row can be appended when a
				// card is found.
				await this.GetDefaultPaymentMethod();
			}

			// The title depends only on whether this is an existing-membership upgrade.
			this.Title = this.IsMembershipUpgradeExisting
				? this.Translator.Translate("combined_new_virtual_office_4_title_upgrade")
				: this.Translator.Translate("combined_new_virtual_office_7_detail_review_title");

			// Without a non-null price rate, no rows are built, no notifications are raised and
			// the command state is not re-evaluated.
			if (navigationParameters.TryGetValue(NavigationParameter.PRODUCT_PRICE_RATES, out this.initialTotalPrice) &&
				this.initialTotalPrice != null)
			{
				this.LoadDetailsItems();
				this.LoadLineItems();

				// These computed properties do not notify on their own, so they are raised by hand
				// once initialTotalPrice is set.
				this.OnPropertyChanged(nameof(this.FirstMonthTotalPriceFormatted));
				this.OnPropertyChanged(nameof(this.PriceDisclaimerText));
				this.OnPropertyChanged(nameof(this.IsMembershipUpgradeExisting));

				// Re-evaluates CanExecuteNext now that purchaseType and any payment card are
				// known.
				this.NextCommand.RaiseCanExecuteChanged();
			}
		}

		/// <inheritdoc />
		public override async Task OnNavigatedToAsync(INavigationParameters navigationParameters, CancellationToken cancellationToken)
		{
			await base.OnNavigatedToAsync(navigationParameters, cancellationToken);

			// user haven't added new card but still select membership upgrade so we don't have anything to show
			if (this.purchaseType == MembershipPurchaseType.MembershipUpgradeExisting && this.paymentCard == null)
			{
				// Runs on each arrival at the page; the toast only informs the user, while
				// CanExecuteNext keeps Next disabled for this case.
				this.ToastService.Error(null, this.Translator[TranslationConstants.VIRTUALOFFICE_MEMBERSHIP_UPGRADE_PAYMENT_METHOD_NOT_NULL]);
			}
		}

		/// <summary>
		/// Called when [open faq command].
		/// </summary>
		private async Task OnOpenFAQCommand()
		{
			// The FAQ page is always opened for VirtualOffice, independent of the ProductType
			// property.
			var parameters = new NavigationParameters
			{
				{ NavigationParameter.PRODUCT_TYPE, ProductType.VirtualOffice },
				{ NavigationParameter.CENTRE_NUMBER, this.centreNumber },
			};

			await this.NavigationService.NavigateAsync<FrequentlyAskedQuestionsPageViewModel>(parameters);
		}

		/// <summary>
		/// Determines whether the next command can be executed.
		/// </summary>
		/// <returns><c>true</c> if the next command can be executed; otherwise, <c>false</c>.</returns>
		private bool OnCanExecuteNextCommand() => this.CanExecuteNext;

		/// <summary>
		/// Processes the next action command
		/// </summary>
		/// <returns>Task.</returns>
		private async Task OnNextCommand()
		{
			// The review step is recorded on every tap, before either branch runs.
			this.AnalyticsService.NewMembershipStep3PurchaseReview(
				NewMembershipTelemetryModel.Build(
					this.plan,
					this.purchaseType,
					this.centreNumber,
					this.country?.IsoCodeThreeLetter,
					this.startDate));

			// The loader is hidden again after either branch completes.
			this.ShowLoader();

			if (this.purchaseType == MembershipPurchaseType.MembershipUpgradeNew)
			{
				// A new-membership upgrade makes no server call here; the collected review data
				// travels on to company details through the account coordinator.
				var navigationParameters = new NavigationParameters
				{
					{ NavigationParameter.IS_NEW_MEMBERSHIP, true },
					{ NavigationParameter.CENTRE_NUMBER, this.centreNumber },
					{ NavigationParameter.PRODUCT_PRICE_LINE_ITEMS, this.priceLineItems },
					{ NavigationParameter.PRODUCT_DETAILS_ITEMS, this.detailsItems },
					{ NavigationParameter.PRODUCT_PRICE_RATES, this.initialTotalPrice },
					{ NavigationParameter.VIRTUAL_OFFICE_DATE, this.startDate },
					{ NavigationParameter.VIRTUAL_OFFICE_AGREEMENT_TYPE_RANGE, this.agreementTypeRange },
					{ NavigationParameter.PRODUCT_NAME, this.plan },
					{ NavigationParameter.COUNTRY, this.country },
				};

				await this.accountCoordinator.NavigateToCompanyDetails(navigationParameters, this.country.IsoCodeThreeLetter);
			}
			else
			{
				// Every other purchase type confirms the amendment on the server first, using
				// usage days from planAgreements and the plan's variant id.
				var request = new ConfirmAmendRequest
				{
					AgreementType = this.agreementTypeRange,
					CentreNumber = this.centreNumber,
					ProductUsageDays = this.planAgreements.ProductUsageDays,
					ProductVariantId = this.plan.ProductVariantId,
				};

				var result = await this.ProcessRequest(
					() =>
					this.productsRemoteService.ConfirmUpgradePlan(
						ProductType.VirtualOffice,
						this.memberId,
						request),
					null,
					true);

				// Only a successful confirmation moves on to the confirmation page, carrying the
				// same review data.
				if (result.IsSuccessful)
				{
					var navigationParameters = new NavigationParameters
					{
						{ NavigationParameter.PRODUCT_PRICE_LINE_ITEMS, this.priceLineItems },
						{ NavigationParameter.PRODUCT_DETAILS_ITEMS, this.detailsItems },
						{ NavigationParameter.PRODUCT_PRICE_RATES, this.initialTotalPrice },
						{ NavigationParameter.CENTRE_NUMBER, this.centreNumber },
						{ NavigationParameter.PRODUCT_TYPE, ProductType.VirtualOffice },
						{ NavigationParameter.MEMBERSHIP_PURCHASE_TYPE, this.purchaseType },
						{ NavigationParameter.PRODUCT_NAME, this.plan },
						{ NavigationParameter.VIRTUAL_OFFICE_DATE, this.startDate },
						{ NavigationParameter.TENANT_ISO_CODE, this.country?.IsoCodeThreeLetter },
					};

					await this.NavigationService.NavigateAsync<ProductConfirmationPageViewModel>(navigationParameters);
				}
				else
				{
					// On failure only the failure telemetry is recorded here, and the user stays
					// on this page.
					this.AnalyticsService.NewMembershipStep4PurchaseFail(
						NewMembershipTelemetryModel.Build(
							this.plan,
							this.purchaseType,
							this.centreNumber,
							this.country?.IsoCodeThreeLetter,
							this.startDate));
				}
			}

			this.HideLoader();
		}

		/// <summary>
		/// Loads the details items.
		/// </summary>
		private void LoadDetailsItems()
		{
			// Builds five rows in a fixed order: product, location, start date, renewal and
			// agreement type. The product row joins plan name and deal code as "name - code". The
			// renewal description is null when RenewDate is absent.
			this.DetailsItems = new List<ProductDetailsItem>
			{
				new ProductDetailsItem
				{
					AutomationId = AccessibilityConstants.PURCHASE_REVIEW_PRODUCT_ID,
					IconCode = FontAwesomeSolidIcons.File,
					Title = this.Translator[TranslationConstants.PURCHASE_REVIEW_PRODUCT],
					Description = string.Format(this.Translator.CurrentCultureInfo, "{0} - {1}", this.plan.Content.Name, this.dealCode),
				},
				new ProductDetailsItem
				{
					AutomationId = AccessibilityConstants.PURCHASE_REVIEW_LOCATION_LABEL_ID,
					IconCode = FontAwesomeSolidIcons.MapMarked,
					Title = this.Translator[TranslationConstants.PURCHASE_REVIEW_LOCATION],
					Description = this.country.Name,
				},
				new ProductDetailsItem
				{
					AutomationId = AccessibilityConstants.PURCHASE_REVIEW_START_DATE_LABEL_ID,
					IconCode = FontAwesomeSolidIcons.CalendarAlt,
					Title = this.Translator[TranslationConstants.PURCHASE_REVIEW_START_DATE],
					Description = this.startDate.ToLongDateFormat(this.Translator.CurrentCultureInfo),
				},
				new ProductDetailsItem
				{
					AutomationId = AccessibilityConstants.PURCHASE_REVIEW_RENEWAL_LABEL_ID,
					IconCode = FontAwesomeSolidIcons.CalendarAlt,
					Title = this.Translator[TranslationConstants.PURCHASE_REVIEW_RENEWAL],
					Description = this.initialTotalPrice.RenewDate?.ToLongDateFormat(this.Translator.CurrentCultureInfo),
				},
				new ProductDetailsItem
				{
					AutomationId = AccessibilityConstants.PURCHASE_REVIEW_AGREEMENT_TYPE_ID,
					IconCode = FontAwesomeSolidIcons.CalendarCheck,
					Title = this.Translator[TranslationConstants.PURCHASE_REVIEW_AGREEMENT_TYPE],
					Description = this.offerName,
				},
			};
		}

		/// <summary>
		/// Loads the line items.
		/// </summary>
		private void LoadLineItems()
		{
			// Each server line item is updated in place, so the new titles and prices are also
			// visible through initialTotalPrice, which OnNextCommand passes on.
			var lineItems = new List<ProductPriceLineItem>();

			foreach (var lineItem in this.initialTotalPrice.LineItems)
			{
				// the membership fee is not shown when upgrading an existing membership
				if (lineItem.Type == LineItemPriceType.ActivationFee && this.IsMembershipUpgradeExisting)
				{
					// Skips the activation fee only for existing upgrades; every other item is
					// kept.
					continue;
				}

				// line items other than the membership fee get the plan name in their title
				lineItem.Title = lineItem.Type == LineItemPriceType.ActivationFee
					? this.Translator[TranslationConstants.PRODUCT_PRICE_LINE_ITEM_TITLE_PREFIX + lineItem.Type.ToString().ToUpperInvariant() + TranslationConstants.PRODUCT_PRICE_LINE_ITEM_TITLE_SUFFIX]
					: this.Translator[TranslationConstants.PRODUCT_PRICE_LINE_ITEM_TITLE_PREFIX + lineItem.Type.ToString().ToUpperInvariant() + TranslationConstants.PRODUCT_PRICE_LINE_ITEM_TITLE_SUFFIX]
						.Interpolate(new Dictionary<string, string>
						{
							{ TranslationConstants.PLAN_TEST_REPLACE_META_DATA_KEY, string.Format(this.Translator.CurrentCultureInfo, "{0} - {1}", this.plan.Content.Name, this.dealCode) },
						});

				// The description follows the same key pattern with the description suffix.
				lineItem.Description = this.Translator[TranslationConstants.PRODUCT_PRICE_LINE_ITEM_TITLE_PREFIX + lineItem.Type.ToString().ToUpperInvariant() + TranslationConstants.PRODUCT_PRICE_LINE_ITEM_DESCRIPTION_SUFFIX];
				// Only the activation fee gets an explanatory tooltip.
				lineItem.Tooltip = lineItem.Type == LineItemPriceType.ActivationFee
					? this.Translator[TranslationConstants.PRODUCT_PRICE_LINE_ITEM_MEMBERSHIP_FEE_EXPLANATION]
					: null;
				// Line item prices are shown excluding tax.
				lineItem.PriceFormatted = lineItem.Price.AmountExTax.ToPriceFormat(lineItem.Price.Currency);

				lineItems.Add(lineItem);
			}

			// add total price
			lineItems.Add(new ProductPriceLineItem
			{
				Title = this.Translator[TranslationConstants.PURCHASE_REVIEW_TOTAL_DUE_LABEL],
				Description = this.Translator[TranslationConstants.MEMBERSHIP_TYPE_VAT_AMOUNT_EXCLUDING_PROMOTION],
				Price = this.initialTotalPrice.InitialTotalPrice,
				PriceFormatted = this.initialTotalPrice.InitialTotalPrice.Tax.ToPriceFormat(this.initialTotalPrice.InitialTotalPrice.Currency),
			});

			// if upgrade add paymentcard info too
			if (this.IsMembershipUpgradeExisting && this.paymentCard != null)
			{
				lineItems.Add(new ProductPriceLineItem
				{
					Title = this.Translator[TranslationConstants.PURCHASE_REVIEW_PAYMENT_METHOD_LABEL],
					PriceFormatted = this.paymentCard.CardTypeName + " ending in " + this.paymentCard.CardNumberLast4 + " - " + this.paymentCard.CardHolder,
				});
			}

			// A single assignment publishes the finished list with one change notification.
			this.PriceLineItems = lineItems;
		}

		/// <summary>
		/// Loads the customer's default payment card.
		/// </summary>
		/// <param name="cancellationToken">The cancellation token.</param>
		/// <returns>Task.</returns>
		private async Task LoadPaymentDetails(CancellationToken cancellationToken = default)
		{
			// Asks for the customer's own list of payment methods.
			var request = new GetPaymentMethodsRequest
			{
				ListType = PaymentMethodsListType.Customer,
			};

			var response = await this.ProcessRequest(
				() =>
				this.paymentRemoteService.GetPaymentMethods(request, cancellationToken),
				null,
				false);

			// Takes the first entry whose card is marked default. If there is none, or the call
			// fails, paymentCard is left unchanged.
			if (response.IsSuccessful && response.Data != null)
			{
				var paymentCard = response.Data.FirstOrDefault(
					p => p.PaymentCard != null && p.PaymentCard.IsDefault);

				if (paymentCard != null)
				{
					this.paymentCard = paymentCard.PaymentCard;
				}
			}
		}

		/// <summary>
		/// Gets the default payment method for centre based on the tagging in server,
		/// falling back to the customer's default payment card.
		/// </summary>
		/// <param name="cancellationToken">The cancellation token.</param>
		/// <returns>Task.</returns>
		private async Task GetDefaultPaymentMethod(CancellationToken cancellationToken = default)
		{
			// Per-centre default payment methods are tried before the customer-wide default.
			var centreDefaultPaymentResponse = await this.ProcessRequest(
				() =>
				this.paymentRemoteService.GetDefaultCentresPaymentMethods(cancellationToken),
				null,
				false);

			if (centreDefaultPaymentResponse.IsSuccessful && centreDefaultPaymentResponse.Data != null)
			{
				// Picks the first entry whose CentreNumber contains this centre's number in string
				// form.
				var currentCentreDefaultPaymentResponse = centreDefaultPaymentResponse.Data.FirstOrDefault(
					c => c.CentreNumber.Contains(this.centreNumber.ToString()));

				// The full method is fetched only when the centre entry names a method id, and a
				// card is taken only if that method carries one.
				if (currentCentreDefaultPaymentResponse?.DefaultPaymentMethod?.PaymentMethodId != null)
				{
					var paymentMethod = await this.ProcessRequest(
						() =>
						this.paymentRemoteService.GetPaymentMethod(
							currentCentreDefaultPaymentResponse.DefaultPaymentMethod.PaymentMethodType,
							currentCentreDefaultPaymentResponse.DefaultPaymentMethod.PaymentMethodId,
							cancellationToken),
						null,
						false);
					if (paymentMethod.IsSuccessful && paymentMethod.Data?.PaymentCard != null)
					{
						this.paymentCard = paymentMethod.Data.PaymentCard;
					}
				}
			}

			// Falls back to the customer's default card when the centre call fails, finds no
			// matching entry, or yields no card.
			if (this.paymentCard == null)
			{
				await this.LoadPaymentDetails(cancellationToken);
			}
		}
	}
}
