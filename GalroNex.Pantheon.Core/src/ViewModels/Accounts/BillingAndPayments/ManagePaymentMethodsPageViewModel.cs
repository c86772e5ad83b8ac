/*
 * Drives the page that lists a user's payment cards and direct debits and, separately, the default
 * payment method of each centre location. On navigation it fetches centre defaults, available
 * method types, the user's payment methods and countries, and caches them in fields; these are
 * then sorted, filtered and paged into Items, and the centre defaults are turned into location
 * groups paged into DefaultPaymentLocations. Tapping a location group expands it with nested
 * items. Each nested item's method comes from the cached list or is fetched one by one. Tapping a
 * nested item opens the replace page; on return, its result rewrites the matching centre default
 * and the locations are rebuilt.
 */
using GalroNex.Pantheon.Core.Abstractions.Application;
using GalroNex.Pantheon.Core.Abstractions.Base;
using GalroNex.Pantheon.Core.Abstractions.Contracts.Managers;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Common.ViewModels.Popups;
using GalroNex.Pantheon.Core.Extensions.Extensions;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.Components;
using GalroNex.Pantheon.Core.ViewModels.Filters.Sort;
using GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments;
using GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments.DirectDebit;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Forms.Internals;

namespace GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments
{
	/// <summary>
	/// View-model Manage Payment Methods page
	/// This handles the business logic of the PaymentsMethodsPage, which is
	/// responsible for managing Payment Methods
	/// </summary>
	public sealed class ManagePaymentMethodsPageViewModel : BasePaymentMethodsViewModel
	{
		/// <summary>
		/// Supplies the Countries list used for location flags. Countries are loaded only while
		/// HasCountries is false.
		/// </summary>
		private readonly ICountryManager _countryManager;
		/// <summary>
		/// One entry per centre and financial account, holding its default and pending default
		/// method. Null until the first successful fetch. It feeds both the default-location text
		/// on list rows and the location groups.
		/// </summary>
		private IEnumerable<CentreDefaultPaymentMethods> _centreDefaultPaymentMethods;
		/// <summary>
		/// Starts empty so sorting and filtering work before any fetch. Each successful fetch
		/// replaces it, and SortDirectDebits replaces it with a reordered copy.
		/// </summary>
		private List<DirectDebitModel> _directDebits;
		/// <summary>
		/// Fetched once; while non-null the remote call is skipped. It is also handed to the add
		/// page.
		/// </summary>
		private List<PaymentMethodType> _availablePaymentMethods;
		private ObservableRangeCollection<PaymentsLocationGroupItem> _defaultPaymentLocations;
		/// <summary>
		/// Full response of the last successful fetch, kept so expanding a location can resolve
		/// default methods without extra calls.
		/// </summary>
		private IEnumerable<GetPaymentMethodResponse> _cachedPaymentMethods;
		/// <summary>
		/// Every location group built so far; DefaultPaymentLocations shows a growing prefix of it.
		/// </summary>
		private List<PaymentsLocationGroupItem> _userLocations;
		private bool _isLocationPaymentsLoading;


		/// <summary>
		/// Initializes the view-model with its services
		/// </summary>
		public ManagePaymentMethodsPageViewModel(IBaseService baseService,
												 IPaymentRemoteService paymentRemoteService,
												 ICountryManager countryManager,
												 IUiConfigurationRemoteService uiConfigurationRemoteService) 
			: base(baseService, paymentRemoteService, uiConfigurationRemoteService, true)
		{
			HasBottomNavigationBar = true;
			_countryManager = countryManager;
			_directDebits = new List<DirectDebitModel>();
			AddPaymentMethodCommand = new CustomAsyncCommand(OnAddNewPaymentMethodTappedAsync);
			// Despite its name, this command expands a tapped location group.
			CountrySelectedCommand = new CustomAsyncCommand<object>(OnEditPaymentItemAsync);
			LoadMoreLocationsCommand = new Xamarin.Forms.Command(OnLoadMoreLocationsCommand);
			DefaultPaymentLocations = new ObservableRangeCollection<PaymentsLocationGroupItem>();
			_userLocations = new List<PaymentsLocationGroupItem>();
			// Tapping a nested location item opens the replace page with candidate methods.
			PaymentItemTappedCommand = new CustomAsyncCommand<BasePaymentItemViewModel>(EditPaymentItemAsync);

			_countryManager.Init(this);
		}

		#region Properties

		/// <summary>
		/// Returns whether the "Add" button should be shown,
		/// which is true if Direct Debit or Payment Card methods are available
		/// </summary>
		public bool HasAvailablePaymentMethods => _availablePaymentMethods != null
												  && (_availablePaymentMethods.Contains(PaymentMethodType.PaymentCard)
												  || _availablePaymentMethods.Contains(PaymentMethodType.DirectDebit));

		/// <summary>
		/// Indicates whether it is necessary to display an initial loading indicator to cover all page except header
		/// </summary>
		public bool InitialLoadComplete
		{
			get => _initialLoadComplete;
			set
			{
				// The extra notification below is raised even when SetProperty found the value
				// unchanged.
				SetProperty(ref _initialLoadComplete, value);
				OnPropertyChanged();
			}
		}

		/// <summary>
		/// Indicates whether a Payment methods are in process
		/// </summary>
		public bool IsLocationPaymentsLoading
		{
			get => _isLocationPaymentsLoading;
			set => SetProperty(ref _isLocationPaymentsLoading, value);
		}

