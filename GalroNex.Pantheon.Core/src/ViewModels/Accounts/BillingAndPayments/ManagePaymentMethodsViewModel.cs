/*
 * Builds the list of a user's saved payment cards and direct debits shown on a
 * manage-payment-methods screen. On navigation or refresh it runs three remote requests through
 * ProcessRequests: default payment methods per centre, available company payment methods, and the
 * payment methods list. It then sorts the results by creation date, filters them with FilterState,
 * wraps each in a PaymentItemViewModel and shows them one page at a time. The flags
 * _shouldReloadFromApi and _shouldSortAndFilter decide when data is fetched again and when the
 * list is rebuilt. Removal asks the API whether a card may be deleted and can show popups that
 * lead to adding a payment method or switching to the Folders tab.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.CommunityToolkit.ObjectModel;
using GalroNex.Pantheon.Core.Abstractions.Contracts.Managers;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Core.Abstractions.Base;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.Components;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Extensions.Extensions;
using GalroNex.Pantheon.Core.Common.Enums;
using GalroNex.Pantheon.Core.Common.Managers;
using GalroNex.Pantheon.Core.Extensions;
using GalroNex.Pantheon.Core.Managers;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments;
using GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments.DirectDebit;
using GalroNex.Pantheon.Core.Common.ViewModels.Popups;
using GalroNex.Pantheon.Core.Abstractions.Application;
using GalroNex.Pantheon.Core.ViewModels.Filters.Sort;
using GalroNex.Pantheon.Models.Resources;


namespace GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments;
public class ManagePaymentMethodsViewModel : BasePaymentMethodsViewModel
{
	/// <summary>
	/// Per-centre default payment methods, used to fill each item's DefaultPaymentsText with the
	/// centres that use that method as their default.
	/// </summary>
	private IEnumerable<CentreDefaultPaymentMethods> _defaultCentresPaymentMethods;
	/// <summary>
	/// Starts empty rather than null, so SortAndFilterPaymentMethods can run before the first
	/// fetch.
	/// </summary>
	private List<DirectDebitModel> _directDebits;

	/// <summary>
	/// Stays null until the first successful fetch and is never fetched again after that, even on a
	/// pull-to-refresh.
	/// </summary>
	private List<PaymentMethodType> _availablePaymentMethods;

	readonly IAsyncCommand _addPaymentMethodCommand;

	/// <summary>
	/// Set by the owner of the tabs; CanBeRemoved calls it to switch to the Folders tab after a
	/// contract-related refusal.
	/// </summary>
	private Func<ManagePaymentPages, NavigationParameters, Task> _changeTab;

	public ManagePaymentMethodsViewModel(IBaseService baseService,
		IPaymentRemoteService paymentRemoteService,
		IUiConfigurationRemoteService uiConfigurationRemoteService)
		: base(baseService, paymentRemoteService, uiConfigurationRemoteService, true)
	{
		// An empty list means SortAndFilterPaymentMethods simply skips direct debits until data
		// arrives.
		_directDebits = new List<DirectDebitModel>();

		_addPaymentMethodCommand = new CustomAsyncCommand(AddNewPaymentMethodAsync);
	}

	public IAsyncCommand AddPaymentMethodCommand => _addPaymentMethodCommand;

	public Func<ManagePaymentPages, NavigationParameters, Task> ChangeTab
	{
		get => _changeTab;
		set => _changeTab = value;
	}

	/// <summary>
	/// Check if there are any available payment methods to add.
	/// </summary>
	public bool HasAvailablePaymentMethods => _availablePaymentMethods != null &&
	                                          (_availablePaymentMethods.Contains(
		                                           PaymentMethodType.CreditDebitCard) || _availablePaymentMethods.Contains(
		                                           PaymentMethodType.DirectDebit));

	/// <summary>
	/// Setting this also raises HasAvailablePaymentMethods, so bindings read it again once the
	/// first page has been shown.
	/// </summary>
	public bool InitialLoadComplete
	{
		get => _initialLoadComplete;
		set
		{
			SetProperty(ref _initialLoadComplete, value);
			OnPropertyChanged(nameof(HasAvailablePaymentMethods));
		}
	}

	public string NoResultsText
	{
		// With any active filter the generic NoResults text is used; with no filters
		// NoMatchingPaymentDetails is shown.
		get => FiltersCount > 0 ? Translator[AppResources.NoResults] : Translator[AppResources.NoMatchingPaymentDetails];
	}

	public override async Task OnNavigatedToAsync(INavigationParameters navigationParameters, CancellationToken cancellationToken)
	{
		await base.OnNavigatedToAsync(navigationParameters, cancellationToken);
		// On back navigation there are three cases: an updated card is swapped in place, the list
		// is fully reset, or nothing is reloaded.
		if (navigationParameters.NavigationMode == NavigationMode.Back)
		{
			if (navigationParameters.TryGetValue(ParameterNames.NewCardAdded, out PaymentCard cardData))
			{
				// Replacing the card at its old index keeps its position, instead of appending it
				// at the end of the list.
				var currentCard = _cards.Find(o => o.Id == cardData.Id);
				var currentIndex = _cards.IndexOf(currentCard);
				_cards.RemoveAt(currentIndex);
				_cards.Insert(currentIndex, cardData);
				await ReloadData();
				return;
			}
			else if (navigationParameters.TryGetValue(ParameterNames.ShouldResetList, out bool resetPaymentMethods) && resetPaymentMethods)
			{
				//A new payment card has been successfully added, or a card has been updated.
				Items = new ObservableRangeCollection<PaymentItemViewModel>();
				// Resetting these makes the following requests fetch from the API again and
				// rebuild the sorted and filtered list starting at page 0.
				_shouldReloadFromApi = true;
				CanLoadMore = true;
				_currentPage = 0;
				_shouldSortAndFilter = true;
			}
			else
			{
				//in case of Page navigated back but not having any new results added,we do not need reload data
				return;
			}
		}

		ShowLoader(false);
		// AvailablePaymentMethods returns at once once it has been cached, so on later visits only
		// the other two requests can reach the API.
		await ProcessRequests(null, new Func<Task<ResponseData>>[]
		{
			() => GetDefaultCentresPaymentMethods(cancellationToken),
			() => AvailablePaymentMethods(cancellationToken),
			() => GetPaymentCards(cancellationToken),
		});
		// Passing false replaces Items with the first page instead of appending to it.
		await ExecuteLoadNextPageCommand(false);
		HideLoader();
		OnPropertyChanged(nameof(IsRefreshing));
	}

	public override async Task ExecuteRefreshCommand()
	{
		// Ignores a refresh that arrives while one is already running.
		if (IsRefreshDataInProcess)
		{
			return;
		}

		try
		{
			// The finally block clears both flags even if a request throws, so refresh cannot stay
			// locked.
			IsRefreshDataInProcess = true;
			OnPropertyChanged(nameof(IsRefreshing));
			await ProcessRequests(null, new Func<Task<ResponseData>>[]
			{
				() => GetDefaultCentresPaymentMethods(),
				() => AvailablePaymentMethods(),
				() => GetPaymentCards(),
			});
			await ReloadData();
		}
		finally
		{
			IsRefreshDataInProcess = false;
			IsRefreshing = false;
			OnPropertyChanged(nameof(IsRefreshing));
		}
	}

	private async Task<ResponseData> AvailablePaymentMethods(CancellationToken ct = default)
	{
		// Returns a synthetic 200 when the list is already cached, so ProcessRequests sees success
		// without making a call.
		if (_availablePaymentMethods != null)
		{
			return new ResponseData { StatusCode = 200 };
		}
		
		var responseDataAvailablePaymentMethods = await _paymentRemoteService
		                                                .GetAvailableCompanyPaymentMethods(
			                                                PaymentMethodsLocationType.WithMyCompanyList, null, ct);

		if (responseDataAvailablePaymentMethods.IsSuccessful && responseDataAvailablePaymentMethods.Data != null)
		{
			// The property change is raised on the main thread because bound UI listens to
			// HasAvailablePaymentMethods.
			_availablePaymentMethods = responseDataAvailablePaymentMethods.Data.ToList();
			await DeviceExtensions.InvokeOnMainThreadAsync(OnPropertyChangedAvailablePaymentMethods);
		}

		return responseDataAvailablePaymentMethods;
	}

	private async Task<ResponseData> GetDefaultCentresPaymentMethods(CancellationToken ct = default)
	{
		// Skips the call with a synthetic 200 when the API reload is not armed;
		// ExecuteLoadNextPageCommand arms it again.
		if (!_shouldReloadFromApi)
		{
			return new ResponseData(200, null);
		}

		var directPaymentMethodResults = await _paymentRemoteService.GetDefaultCentresPaymentMethods(ct);

		// On failure the earlier defaults are kept, and the response is still returned so
		// ProcessRequests can react to it.
		if (directPaymentMethodResults != null && directPaymentMethodResults.IsSuccessful)
		{
			_defaultCentresPaymentMethods = directPaymentMethodResults.Data;
		}

		return directPaymentMethodResults;
	}

	private async Task<ResponseData> GetPaymentCards(CancellationToken ct = default)
	{
		if (!_shouldReloadFromApi)
		{
			return new ResponseData(200, null);
		}

		// A single response holds both kinds of payment method; each entry is sorted into direct
		// debits or cards by whichever property is not null.
		ResponseData<IEnumerable<GetPaymentMethodResponse>> paymentMethodResults = await _paymentRemoteService
																			  .GetPaymentMethods(
																				  new GetPaymentMethodsRequest { ListType = PaymentMethodsListType.PaymentCardType },
																				  ct);

		// If the call fails, both earlier lists stay as they were.
		if (paymentMethodResults != null && paymentMethodResults.IsSuccessful)
		{
			_directDebits = paymentMethodResults.Data
												.Where(item => item.DirectDebit != null)
												.Select(item => item.DirectDebit)
												.ToList();
			
			_cards = paymentMethodResults.Data
			                             .Where(item => item.PaymentCard != null)
			                             .Select(item => item.PaymentCard)
			                             .ToList<IPaymentItem>();
		}

		return paymentMethodResults;
	}

	protected override async Task ExecuteLoadNextPageCommand(bool isLoadingMore)
	{
		// Returns at once if a load is already running or every filtered item is already shown;
		// the busy scope below is held until the method returns.
		if (IsBusy || !CanLoadMore)
		{
			return;
		}

		using var busyIndicator = Busy();

		// Rebuilds the filtered list only when _shouldSortAndFilter is set, so paging through
		// results does not sort the list again.
		SortAndFilterPaymentMethods();
		// Arms the API fetch so GetDefaultCentresPaymentMethods and GetPaymentCards call the
		// service on their next run.
		_shouldReloadFromApi = true;

		await DeviceExtensions.InvokeOnMainThreadAsync(() =>
		{
			// With a page size of 10 and _currentPage 2, this skips 20 items and takes items 21 to
			// 30.
			var range = _filteredPaymentMethods.Skip(_currentPage * _pageSize).Take(_pageSize);

			if (isLoadingMore)
			{
				Items.AddRange(range);
			}
			else
			{
				Items.ReplaceRange(range);
			}

			InitialLoadComplete = true;
		});

		// With 25 filtered items and a page size of 10, Items holds 10, 20 and then 25, so the
		// third load sets CanLoadMore to false.
		CanLoadMore = Items.Count != _filteredPaymentMethods.Count;
		_currentPage++;
	}

	private void SortAndFilterPaymentMethods()
	{
		if (!_shouldSortAndFilter)
		{
			return;
		}

		// The flag is cleared before the rebuild, so only a later reset causes the list to be
		// sorted and filtered again.
		_shouldSortAndFilter = false;
		_filteredPaymentMethods.Clear();

		// Direct debits are always added before cards, so the sort order only applies within each
		// group.
		if (!_directDebits.IsNullOrEmpty())
		{
			SortDirectDebits();

			var directDebits = FilterDirectDebit();

			_filteredPaymentMethods.AddRange(directDebits.Select(CreatePaymentViewModel));
		}

		if (!_cards.IsNullOrEmpty())
		{
			SortCards();

			var cards = FilterCards();

			_filteredPaymentMethods.AddRange(cards.Select(CreatePaymentViewModel));
		}
	}

	private IEnumerable<DirectDebitModel> FilterDirectDebit()
	{
		// With no type or status filter, the sorted list itself is returned unchanged.
		if (!FilterState.Types.Any() && !FilterState.Statuses.Any())
		{
			return _directDebits;
		}

		var directDebits = _directDebits.ToList();

		// A type filter that does not include DirectDebit hides all direct debits.
		if (FilterState.Types.Any())
		{
			if (!FilterState.Types.Contains(PaymentMethodType.DirectDebit))
			{
				return Enumerable.Empty<DirectDebitModel>();
			}
		}

		if (FilterState.Statuses.Any())
		{
			if (!FilterState.Statuses.Contains(PaymentMethodStatus.Pending))
			{
				directDebits.RemoveAll(o => !o.IsPending);
			}
			if (!FilterState.Statuses.Contains(PaymentMethodStatus.InProcess))
			{
				directDebits.RemoveAll(o => o.IsPending);
			}
		}

		return directDebits;
	}

	private void SortDirectDebits()
	{
		// Any direction other than Descending sorts by creation date ascending.
		_directDebits = SortModel.SortDirection.Value == SortDirection.Descending.Value
			? _directDebits.OrderByDescending(row => row.CreateDate).ToList()
			: _directDebits.OrderBy(row => row.CreateDate).ToList();
	}

	private void SortCards()
	{
		// Uses the same rule as SortDirectDebits, so cards and direct debits follow the same sort
		// direction.
		_cards = SortModel.SortDirection.Value == SortDirection.Descending.Value
			? _cards.OrderByDescending(row => row.CreateDate).ToList()
			: _cards.OrderBy(row => row.CreateDate).ToList();
	}

	private IEnumerable<string> GetListOfAllDefaultPayments(string id, PaymentMethodType paymentMethodType)
	{
		// With no centre defaults loaded or no usable id, the item simply gets no default-centres
		// text.
		if (_defaultCentresPaymentMethods.IsNullOrEmpty() || !id.IsValid())
		{
			// Returns empty list
			return Enumerable.Empty<string>();
		}

		// An entry matches on both type and id; its label is the centre name, or the country name
		// for an operations centre that has no centre name.
		var names = _defaultCentresPaymentMethods
		            .Where(item => item.DefaultPaymentMethod is { } defaultPaymentMethod &&
		                           defaultPaymentMethod.PaymentMethodType == paymentMethodType &&
		                           defaultPaymentMethod.PaymentMethodId == id)
		            .Select(itemPaymentMethod => itemPaymentMethod.CentreName ?? (itemPaymentMethod.IsOpsCentre.GetValueOrDefault() ? itemPaymentMethod.CountryName : null));

		return names;
	}

	private async Task AddNewPaymentMethodAsync()
	{
		// Passes the cached available methods (null if they were never loaded) and marks the
		// navigation as coming from the profile page.
		var navigationParameters = new NavigationParameters
		{
			{ ParameterNames.AvailablePaymentMethods, _availablePaymentMethods },
			{ ParameterNames.UsedFromProfilePage, true },
		};

		await NavigationService.NavigateAsync<AddPaymentMethodPageViewModel>(navigationParameters);
	}

	private void OnPropertyChangedAvailablePaymentMethods()
	{
		OnPropertyChanged(nameof(HasAvailablePaymentMethods));
	}

	private PaymentItemViewModel CreatePaymentViewModel(DirectDebitModel directDebitModel)
	{
		// Direct debits get a remove command but no edit command; cards get both.
		var itemViewModel = new PaymentItemViewModel(directDebitModel, Translator)
		{
			RemoveCommand = _removePaymentMethodCommand
		};

		var listOfCentres = GetListOfAllDefaultPayments(directDebitModel.Id, PaymentMethodType.DirectDebit).ToList();
		// Lists one centre per line, for example two matching centres give two lines of text.
		itemViewModel.DefaultPaymentsText = listOfCentres.Any() ? string.Join(Environment.NewLine, listOfCentres) : string.Empty;

		return itemViewModel;
	}

	private PaymentItemViewModel CreatePaymentViewModel(IPaymentItem iPaymentItem)
	{
		var itemViewModel = new PaymentItemViewModel(iPaymentItem, Translator)
		{
			RemoveCommand = _removePaymentMethodCommand,
			EditCommand = _editCardCommand,
		};

		var listOfCentres = GetListOfAllDefaultPayments(iPaymentItem.Id, PaymentMethodType.CreditDebitCard).ToList();
		itemViewModel.DefaultPaymentsText = listOfCentres.Any() ? string.Join(Environment.NewLine, listOfCentres) : string.Empty;

		return itemViewModel;
	}

	protected override async Task<bool> CanBeRemoved(PaymentItemViewModel itemViewModel)
	{
		bool result;

		// A failed or missing response ends in the error toast and a false result; only the
		// success path can return true here.
		ShowLoader(true);

		ResponseData<RemovePaymentMethodResponse> apiResult = null;

		// Direct debits return false without calling the API; any other type leaves apiResult null
		// and falls through to the error toast.
		if (itemViewModel.PaymentType == PaymentMethodType.CreditDebitCard)
		{
			apiResult = await _paymentRemoteService.DeletePaymentCard(cardId: itemViewModel.Id);
		}
		else if (itemViewModel.PaymentType == PaymentMethodType.DirectDebit)
		{
			HideLoader();

			return false;
		}

		HideLoader();

		// If it is successful and the card be deleted
		if (apiResult is null || !apiResult.IsSuccessful)
		{
			// The toast has no title, only the deletion error message.
			ToastService.Error(null, Translator[AppResources.AnErrorOccurredDuringDeletion]);

			// Can't delete the card
			result = false;
		}
		else if (apiResult.Data.CanDelete)
		{
			// The statuses below are checked in order, so pending or running transactions take
			// priority over contract and default-method reasons.
			result = true;
		}
		else if (apiResult.Data.OperationStatus.Contains(DeletePaymentMethodOperationStatus.TransactionHappening) ||
		         apiResult.Data.OperationStatus.Contains(DeletePaymentMethodOperationStatus.HasPendingTransactions))
		{
			// Can't delete the card, but can go to an flow to try to solve
			var navigationParameters = new NavigationParameters
			{
				[ParameterNames.PopupTitle] = Translator.Translate(AppResources.NONHandComDOTCode),
				[ParameterNames.PopupSubtitle] = Translator[AppResources.CannotRemovePaymentMethod],
				[ParameterNames.PopupMessage] = Translator[_uiConfigurationRemoteService.UiConfiguration.IsPersonalPaymentCardsEnabled
					                                           ? AppResources.PendingTransactionsPersonalCardsMessage
					                                           : AppResources.PendingTransactionsMessage],
				[ParameterNames.PopupAcceptButtonText] = Translator[AppResources.AddPaymentMethod],
				[ParameterNames.PopupCancelButtonText] = Translator[AppResources.Ok],
			};

			// Accepting the popup leads to adding a new payment method, but this call still
			// returns false.
			if (await PopupService.ShowPopupWithResult<ConfirmationPopupPageViewModel, bool>(navigationParameters))
			{
				// Add a new payment method
				await AddNewPaymentMethodAsync();
			}

			// Can't delete the card
			return false;
		}
		else if (apiResult.Data.OperationStatus.Contains(DeletePaymentMethodOperationStatus.ContractRelated))
		{
			// Can't delete the card, but can go to an flow to try to solve
			var navigationParameters = new NavigationParameters
			{
				[ParameterNames.PopupTitle] = Translator.Translate(AppResources.NONHandComDOTCode),
				[ParameterNames.PopupSubtitle] = Translator[AppResources.CannotRemoveContractPaymentMethod],
				[ParameterNames.PopupMessage] = Translator[AppResources.PaymentMethodRelateToActiveContractMessage],
				[ParameterNames.PopupAcceptButtonText] = Translator[AppResources.SeeMyContracts],
				[ParameterNames.PopupCancelButtonText] = Translator[AppResources.Ok],
			};

			// Accepting the popup switches to the Folders tab through ChangeTab.
			if (await PopupService.ShowPopupWithResult<ConfirmationPopupPageViewModel, bool>(navigationParameters))
			{
				// Change to the folder tab
				await ChangeTab(ManagePaymentPages.Folders, null);
			}

			// Can't delete the card
			return false;
		}
		else if (apiResult.Data.OperationStatus.Contains(DeletePaymentMethodOperationStatus.DefaultPaymentMethod))
		{
			// Can't delete the card, but can go to an flow to try to solve
			var navigationParameters = new NavigationParameters
			{
				[ParameterNames.PopupTitle] = Translator.Translate(AppResources.NONHandComDOTCode),
				[ParameterNames.PopupSubtitle] = Translator[AppResources.CannotRemovePaymentMethod],
				[ParameterNames.PopupMessage] = Translator[AppResources.PaymentMethodIsDefaultPMForOneOfYourCentresMessage],
				[ParameterNames.PopupAcceptButtonText] = Translator[AppResources.AddPaymentMethod],
				[ParameterNames.PopupCancelButtonText] = Translator[AppResources.Ok],
			};

			// Accepting the popup leads to adding a new payment method instead of deleting this
			// one.
			if (await PopupService.ShowPopupWithResult<ConfirmationPopupPageViewModel, bool>(navigationParameters))
			{
				// Add a new payment method
				await AddNewPaymentMethodAsync();
			}

			// Can't delete the card
			return false;
		}
		else
		{
			// A refusal with none of the known statuses is still treated as removable.
			return true;
		}

		// Reached only from the error branch or the CanDelete branch; every other branch returns
		// earlier.
		return result;
	}
}
