/*
 * Loads the user's personal payment cards and shows them page by page, with a placeholder when
 * there are none. A full load clears the list, resets the paging state, fetches the card list and
 * the allowed method types in parallel, then sorts, filters and wraps the cards once and shows the
 * first page. Later pages are slices of that prepared list. Coming back from the add or edit card
 * flow either patches the returned card into the cached list and reloads, or reloads everything
 * when a card was added. Setting a default card calls the server, then updates selection locally
 * and reloads.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Abstractions.Application;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Extensions.Extensions;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.Components;
using GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Forms;
using Xamarin.Essentials;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;

namespace GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments
{
    public sealed class PersonalPaymentMethodsPageViewModel : BasePaymentMethodsViewModel
    {
        private readonly IAddCardCoordinator _addCardCoordinator;
/// <summary>
/// Set only by GetMethodTypes, and only after a successful response, so a failed request keeps the
/// previous value.
/// </summary>
private bool _isCreditCardMethodAvailable;

        public PersonalPaymentMethodsPageViewModel(
            IBaseService baseService,
            IPaymentRemoteService paymentRemoteService,
            IAddCardCoordinator addCardCoordinator,
            IUiConfigurationRemoteService uiConfigurationRemoteService) : base(baseService, paymentRemoteService, uiConfigurationRemoteService, false)
        {
            _addCardCoordinator = addCardCoordinator;

            // Every item view model built in CreatePaymentMethodItemViewModel shares this one
            // SetAsDefaultCommand instance.
            AddCreditDebitCardCommand = new CustomAsyncCommand(AddCreditDebitCardAsync);
            SetAsDefaultCommand = new CustomAsyncCommand<PaymentItemViewModel>(SetAsDefaultPaymentMethodAsync);
        }

        public IAsyncCommand AddCreditDebitCardCommand { get; }
        
        public CustomAsyncCommand<PaymentItemViewModel> SetAsDefaultCommand { get; }
        
public bool IsCreditCardMethodAvailable
{
    get => _isCreditCardMethodAvailable;
    set => SetProperty(ref _isCreditCardMethodAvailable, value);
}

/// <summary>
/// Hides the placeholder until a load has finished, so an empty list during loading is not shown as
/// "no cards".
/// </summary>
public bool ShowPlaceholder => InitialLoadComplete && !HasItems;

public bool InitialLoadComplete
        {
            get => _initialLoadComplete;
            set
            {
                SetProperty(ref _initialLoadComplete, value);
                // ShowPlaceholder is computed and has no setter, so its change must be raised by
                // hand whenever InitialLoadComplete is set.
                OnPropertyChanged(nameof(ShowPlaceholder));
            }
        }

        public override async Task OnNavigatedToAsync(
            INavigationParameters navigationParameters, CancellationToken cancellationToken)
        {
            await base.OnNavigatedToAsync(navigationParameters, cancellationToken);

            if (navigationParameters.NavigationMode == NavigationMode.Back)
            {
                if (navigationParameters.TryGetValue(NavigationParameterConstants.PaymentResponse, out PaymentCard card))
                {
                    // The returned card replaces the cached entry at the same position, so the
                    // current sort order is kept without a new fetch.
                    var paymentItemIndex = _cards.Find(i => i.Id == card.Id);
                    var itemIndex = _cards.IndexOf(paymentItemIndex);

                    _cards.RemoveAt(itemIndex);
                    _cards.Insert(itemIndex, card);

                    if (card.IsPrimary)
                    {
                        // A card that came back as primary becomes the only selected card,
                        // matching what SetAsDefaultPaymentMethodAsync does after a successful
                        // call.
                        _cards.ForEach(i => i.IsSelected = i.Id == card.Id);
                    }

                    await ReloadData(default);
                    // Returning here skips the full reload below, because the cache was already
                    // patched.
                    return;
                }

                // If neither a card nor a true FindNeedUpdateButtonValue flag is passed, a back navigation keeps
                // the current list as it is, with no reload.
                navigationParameters.TryGetValue(NavigationServiceParameters.FindNeedUpdateButtonValue, out bool isCardAdded);

                if (!isCardAdded)
                    return;
            }

            // Setting this to false makes ShowPlaceholder false while LoadData runs.
            InitialLoadComplete = false;
            await LoadData(cancellationToken);

            HideLoader();
        }
private async Task GetMethodTypes(CancellationToken token = default)
        {
            // On a failed call neither the flag nor IsCreditCardMethodAvailable changes.
            if (_shouldReloadFromApi)
            {
                var methodTypeResponse = await ProcessRequest(()=> _paymentRemoteService.GetAvailablePersonalPaymentMethods(PaymentMethodsLocationType.PAYMENTLOCATIONTYPE_PCC, null, token));
                
                if (methodTypeResponse.IsSuccessful)
                {
                    // A null Data counts as "credit not available" and does not throw.
                    IsCreditCardMethodAvailable = methodTypeResponse.Data is not null && methodTypeResponse.Data.Contains(PaymentMethodType.METHODTYPE_CREDIT);
                }
            }
        }

        public override async Task ExecuteRefreshCommand()
        {
            // Keeps a second refresh from starting while one is still running.
            if(IsRefreshDataInProcess) return;

            try
            {
                IsRefreshDataInProcess = true;
                
                InitialLoadComplete = false;

                // InitializeListProperties resets the page to 0, so loading with isLoadingMore
                // false replaces Items with the first page.
                await InitializeListProperties();
                await ExecuteLoadNextPageCommand(false);
            }
            finally
            {
                IsRefreshDataInProcess = false;
                // Both flags are cleared even if loading throws, so a later refresh is not
                // blocked.
                IsRefreshing = false;
            }
        }

        private async Task InitializeListProperties(CancellationToken token = default)
        {
            _shouldReloadFromApi = true;
            CanLoadMore = true;
            _currentPage = 0;
            _shouldSortAndFilter = true;

            // The two fetches write different state (the method-type flag and _cards), so they can
            // run at the same time.
            await Task.WhenAll(GetMethodTypes(token), GetMethods(token));
        }

        private async Task LoadData(CancellationToken token)
        {
            // Clears the visible list first, so stale cards are not shown while the new data is
            // fetched.
            Items.ReplaceRange(new ObservableRangeCollection<PaymentItemViewModel>());

            await InitializeListProperties(token);

            await ExecuteLoadNextPageCommand(false);
        }

        private async Task AddCreditDebitCardAsync()
        {
            // The first card is the primary one. FindNeedUpdateButtonValue comes back on return
            // to trigger a reload.
            await _addCardCoordinator.NavigateToAddCardPage(new NavigationParameters
                    {
                        [NavigationServiceParameters.IsPersonalPayment] = true,
                        [NavigationServiceParameters.IsPrimaryPersonalPaymentCard] = Items.IsNullOrEmpty(),
                        ["IsPageContainCards"] = true
                    }, PaymentNavigationScenario.PAYMENTSCENARIO_DASHBOARD);
        }

        /// <summary>
        /// Personal cards have no extra check before removal.
        /// </summary>
        protected override Task<bool> CanBeRemoved(PaymentItemViewModel itemViewModel) => Task.FromResult(true);

        protected override async Task ExecuteLoadNextPageCommand(bool isLoadingMore)
        {
            // If data is loaded or the pages are finished it will not proceed
            if (IsBusy || !CanLoadMore)
                return;

            using var _ = Busy();

            // Sorting and filtering run only on the first page after a reset, and later pages
            // reuse _filteredPaymentMethods.
            InitializeUiSettings();
            _shouldReloadFromApi = true;
            // Items is bound to the UI, so it is changed on the main thread.
            await DeviceExtensions.InvokeOnMainThreadAsync(() =>
            {
                if (isLoadingMore)
                {
                    // Each page is a slice of the prepared list. With a page size of 10, page 0
                    // takes items 0–9 and page 1 takes items 10–19.
                    Items.AddRange(
                        _filteredPaymentMethods.Skip(_currentPage * _pageSize).Take(_pageSize),
                        NotifyCollectionChangedAction.Add);
                }
                else
                {
                    Items.ReplaceRange(_filteredPaymentMethods.Skip(_currentPage * _pageSize).Take(_pageSize));
                }

                InitialLoadComplete = true;
            });
            // For example, with 25 filtered cards and a page size of 10, Items reaches 25 after
            // the third page, so CanLoadMore becomes false and later calls return early.
            CanLoadMore = Items.Count != _filteredPaymentMethods.Count;
            _currentPage++;
        }

        private async Task GetMethods(CancellationToken token)
        {
            if (_shouldReloadFromApi)
            {
                var paymentMethodsResponsePayload = await ProcessRequest(
                    async () => await _paymentRemoteService.GetPaymentMethods(new GetPaymentMethodsRequest { ListType = PaymentMethodsListType.Personal }, token));
                
                // If the call fails or returns no data, _cards keeps its earlier content.
                if (paymentMethodsResponsePayload != null && paymentMethodsResponsePayload.IsSuccessful && paymentMethodsResponsePayload.Data != null)
                {
                    _cards = paymentMethodsResponsePayload.Data.Select(c => c.GetAvailablePaymentItem()).ToList();
                }
            }
        }

        private void InitializeUiSettings()
        {
            if (!_shouldSortAndFilter) return;
            // The flag is cleared at once, so later pages do not sort and filter again until
            // InitializeListProperties sets it.
            _shouldSortAndFilter = false;

            // The list is cleared even when there are no cards, so an empty result shows no items
            // and the placeholder can appear.
            _filteredPaymentMethods.Clear();

            if (!_cards.IsNullOrEmpty())
            {
                Sort();
                var filteredMethods = FilterCards();
                _filteredPaymentMethods.AddRange(filteredMethods.Select(CreatePaymentMethodItemViewModel));
            }
        }

        private PaymentItemViewModel CreatePaymentMethodItemViewModel(IPaymentItem paymentItem) =>
            new PaymentItemViewModel(paymentItem, Translator)
            {
                SetAsDefaultCommand = SetAsDefaultCommand,
                RemoveCommand = _removePaymentMethodCommand,
                EditCommand = _editCardCommand
            };

        private void Sort()
        {
            // Cards are ordered by creation date in the direction chosen in SortModel.
            _cards = SortModel.SortDirection.Value == Filters.Sort.SortDirection.Descending.Value
                ? _cards.OrderByDescending(m => m.CreateDate).ToList()
                : _cards.OrderBy(m => m.CreateDate).ToList();

            // The selected card is moved to the front. For example, [A, B(selected), C] becomes
            // [B, A, C]. When no card is selected, Find returns null, IndexOf gives -1, and the
            // order stays as it is.
            var selectedIndex = _cards.IndexOf(_cards.Find(m => m.IsSelected));

            if (selectedIndex > 0)
            {
                var newList = new List<IPaymentItem>(_cards.Where(m => !m.IsSelected).ToList());
                newList.Insert(0, _cards[selectedIndex]);

                _cards = newList;
            }
        }

        private async Task SetAsDefaultPaymentMethodAsync(PaymentItemViewModel paymentItem)
        {
            // The loader is hidden again right after the call, before the result is checked, so it
            // does not stay up on failure.
            ShowLoader(true);

            var response = await ProcessRequest(() => _paymentRemoteService.SetPrimaryPaymentCard(new SetPrimaryPayment
            {
                CardId = paymentItem.Id
            }));

            HideLoader();

            if (response.IsSuccessful)
            {
                ToastService.Success(
                    null,
                    Translator[I18NKeys.SET_DEFAULT_CARD_SUCCSESS_TOAST_MESSAGE]);

                // The selection is updated in the cached list first, so the reload sorts the new
                // default card to the front.
                _cards.ForEach(m => m.IsSelected = m.Id == paymentItem.Id);
                await ReloadData(default);
            }
        }
    }
}