		/// <summary>
		/// The text to show when a search returns 0 results
		/// </summary>
		public string NoResultsText =>
			FiltersCount > 0 ? Translator[PagePaymentMethods.lblNoMatchingPaymentMethods] : Translator[PagePaymentMethods.lblNoPaymentsAvailable];

		/// <summary>
		/// Reads Items directly, so callers raise this notification by hand after every change to
		/// Items.
		/// </summary>
		public bool NoPaymentMethodsAvailable => Items.Count == 0;

		/// <summary>
		/// False whenever any filter is active, whatever the number of locations.
		/// </summary>
		public bool NoLocationsAvailable => FiltersCount == 0 && _userLocations.Count == 0;

		public IAsyncCommand<BasePaymentItemViewModel> PaymentItemTappedCommand { get; set; }

		public ObservableRangeCollection<PaymentsLocationGroupItem> DefaultPaymentLocations
		{
			get => _defaultPaymentLocations;
			set => SetProperty(ref _defaultPaymentLocations, value);
		}

		/// <summary>
		/// For example, with 23 groups built and 10 shown this is true, and it turns false once all
		/// 23 are shown.
		/// </summary>
		public bool CanLoadMoreLocations => _userLocations.Count > DefaultPaymentLocations.Count;

		#endregion

		#region Commands

		public IAsyncCommand AddPaymentMethodCommand { get; }

		public IAsyncCommand<object> CountrySelectedCommand { get; }

		public ICommand LoadMoreLocationsCommand { get; }

		#endregion

		#region Methods

		/// <summary>
		/// Always allowed here; ExecuteLoadNextPageCommand itself stops on IsBusy or a false
		/// CanLoadMore.
		/// </summary>
		public override bool CanExecuteLoadMoreCommand() => true;

		public override async Task OnNavigatedToAsync(INavigationParameters navigationParameters, CancellationToken cancellationToken)
		{
			await base.OnNavigatedToAsync(navigationParameters, cancellationToken);
			// The payment list load runs before the location step, because that step reads
			// _centreDefaultPaymentMethods fetched here.
			await LoadPaymentMethodsAsync(navigationParameters, cancellationToken);
			await GetPaymentMethodListPageNavigationParametersAsync(navigationParameters, cancellationToken);
		}

		public override async Task ExecuteRefreshCommand()
		{
			// Ignores a refresh while one is running, so overlapping pulls do not interleave
			// state.
			if (IsRefreshDataInProcess)
			{
				return;
			}

			try
			{
				IsRefreshDataInProcess = true;
				OnPropertyChanged(nameof(NoPaymentMethodsAvailable));

				// Countries are not reloaded on refresh. The other two fetchers only hit the API
				// while _shouldReloadFromApi is true, and every page load sets it.
				var apiRequestHandlers = new Func<Task<ResponseData>>[]
				{
					() => GetDefaultCentrePaymentMethodsAsync(),
					() => GetAvailablePaymentMethodsAsync(),
					() => GetPaymentMethodsAsync()
				};

				await ProcessRequests(null, apiRequestHandlers);

				await ReloadData(default);

				// The bound collection is replaced on the main thread. _userLocations is then
				// cleared so LoadLocations rebuilds rather than appends duplicates.
				await DeviceExtensions.InvokeOnMainThreadAsync(() =>
				{
					DefaultPaymentLocations = new ObservableRangeCollection<PaymentsLocationGroupItem>();
				});

				_userLocations = new List<PaymentsLocationGroupItem>();
				LoadLocations();
			}
			finally
			{
				// Runs even when a request throws, so the page never stays stuck in the refreshing
				// state.
				IsRefreshDataInProcess = false;
				IsRefreshing = false;
				OnPropertyChanged(nameof(NoPaymentMethodsAvailable));
			}
		}

		/// <summary>
		/// A forward navigation always does a full load. A back navigation takes one of three
		/// paths: it swaps in an edited card, or resets paging and reloads when
		/// shouldExecuteInitialCall is set, or else keeps the current list.
		/// </summary>
		private async Task LoadPaymentMethodsAsync(INavigationParameters navigationParameters, CancellationToken cancellationToken)
		{
			if (navigationParameters.NavigationMode == NavigationMode.Back)
			{
				if (navigationParameters.TryGetValue(PagePaymentMethods.EditPaymentMethod, out PaymentCard editedCard))
				{
					// The edited card goes back at the same index, so the list order is kept and
					// no API call is made.
					var existingCard = _cards.Find(card => card.Id == editedCard.Id);
					var index = _cards.IndexOf(existingCard);
					_cards.RemoveAt(index);
					_cards.Insert(index, editedCard);

					await ReloadData(cancellationToken);
					return;
				}

				// A missing key leaves the flag false, so a plain back navigation returns here
				// without reloading.
				navigationParameters.TryGetValue(PagePaymentsListAdd.shouldExecuteInitialCall, out bool shouldExecuteInitialCall);
				if (!shouldExecuteInitialCall)
				{
					return;
				}

				// Resets paging to page 0 and sets the reload and re-sort flags, so the load below
				// rebuilds everything from the API.
				Items = new ObservableRangeCollection<PaymentItemViewModel>();
				_shouldReloadFromApi = true;
				CanLoadMore = true;
				_currentPage = 0;
				_shouldSortAndFilter = true;
				OnPropertyChanged(nameof(NoPaymentMethodsAvailable));
			}

			ShowLoader(false, null, true);

			// Countries are included here so flag images are available when location groups are
			// built.
			var apiRequestHandlers = new Func<Task<ResponseData>>[]
			{
				() => GetDefaultCentrePaymentMethodsAsync(cancellationToken),
				() => GetAvailablePaymentMethodsAsync(cancellationToken),
				() => GetPaymentMethodsAsync(cancellationToken),
				() => GetLocationsAsync(cancellationToken)
			};

			await ProcessRequests(null, apiRequestHandlers);
			// Passing false makes the first page replace Items instead of appending.
			await ExecuteLoadNextPageCommand(false);

			HideLoader(true);
			OnPropertyChanged(nameof(NoPaymentMethodsAvailable));
		}

		/// <summary>
		/// Loads countries on the first call only. Later calls report status 200 with no data.
		/// </summary>
		private async Task<ResponseData> GetLocationsAsync(CancellationToken token = default)
		{
			if (!_countryManager.HasCountries)
			{
				var responseData = await _countryManager.LoadCountries(token);
				return responseData;
			}

			return new ResponseData(200, null);
		}

		/// <summary>
		/// Skips the call unless _shouldReloadFromApi is set. A failed response leaves the previous
		/// defaults in place but is still returned to the caller.
		/// </summary>
		private async Task<ResponseData> GetDefaultCentrePaymentMethodsAsync(CancellationToken token = default)
		{
			if (_shouldReloadFromApi)
			{
				var responseData = await _paymentRemoteService.GetDefaultCentresPaymentMethods(token);

				if (responseData != null && responseData.IsSuccessful)
				{
					_centreDefaultPaymentMethods = responseData.Data;
				}

				return responseData;
			}

			return new ResponseData(200, null);
		}

		/// <summary>
		/// After the first success the list is cached. A failure leaves it null, so the next call
		/// tries again.
		/// </summary>
		private async Task<ResponseData> GetAvailablePaymentMethodsAsync(CancellationToken token = default)
		{
			if (_availablePaymentMethods != null)
			{
				return new ResponseData() { StatusCode = 200 };
			}

			var response =
				await _paymentRemoteService.GetAvailableCompanyPaymentMethods(default(PaymentMethodsLocationType), null, token);

			if (response.IsSuccessful && response.Data != null)
			{
				_availablePaymentMethods = response.Data.ToList();

				// Raised on the main thread because it controls whether the Add button is shown.
				await DeviceExtensions.InvokeOnMainThreadAsync(() =>
				{
					OnPropertyChanged(nameof(HasAvailablePaymentMethods));
				});
			}

			return response;
		}

		/// <summary>
		/// Splits each returned entry into the direct-debit list and the card list. An entry
		/// holding both goes into both lists.
		/// </summary>
		private async Task<ResponseData> GetPaymentMethodsAsync(CancellationToken token = default)
		{
			if (!_shouldReloadFromApi)
			{
				return new ResponseData(200, null);
			}

			var request = new GetPaymentMethodsRequest()
				{ ListType = PaymentMethodsListType.AvailableUserPaymentMethods };

			var response =
				await _paymentRemoteService.GetPaymentMethods(request, token);

			if (response != null && response.IsSuccessful)
			{
				_cachedPaymentMethods = response.Data;
				_directDebits = response.Data
					.Where(r => r.DirectDebit != null)
					.Select(r => r.DirectDebit).ToList();

				_cards = response.Data
					.Where(r => r.PaymentCard != null)
					.Select(r => r.PaymentCard).ToList<IPaymentItem>();
			}

			return response;
		}

		/// <summary>
		/// Pages through _filteredPaymentMethods by _currentPage. For example, with a page size of
		/// 10 and 23 filtered items: page 0 replaces Items with items 0–9, page 1 appends 10–19,
		/// page 2 appends 20–22. Items then holds 23, so CanLoadMore turns false.
		/// </summary>
		protected override async Task ExecuteLoadNextPageCommand(bool isLoadingMore)
		{
			if (IsBusy || !CanLoadMore)
			{
				return;
			}

			// The busy scope is disposed when the method ends, on every path.
			using var loader = Busy();

			// Recomputes the filtered list only when _shouldSortAndFilter is set; later pages
			// reuse the same list.
			SortAndFilterPaymentMethods();
			// Set after each page load, so the next refresh fetches fresh data from the API.
			_shouldReloadFromApi = true;

			await DeviceExtensions.InvokeOnMainThreadAsync(() =>
			{
				var newItems = _filteredPaymentMethods
							   .Skip(_currentPage * _pageSize).Take(_pageSize);
				
				if (isLoadingMore)
				{
					Items.AddRange(newItems);
				}
				else
				{
					Items.ReplaceRange(newItems);
				}

				InitialLoadComplete = true;
				OnPropertyChanged(nameof(NoPaymentMethodsAvailable));
			});

			// Computed after the main-thread update has finished, so Items.Count includes the new
			// page.
			CanLoadMore = Items.Count != _filteredPaymentMethods.Count;

			// Update the index for next page load
			_currentPage++;
		}

		/// <summary>
		/// Rebuilds _filteredPaymentMethods with direct debits first, then cards, each in the
		/// chosen date order. The flag is cleared first, so the rebuild happens once per request.
		/// </summary>
		private void SortAndFilterPaymentMethods()
		{
			// Re-order the list from the api, if needed
			if (_shouldSortAndFilter)
			{
				_shouldSortAndFilter = false;
				_filteredPaymentMethods.Clear();

				// if we have at least one direct debit
				if (!_directDebits.IsNullOrEmpty())
				{
					// Sort the base list
					SortDirectDebits();
					var filteredDirectDebits = FilterDirectDebits();
					_filteredPaymentMethods.AddRange(filteredDirectDebits.Select(AddFilterModelDirectDebit));
				}

				// if we have at least one payment card
				if (!_cards.IsNullOrEmpty())
				{
					// Sort the base list
					SortCards();
					var filteredCards = FilterCards();
					_filteredPaymentMethods.AddRange(filteredCards.Select(AddFilterModelPaymentCard));
				}
			}
		}

		/// <summary>
		/// Direct-debit rows get a remove command but no edit command. Their text lists the centres
		/// where the debit is the active default, then those where it is the pending default, one
		/// per line.
		/// </summary>
		private PaymentItemViewModel AddFilterModelDirectDebit(DirectDebitModel directDebit)
		{
			var item = new PaymentItemViewModel(directDebit, Translator);
			item.RemoveCommand = _removePaymentMethodCommand;

			var defaultCentres = LoadDefaultAndPendingOpCentreCountries(directDebit.Id).ToList();
			item.DefaultPaymentsText = defaultCentres.Any()
				? string.Join(Environment.NewLine, defaultCentres)
				: string.Empty;

			return item;
		}

		/// <summary>
		/// Card rows get both remove and edit commands. Their text lists the centres whose default
		/// is this card.
		/// </summary>
		private PaymentItemViewModel AddFilterModelPaymentCard(IPaymentItem paymentCard)
		{
			var item = new PaymentItemViewModel(paymentCard, Translator);
			item.RemoveCommand = _removePaymentMethodCommand;
			item.EditCommand = _editCardCommand;

			var defaultCentres = LoadDefaultOpsCentreCountries(paymentCard.Id).ToList();
			item.DefaultPaymentsText = defaultCentres.Any()
				? string.Join(Environment.NewLine, defaultCentres)
				: string.Empty;

			return item;
		}

		/// <summary>
		/// A type filter without DirectDebit returns nothing. The status filter keeps non-pending
		/// debits only if Active is selected, and pending ones only if Pending is selected. For
		/// example, Statuses = {Pending} removes every non-pending debit, and a status set
		/// containing neither value removes all.
		/// </summary>
		private IEnumerable<DirectDebitModel> FilterDirectDebits()
		{
			// if we have no filtering applied
			if (!FilterState.Types.Any() && !FilterState.Statuses.Any())
			{
				return _directDebits;
			}

			// Works on a copy so RemoveAll never alters _directDebits.
			var filteredDirectDebits = _directDebits.ToList();

			// filter by direct debit
			if (FilterState.Types.Any() && !FilterState.Types.Contains(PaymentMethodType.DirectDebit))
			{
				return Enumerable.Empty<DirectDebitModel>();
			}

			// if we've selected any type of filter
			if (FilterState.Statuses.Any())
			{
				// remove the active
				if (!FilterState.Statuses.Contains(PaymentMethodStatus.Active))
				{
					filteredDirectDebits.RemoveAll(item => !item.IsPending);
				}

				// remove the pending
				if (!FilterState.Statuses.Contains(PaymentMethodStatus.Pending))
				{
					filteredDirectDebits.RemoveAll(item => item.IsPending);
				}
			}

			return filteredDirectDebits;
		}

		private void SortDirectDebits()
		{
			// Orders by CreateDate. LINQ ordering is stable, so debits with equal dates keep their
			// previous relative order.
			_directDebits = SortModel.SortDirection.Value == SortDirection.Descending.Value
				? _directDebits.OrderByDescending(x => x.CreateDate).ToList()
				: _directDebits.OrderBy(x => x.CreateDate).ToList();
		}

		private void SortCards()
		{
			// Same date ordering as for direct debits, applied to the card list.
			_cards = SortModel.SortDirection.Value == SortDirection.Descending.Value
				? _cards.OrderByDescending(x => x.CreateDate).ToList()
				: _cards.OrderBy(x => x.CreateDate).ToList();
		}

		/// <summary>
		/// Returns an empty list when the defaults are not loaded or the id fails IsValid. A null
		/// name from GetOpsCentreNameOr becomes an empty line in string.Join.
		/// </summary>
		private IEnumerable<string> LoadDefaultOpsCentreCountries(string paymentCardId)
		{
			if (_centreDefaultPaymentMethods.IsNullOrEmpty() || !paymentCardId.IsValid())
			{
				return Enumerable.Empty<string>();
			}

			return _centreDefaultPaymentMethods.Where(centre =>
														   centre.DefaultPaymentMethod != null
														   && centre.DefaultPaymentMethod.PaymentMethodType ==
														   PaymentMethodType.PaymentCard
														   && centre.DefaultPaymentMethod.PaymentMethodId ==
														   paymentCardId)
													   .Select(centre => GetOpsCentreNameOr(centre));
		}

		/// <summary>
		/// Active matches come before pending ones. A centre matching both conditions appears
		/// twice.
		/// </summary>
		private IEnumerable<string> LoadDefaultAndPendingOpCentreCountries(string directDebitId)
		{
			if (_centreDefaultPaymentMethods.IsNullOrEmpty() || !directDebitId.IsValid())
			{
				return Enumerable.Empty<string>();
			}

			var activeDefaultDdCentres = _centreDefaultPaymentMethods
				.Where(centre => IsDefaultDirectDebit(centre, directDebitId))
				.Select(centre => GetOpsCentreNameOr(centre));

			var pendingDefaultDdCentres = _centreDefaultPaymentMethods
				.Where(centre => IsPendingDefaultDirectDebit(centre, directDebitId))
				.Select(centre => GetOpsCentreNameOr(centre));

			return activeDefaultDdCentres.Concat(pendingDefaultDdCentres);
		}

		/// <summary>
		/// Returns centre name or if it's OPS centre, return country name
		/// </summary>
		private static string GetOpsCentreNameOr(CentreDefaultPaymentMethods centreDefaultPaymentMethods)
		{
			// A null IsOpsCentre counts as false, so a centre with no name and no OPS flag yields
			// null.
			return centreDefaultPaymentMethods.CentreName ?? (centreDefaultPaymentMethods.IsOpsCentre.GetValueOrDefault() ?
						   centreDefaultPaymentMethods.CountryName :
						   null);
		}

		/// <summary>
		/// Checks whether it's the default direct debit of the centre
		/// </summary>
		private static bool IsDefaultDirectDebit(CentreDefaultPaymentMethods centreDefaultPaymentMethods,
											string directDebitId)
		{
			return centreDefaultPaymentMethods.DefaultPaymentMethod != null &&
				   centreDefaultPaymentMethods.DefaultPaymentMethod.PaymentMethodType ==
				   PaymentMethodType.DirectDebit
				   && centreDefaultPaymentMethods.DefaultPaymentMethod.PaymentMethodId == directDebitId;
		}

		/// <summary>
		/// Checks whether it's the pending default direct debit of the centre
		/// </summary>
		private static bool IsPendingDefaultDirectDebit(CentreDefaultPaymentMethods centreDefaultPaymentMethods,
											string directDebitId)
		{
			// The null-conditional operator covers both a missing default and a missing pending
			// default.
			return centreDefaultPaymentMethods.DefaultPaymentMethod?.PendingDefaultPaymentMethod is not null
				   && centreDefaultPaymentMethods.DefaultPaymentMethod.PendingDefaultPaymentMethod.PaymentMethodType == PaymentMethodType.DirectDebit
				   && centreDefaultPaymentMethods.DefaultPaymentMethod.PendingDefaultPaymentMethod.PaymentMethodId == directDebitId;
		}

		/// <summary>
		/// The add page receives the cached available method types, which may be null if that fetch
		/// has not succeeded.
		/// </summary>
		private async Task OnAddNewPaymentMethodTappedAsync()
		{
			var parameters =
				new NavigationParameters()
				{
					{ PagePaymentMethods.BackTitle, UserContext.HomeLocation },
					{ PagePaymentMethods.AvailablePaymentMethods, _availablePaymentMethods },
					{ PagePaymentMethods.IsDownNavigation, true }
				};

			await NavigationService.NavigateAsync<AddPaymentMethodPageViewModel>(parameters);
		}

		/// <summary>
		/// Only cards are checked with the server; direct debits always return false without a
		/// call. When CanDelete is false, the statuses are checked in order and the first match
		/// shows its popup. A status list matching none of them still allows removal.
		/// </summary>
		protected override async Task<bool> CanBeRemoved(PaymentItemViewModel itemViewModel)
		{
			ShowLoader(true, null, true);

			ResponseData<RemovePaymentMethodResponse> responseData = null;

			if (itemViewModel.PaymentType == PaymentMethodType.PaymentCard)
			{
				responseData = await _paymentRemoteService.DeletePaymentCard(itemViewModel.Id, true);
			}
			else if (itemViewModel.PaymentType == PaymentMethodType.DirectDebit)
			{
				// The loader shown above is hidden before this early return.
				HideLoader(true);
				return false;
			}

			HideLoader(true);

			// A null or failed response shows a generic error toast and blocks removal.
			if (responseData == null || !responseData.IsSuccessful)
			{
				ToastService.Error(null, Translator[CommonStrings.lblSomethingWentWrongTryLater]);

				return false;
			}

			if (responseData.Data.CanDelete)
			{
				return true;
			}

			// Last rent or additional-charge payment: the popup offers Replace, which opens the
			// add page.
			if ((responseData.Data.OperationStatus.Contains(DeletePaymentMethodOperationStatus.LastRentPayment)
				|| responseData.Data.OperationStatus.Contains(DeletePaymentMethodOperationStatus.LastAdditionalChargePayment)))
			{
				var removedParameters = new NavigationParameters()
				{
					{ CommonStrings.ePopupTitle, Translator.Translate(CommonStrings.lblCannotRemove, letterCase:LetterCase.Sentence) },
					{ CommonStrings.ePopupMessage, Translator[PagePaymentMethods.lblCannotDeleteAsLastPayment] },
					{ CommonStrings.ePopupConfirmButtonText, Translator[PagePaymentMethods.lblReplace] },
					{ CommonStrings.ePopupCancelButtonText, Translator[CommonStrings.btnCancel] },
					{ CommonStrings.ePopupResult, Translator[CommonStrings.btnClose] }
				};

				var result = await PopupService.ShowPopupWithResult<ConfirmationPopupPageViewModel, bool>(removedParameters);

				if (result)
				{
					await OnAddNewPaymentMethodTappedAsync();
				}

				return false;
			}

			// A method still pending processing can only be acknowledged with OK.
			if (responseData.Data.OperationStatus.Contains(DeletePaymentMethodOperationStatus.PendingPaymentMethodProcessing))
			{
				var removedParameters = new NavigationParameters()
				{
					{ CommonStrings.ePopupTitle, Translator.Translate(CommonStrings.lblCannotRemove, letterCase:LetterCase.Sentence) },
					{ CommonStrings.ePopupMessage, Translator[PagePaymentMethods.lblCannotRemovePendingProcessing] },
					{ CommonStrings.ePopupConfirmButtonText, Translator[CommonStrings.btnOK] },
					{ CommonStrings.ePopupResult, Translator[CommonStrings.btnClose] }
				};

				await PopupService.ShowPopupWithResult<ConfirmationPopupPageViewModel, bool>(removedParameters);

				return false;
			}

			// A centre default: confirming opens the add page so a replacement can be added first.
			if (responseData.Data.OperationStatus.Contains(DeletePaymentMethodOperationStatus.DefaultPaymentMethod))
			{
				var removedParameters = new NavigationParameters()
				{
					{ CommonStrings.ePopupTitle, Translator.Translate(CommonStrings.lblCannotRemove, letterCase:LetterCase.Sentence) },
					{ CommonStrings.ePopupMessage, Translator[PagePaymentMethods.lblCannotDeleteAsLastPayment] },
					{ CommonStrings.ePopupConfirmButtonText, Translator[CommonStrings.btnConfirm] },
					{ CommonStrings.ePopupCancelButtonText, Translator[CommonStrings.btnCancel] },
					{ CommonStrings.ePopupResult, Translator[CommonStrings.btnClose] }
				};

				var result = await PopupService.ShowPopupWithResult<ConfirmationPopupPageViewModel, bool>(removedParameters);

				if (result)
				{
					await OnAddNewPaymentMethodTappedAsync();
				}

				return false;
			}

			return true;
		}

		/// <summary>
		/// Expands a group only once; non-group arguments and already expanded groups are ignored.
		/// It selects centres matching the group's country name and financial account. It resolves
		/// their default methods, then builds one nested item per centre: a placeholder when there
		/// is no default id or its method cannot be found, and a full payment row otherwise.
		/// </summary>
		private async Task OnEditPaymentItemAsync(object item)
		{
			var paymentsLocationGroupItem = item as PaymentsLocationGroupItem;
			if (paymentsLocationGroupItem is null || paymentsLocationGroupItem.Expanded)
			{
				return;
			}

			IsLocationPaymentsLoading = true;
			bool otherAdminDefaultPaymentSelected = false;

			var selectedCentres = _centreDefaultPaymentMethods
									.Where(w => w.CountryName == paymentsLocationGroupItem.CountryName
												&& w.FinancialAccountId == paymentsLocationGroupItem.AccountId)
									.ToList();

			var defaultPaymentMethodTasks = GetDefaultPaymentMethodListAsync(selectedCentres);

			var defaultPaymentMethods = await defaultPaymentMethodTasks;

			var nestedPaymentItems = new List<BasePaymentItemViewModel>(selectedCentres.Select(centreDefaultPaymentMethod =>
			{
				// Parses the first centre number. A missing or non-numeric value gives 0.
				_ = int.TryParse(centreDefaultPaymentMethod.CentreNumber.FirstOrDefault(), out int locationNumber);

				if (centreDefaultPaymentMethod.DefaultPaymentMethod is null ||
				    centreDefaultPaymentMethod.DefaultPaymentMethod.PaymentMethodId is null)
				{
					return CreateRemovedPaymentItem(centreDefaultPaymentMethod, locationNumber);
				}

				// Null entries, left by failed fetches, are skipped when matching by id.
				GetPaymentMethodResponse centrePaymentMethod =
					defaultPaymentMethods.FirstOrDefault(p =>
						p!=null && p.GetId() == centreDefaultPaymentMethod.DefaultPaymentMethod.PaymentMethodId);

				if (centrePaymentMethod == null)
				{
					// Marks that another administrator set the default when this centre's method
					// is not found among lookups that returned anything.
					if (defaultPaymentMethods.Any())
					{
						otherAdminDefaultPaymentSelected = true;
					}

					return CreateRemovedPaymentItem(centreDefaultPaymentMethod, locationNumber);
				}

				var defaultItem = new PaymentItemViewModel(centrePaymentMethod.GetAvailablePaymentItem(), Translator)
				{
					SubLocationName = GetSubLocationName(centreDefaultPaymentMethod),
					SubLocationNumber = locationNumber,
					AccountId = centreDefaultPaymentMethod.Account.Id,
					PrimaryFinancialAccountId = centreDefaultPaymentMethod.FinancialAccountId,
					PaymentProviderId = centreDefaultPaymentMethod.PaymentProviderId
				};

				return defaultItem;
			}));

			paymentsLocationGroupItem.NestedPaymentItems = nestedPaymentItems;
			paymentsLocationGroupItem.Expanded = true;
			paymentsLocationGroupItem.OtherAdminAddedDefaultPaymentMethod = otherAdminDefaultPaymentSelected;

			IsLocationPaymentsLoading = false;

			// Awaits one lookup at a time, only for centres that have a default id. The cache is
			// tried before the remote call. A failed fetch still adds a null entry.
			async Task<IEnumerable<GetPaymentMethodResponse>> GetDefaultPaymentMethodListAsync(List<CentreDefaultPaymentMethods> centreDefaultPaymentMethods)
			{
				var defaultPaymentMethods = new List<GetPaymentMethodResponse>();

				foreach (var centreDefaultPaymentMethod in centreDefaultPaymentMethods)
				{
					if (centreDefaultPaymentMethod.DefaultPaymentMethod is null ||
						centreDefaultPaymentMethod.DefaultPaymentMethod.PaymentMethodId is null)
					{
						continue;
					}

					GetPaymentMethodResponse response = _cachedPaymentMethods
															?.FirstOrDefault(w => w.GetId() ==
																centreDefaultPaymentMethod.DefaultPaymentMethod.PaymentMethodId);

					if (response is null)
					{
						response = await GetPaymentMethodAsync(
							centreDefaultPaymentMethod.DefaultPaymentMethod.PaymentMethodType,
							centreDefaultPaymentMethod.DefaultPaymentMethod.PaymentMethodId);
					}

					defaultPaymentMethods.Add(response);
				}

				return defaultPaymentMethods;
			}
		}

		/// <summary>
		/// The placeholder keeps the location and account ids so the replace page can still target
		/// this centre.
		/// </summary>
		private BasePaymentItemViewModel CreateRemovedPaymentItem(CentreDefaultPaymentMethods centreDefaultPaymentMethod, int locationNumber)
		{
			return new BasePaymentItemViewModel()
			{
				SubLocationName = GetSubLocationName(centreDefaultPaymentMethod),
				SubLocationNumber = locationNumber,
				AccountId = centreDefaultPaymentMethod.Account.Id,
				PrimaryFinancialAccountId = centreDefaultPaymentMethod.FinancialAccountId,
				PaymentProviderId = centreDefaultPaymentMethod.PaymentProviderId,
				PlaceHolderText = Translator[PagePaymentMethods.lblDefaultPaymentMethodRemoved]
			};
		}

		/// <summary>
		/// Failed or null responses give null, which callers treat as not found.
		/// </summary>
		private async Task<GetPaymentMethodResponse> GetPaymentMethodAsync(PaymentMethodType paymentMethodType, string paymentMethodId)
		{
			var responseData = await ProcessRequest(async () =>
				await _paymentRemoteService.GetPaymentMethod(paymentMethodType, paymentMethodId));

			return responseData != null && responseData.IsSuccessful
				? responseData.Data
				: null;
		}

		/// <summary>
		/// A centre with no name is shown with the company-default location label.
		/// </summary>
		private string GetSubLocationName(CentreDefaultPaymentMethods centreDefaultPaymentMethods)
		{
			if (centreDefaultPaymentMethods.CentreName.IsNullOrEmpty())
			{
				return Translator[PagePaymentMethods.lblCompanyDefaultPaymentMethodLocation];
			}

			return centreDefaultPaymentMethods.CentreName;
		}

		/// <summary>
		/// Appends one group per centre, OPS centres first; OrderByDescending is stable, so the
		/// rest keep their order. The first page is added on the main thread without waiting.
		/// Callers must clear both location collections beforehand, or groups are duplicated.
		/// </summary>
		private void LoadLocations()
		{
			// With no defaults, only the empty-state properties are notified.
			if (_centreDefaultPaymentMethods.IsNullOrEmpty())
			{
				OnPropertyChanged(nameof(NoLocationsAvailable));
				OnPropertyChanged(nameof(CanLoadMoreLocations));
				return;
			}

			// Flag images match on three-letter ISO code and stay null for an unknown country. The
			// account-type key is formatted with the customer type id.
			_centreDefaultPaymentMethods
			   .OrderByDescending(w => w.IsOpsCentre.GetValueOrDefault())
			   .Select(w => w)
			   .ForEach(selectedDefaultItem => { _userLocations.Add(new PaymentsLocationGroupItem
				{
					CountryName = selectedDefaultItem.CountryName,
					CentreName = GetSubLocationName(selectedDefaultItem),
					AccountName = selectedDefaultItem.Account?.Name,
					AccountId = selectedDefaultItem.FinancialAccountId,

					AccountType = Translator[string.Format(PagePaymentMethods.lblAccountType, selectedDefaultItem.CustomerTypeId)],
					IconName = _countryManager.Countries.FirstOrDefault(f =>
							f.IsoCodeThreeLetter == selectedDefaultItem.CountryIsoCode)?.FlagImageName,
					HasNoPaymentCard = selectedDefaultItem.DefaultPaymentMethod?.PaymentMethodId == null
				}); });

			// Add some Payment Items for the initial load
			DeviceExtensions.InvokeOnMainThreadAndForget(() =>
			{
				DefaultPaymentLocations.AddRange(_userLocations.Take(_pageSize));

				OnPropertyChanged(nameof(NoLocationsAvailable));
				OnPropertyChanged(nameof(CanLoadMoreLocations));
			});
		}
		
		/// <summary>
		/// Appends the next slice after what is shown. For example, with 10 shown and 23 built it
		/// adds groups 10–19.
		/// </summary>
		private void OnLoadMoreLocationsCommand()
		{
			DefaultPaymentLocations.AddRange(_userLocations.Skip(DefaultPaymentLocations.Count).Take(_pageSize));

			OnPropertyChanged(nameof(CanLoadMoreLocations));
		}

		#endregion

		#region Private Methods

		/// <summary>
		/// Candidates are cards whose provider id matches (a null provider counts as -1) and direct
		/// debits on the same account. Every entry in _cards must be a PaymentCard here, since Cast
		/// throws otherwise.
		/// </summary>
		private async Task EditPaymentItemAsync(BasePaymentItemViewModel basePaymentItemViewModel)
		{
			var availablePaymentMethods = new List<GetPaymentMethodResponse>();

			_cards
				.Cast<PaymentCard>()
				.Where(w => w.PaymentProviderId.GetValueOrDefault(-1) == basePaymentItemViewModel.PaymentProviderId)
				.Select(s => s)
				.ForEach(s => availablePaymentMethods.Add(new GetPaymentMethodResponse()
					{ PaymentCard = s, PaymentMethodType = PaymentMethodType.PaymentCard }));

			_directDebits
				.Where(w => w.AccountId == basePaymentItemViewModel.AccountId)
				.ForEach(item => availablePaymentMethods.Add(new GetPaymentMethodResponse()
					{ DirectDebit = item, PaymentMethodType = PaymentMethodType.DirectDebit }));

			// A placeholder item uses the no-method key; a resolved PaymentItemViewModel uses the
			// replace key. This tells the replace page whether a current method exists.
			var key = PagePaymentMethods.NoPaymentMethodReplaceTitle;

			
			if (basePaymentItemViewModel is PaymentItemViewModel)
			{
				key = PagePaymentMethods.ReplacePaymentMethodTitle;
			}

			var navigationParameters = new NavigationParameters
			{
				{ key, basePaymentItemViewModel },
				{ PagePaymentMethods.IsDownNavigation, true},
				{ PagePaymentMethods.AvailablePaymentMethods , availablePaymentMethods}
			};

			await NavigationService.NavigateAsync<ReplacePaymentPageViewModel>(navigationParameters);
		}

		/// <summary>
		/// On return from the replace page with a chosen method, the matching centre default is
		/// patched and the locations are rebuilt. A back navigation without
		/// shouldExecuteInitialCall only hides the loader. Every other case rebuilds the locations
		/// from the current defaults.
		/// </summary>
		private async Task GetPaymentMethodListPageNavigationParametersAsync(INavigationParameters navigationParameters,
			CancellationToken cancellationToken)
		{
			ShowLoader(false, null, false);
			await base.OnNavigatedToAsync(navigationParameters, cancellationToken);

			if (navigationParameters.NavigationMode == NavigationMode.Back)
			{
				navigationParameters.TryGetValue(PagePaymentMethods.ReplacePaymentMethodTitle,
					out PaymentItemViewModel defaultPaymentMethod);

				if (defaultPaymentMethod is not null)
				{
					var defaultPaymentLocations =
						new List<CentreDefaultPaymentMethods>();

					// Every centre is copied to the new list; only the matching one is changed.
					foreach (var item in _centreDefaultPaymentMethods)
					{
						var centreNumber = item.CentreNumber.FirstOrDefault();

						// The centre is matched by its first centre number and its financial
						// account, the same pair that was used to build the item. A non-numeric
						// number does not match.
						if (centreNumber != null &&
							int.TryParse(centreNumber, out int parsedCentreNumber) &&
							parsedCentreNumber == defaultPaymentMethod.SubLocationNumber &&
							item.FinancialAccountId == defaultPaymentMethod.PrimaryFinancialAccountId)
						{
							// The whole DefaultPaymentMethod is replaced, so any pending default
							// on that centre is dropped.
							item.DefaultPaymentMethod = new PaymentMethodValue()
							{
								PaymentMethodId = defaultPaymentMethod.Id,
								PaymentMethodType = defaultPaymentMethod.PaymentType,
							};
						}

						defaultPaymentLocations.Add(item);
					}

					_centreDefaultPaymentMethods = defaultPaymentLocations;

					await DeviceExtensions.InvokeOnMainThreadAsync(() =>
					{
						DefaultPaymentLocations = new ObservableRangeCollection<PaymentsLocationGroupItem>();
					});

					_userLocations = new List<PaymentsLocationGroupItem>();

					LoadLocations();
					HideLoader(false);
					return;
				}

				navigationParameters.TryGetValue(PagePaymentsListAdd.shouldExecuteInitialCall, out bool shouldExecuteInitialCall);
				if (!shouldExecuteInitialCall)
				{
					HideLoader(false);
					return;
				}
			}

			// Forward navigations and initial-call returns rebuild the location groups from
			// scratch.
			await DeviceExtensions.InvokeOnMainThreadAsync(() =>
			{
				DefaultPaymentLocations = new ObservableRangeCollection<PaymentsLocationGroupItem>();
			});

			_userLocations = new List<PaymentsLocationGroupItem>();
			LoadLocations();
			HideLoader(false);
		}

		#endregion
	}
}
