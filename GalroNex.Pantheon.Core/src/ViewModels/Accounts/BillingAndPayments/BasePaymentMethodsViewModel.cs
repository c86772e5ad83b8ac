/*
 * Drives a paged, filterable list of saved payment methods for either a company or a personal
 * account, leaving page loading and the removal check to derived types. The constructor fixes the
 * page size, starts empty state, builds the edit and remove commands and sets the sort options.
 * ResetFilter builds a filter config whose reducer turns folder selections into a new
 * PaymentMethodsFilterState. Applying that state calls ReloadData, which resets paging, clears
 * Items and asks the derived type for the first page. Removing an item goes through CanBeRemoved,
 * a confirmation popup and a delete request, then drops the item from every local list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.CommunityToolkit.ObjectModel;
using GalroNex.Pantheon.Core.Abstractions.Application;
using GalroNex.Pantheon.Core.Abstractions.Base;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Common.ViewModels;
using GalroNex.Pantheon.Core.Common.ViewModels.Popups;
using GalroNex.Pantheon.Core.Extensions;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.Components;
using GalroNex.Pantheon.Core.ViewModels.Filters.MultiSelect;
using GalroNex.Pantheon.Core.ViewModels.Filters.Sort;
using GalroNex.Pantheon.Diagnostics.Monitoring.Enums;
using GalroNex.Pantheon.Models.Filters;
using GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments;
using GalroNex.Pantheon.Models.Models.UiConfiguration;

namespace GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments
{
    /// <summary>
    /// Derived types implement ExecuteLoadNextPageCommand and CanBeRemoved, and FilterCards is
    /// there for them to apply the current filter to _cards.
    /// </summary>
    public abstract class BasePaymentMethodsViewModel : BaseListViewModel<PaymentItemViewModel>
    {
        #region Services

        protected readonly IPaymentRemoteService _paymentRemoteService;
        protected readonly IUiConfigurationRemoteService _uiConfigurationRemoteService;

        #endregion

        #region Fields

        /// <summary>
        /// Picks the localization prefix, adds the type folder and the Invalid status option to the
        /// filter, and sets the telemetry entity type.
        /// </summary>
        private readonly bool _isCompanyPayments;

        #endregion

        #region FilterState

        /// <summary>
        /// Set to true at construction and by every ReloadData; nothing in this class reads it.
        /// </summary>
        protected bool _shouldSortAndFilter;
        /// <summary>
        /// True after construction and set to false by ReloadData.
        /// </summary>
        protected bool _shouldReloadFromApi;
        protected bool _initialLoadComplete;
        /// <summary>
        /// Either 2 or 10, chosen once in the constructor.
        /// </summary>
        protected int _pageSize;
        /// <summary>
        /// Set to 0 at construction and on every ReloadData.
        /// </summary>
        protected int _currentPage;
        private PaymentMethodsFilterState _filterState;
        /// <summary>
        /// Unfiltered items that FilterCards reads; removal drops the entry whose Id matches the
        /// removed item.
        /// </summary>
        protected List<IPaymentItem> _cards;
        protected List<PaymentItemViewModel> _filteredPaymentMethods;

        #endregion

        #region Commands

        protected CustomAsyncCommand<PaymentItemViewModel> _removePaymentMethodCommand;
        protected CustomAsyncCommand<PaymentItemViewModel> _editCardCommand;

        #endregion

        protected BasePaymentMethodsViewModel(
            IBaseService baseService,
            IPaymentRemoteService paymentRemoteService,
            IUiConfigurationRemoteService uiConfigurationRemoteService,
            bool isCompanyPayments = default)
            : base(baseService)
        {
            _pageSize = 2;
            _paymentRemoteService = paymentRemoteService;
            _isCompanyPayments = isCompanyPayments;
            _uiConfigurationRemoteService = uiConfigurationRemoteService;

            // A personal page always gets 10; any other page gets 10 only when the UI
            // configuration exists and enables personal cards. A company page with a null
            // configuration keeps 2.
            if (this is PersonalPaymentMethodsPageViewModel || _uiConfigurationRemoteService.UiConfiguration?.IsPersonalPaymentCardsEnabled == true)
            {
                _pageSize = 10;
            }

            _cards = new List<IPaymentItem>();
            _shouldSortAndFilter = true;
            _shouldReloadFromApi = true;
            _currentPage = 0;
            _filteredPaymentMethods = new ();

            // Assigned through the property so FiltersCount change notification is raised too.
            FilterState = new PaymentMethodsFilterState();

            _editCardCommand = new CustomAsyncCommand<PaymentItemViewModel>(EditPaymentCard);
            _removePaymentMethodCommand = new CustomAsyncCommand<PaymentItemViewModel>(RemovePaymentMethod);

            // Runs after _isCompanyPayments is set, because the sort titles use its localization
            // prefix.
            SetupSortModels();
        }

        /// <summary>
        /// Called with isLoadingMore true by ExecuteLoadMoreCommand and false by ReloadData after
        /// paging has been reset.
        /// </summary>
        protected abstract Task ExecuteLoadNextPageCommand(bool isLoadingMore);

        /// <summary>
        /// Checked first in RemovePaymentMethod; false ends removal with no popup and no request.
        /// </summary>
        protected abstract Task<bool> CanBeRemoved(PaymentItemViewModel itemViewModel);

        #region Public Properties

        public PaymentMethodsFilterState FilterState
        {
            get => _filterState;
            set
            {
                // SetProperty reports true only when the value changes, and FiltersCount derives
                // from FilterState, so its notification must be raised by hand.
                if (SetProperty(ref _filterState, value))
                {
                    OnPropertyChanged(nameof(FiltersCount));
                }
            }
        }

        public int FiltersCount => FilterState.FiltersApplied;

        /// <summary>
        /// While refreshing this is false so it does not show alongside the refresh indicator;
        /// otherwise it follows IsBusy. IsRefreshing false with IsBusy true gives true.
        /// </summary>
        public bool ShowLoadingIcon => IsRefreshing ? !IsRefreshing : IsBusy;
        #endregion

        #region Public Methods

        public override async Task InitializeAwareAsync(INavigationParameters navigationParameters)
        {
            ShowLoader();

            await base.InitializeAwareAsync(navigationParameters);
        }

        public override async Task ExecuteLoadMoreCommand()
        {
            await ExecuteLoadNextPageCommand(isLoadingMore: true);
        }

        protected override FilterConfig ResetFilter(bool clearState = false)
        {
            // With clearState true the config gets a fresh state while FilterState itself stays as
            // it is; otherwise current selections carry over into the config.
            var state = clearState ? new PaymentMethodsFilterState() : FilterState;

            var folders = new List<FilterFolder>
            {
                new MultiSelectFilterFolder
                {
                    // This folder holds status options from GetFilterFolderItemSource under key
                    // FoldersKeys[1], the key the reducer matches for statuses.
                    Title = Translator[$"{GetLocalizationCommonKeyStart()}_FilterFolderPaymentMethodsType_title"],
                    Key = state.FoldersKeys[1],
                    ItemSourceFetcher = GetFilterFolderItemSource
                }
            };

            if (_isCompanyPayments)
            {
                // Inserted at index 0 so the type folder comes before the status folder; its key
                // FoldersKeys[0] is what the reducer checks for types.
                folders.Insert(0, new MultiSelectFilterFolder
                {
                    Title = Translator["common_GlobalTypeFilterFolder_title"],
                    Key = state.FoldersKeys[0],
                    ItemSourceFetcher = new Func<FilterState, IEnumerable<FilterItem>>(GetTypeFilterFolderItemSource)
                });
            }

            return CreateFilterConfig(state, folders);
        }

        public override async Task ExecuteApplyFilterCommand(FilterState filterState)
        {
            // A state of any other type is replaced by an empty one, which clears all filters.
            FilterState = filterState as PaymentMethodsFilterState ?? new PaymentMethodsFilterState();
            await ReloadData();
        }

        #endregion

        #region Protected Methods

        protected override async Task ReloadData(CancellationToken cancellationToken = default)
        {
            // Paging flags are reset before loading so the next load starts again from page 0 and
            // can load more.
            _shouldReloadFromApi = false;
            CanLoadMore = true;
            _currentPage = 0;
            _shouldSortAndFilter = true;

            if (Items.Any())
            {
                // Replaced with a new collection on the main thread because Items is bound to the
                // UI; skipped when already empty.
                await DeviceExtensions.InvokeOnMainThreadAsync(() => Items = new ObservableRangeCollection<PaymentItemViewModel>());
            }

            await ExecuteLoadNextPageCommand(isLoadingMore: false);
        }

        #endregion

        #region Filtering

        /// <summary>
        /// Applies type and status filters to _cards. With no filters it returns _cards itself.
        /// With Statuses = {Active}, expired cards go; with only {Invalid}, both removals apply and
        /// nothing is left.
        /// </summary>
        protected IEnumerable<IPaymentItem> FilterCards()
        {
            if (!FilterState.Types.Any() && !FilterState.Statuses.Any())
            {
                return _cards;
            }

            // Copied so the RemoveAll calls below leave _cards untouched.
            var filteredCards = _cards.ToList();

            // A type selection without Card yields nothing at all, whatever the statuses.
            if (FilterState.Types.Any() && !FilterState.Types.Contains(PaymentMethodType.Card))
            {
                return Enumerable.Empty<PaymentCard>();
            }

            if (FilterState.Statuses.Any())
            {
                if (!FilterState.Statuses.Contains(PaymentMethodStatus.Active))
                {
                    // Active not selected, so non-expired cards are removed.
                    filteredCards.RemoveAll(x => !x.IsExpired);
                }

                if (!FilterState.Statuses.Contains(PaymentMethodStatus.Expired))
                {
                    filteredCards.RemoveAll(x => x.IsExpired);
                }
            }

            return filteredCards;
        }

        #endregion

        /// <summary>
        /// Prefix for localization keys that differ between company and personal pages.
        /// </summary>
        private string GetLocalizationCommonKeyStart() => _isCompanyPayments ? "BillingPayment" : "PersonalPayment";

        private async Task EditPaymentCard(PaymentItemViewModel itemViewModel)
        {
            ShowLoader();

            var navParams = new NavigationParameters
            {
                [NavConstants.PaymentMethod] = itemViewModel
            };

            // The loader is hidden only after navigation is awaited, so it covers the page
            // transition.
            await NavigationService.NavigateAsync<EditCardPageViewModel>(navParams);

            HideLoader();
        }

        private async Task RemovePaymentMethod(PaymentItemViewModel itemViewModel)
        {
            if (!await CanBeRemoved(itemViewModel))
            {
                return;
            }

            // A missing UI configuration counts as personal cards disabled, which picks the
            // card-specific title and messages.
            var isPersonalCardsEnabled = _uiConfigurationRemoteService.UiConfiguration?.IsPersonalPaymentCardsEnabled ?? false;
            var messages = GetRemovePopupMessages(isPersonalCardsEnabled);
            var titleKey = isPersonalCardsEnabled
                ? $"{GetLocalizationCommonKeyStart()}_RemovePaymentMethodPopup_title"
                : "BillingPayment_RemoveCardPopup_title";

            var popupParams = new NavigationParameters
            {
                ["Title"] = Translator.Translate(titleKey, null, LetterCase.Upper),
                ["AccessibilityTitle"] = Translator[titleKey],
                ["Messages"] = messages,
                ["ConfirmButtonText"] = Translator["common_Remove_button"],
                ["CancelButtonText"] = Translator["common_Cancel_button"],
            };

            var isConfirmed = await PopupService.ShowPopupWithResult<ConfirmationPopupPageViewModel, bool>(popupParams);

            if (!isConfirmed)
            {
                return;
            }

            // Only cards reach the delete request; any other type returns here after confirmation.
            if (itemViewModel.PaymentType != PaymentMethodType.Card)
            {
                return;
            }

            // Shown after the popup so the confirmation is not covered by the loader.
            ShowLoader(true, null, true);

            var response = await ProcessRequest<RemovePaymentMethodResponse>(
                () => _paymentRemoteService.DeletePaymentCard(itemViewModel.Id, false),
                null,
                true,
                false);

            OnPropertyChanged(nameof(ShowLoadingIcon));

            // The list changes only when the request succeeded and the response allows deletion;
            // otherwise it is left as it was.
            if (response.IsSuccessful && response.Data.CanDelete)
            {
                // All three collections are updated so the cache, the filtered list and the
                // visible Items stay in agreement.
                _cards.Remove(_cards.Find(x => x.Id == itemViewModel.Id));
                _filteredPaymentMethods.Remove(itemViewModel);
                Items.Remove(itemViewModel);

                if (!isPersonalCardsEnabled)
                {
                    // With personal cards disabled the whole list is reloaded from page 0 instead
                    // of relying on the local removal alone.
                    await ReloadData();
                }

                AnalyticsService.PaymentMethodRemovedSuccessTelemetry(
                    _isCompanyPayments ? EntityType.Company : EntityType.Personal,
                    itemViewModel.PaymentType);

                ToastService.Success(null, Translator[$"{GetLocalizationCommonKeyStart()}_RemovePaymentMethodSuccess_message"]);
            }

            // Reached on both outcomes once the request has run, so the loader never stays up
            // after a failed delete.
            HideLoader(true);
        }

        /// <summary>
        /// Flag off gives the card-removal texts; flag on gives company or personal payment-method
        /// texts depending on _isCompanyPayments.
        /// </summary>
        private List<string> GetRemovePopupMessages(bool isPersonalCardsEnabled)
        {
            var messages = new List<string>();

            if (!isPersonalCardsEnabled)
            {
                messages.AddRange(new List<string>
                {
                    Translator["BillingPayment_RemoveCardPopup_message"],
                    Translator["BillingPayment_RemoveCardPopup_description"]
                });
            }
            else if (_isCompanyPayments)
            {
                messages.AddRange(new List<string>
                {
                    Translator["BillingPayment_RemovePaymentMethodPopup_message"],
                    Translator["BillingPayment_RemovePaymentMethodPopup_description"]
                });
            }
            else
            {
                messages.AddRange(new List<string>
                {
                    Translator["PersonalPayment_RemovePaymentMethodPopup_message"],
                    Translator["PersonalPayment_RemovePaymentMethodPopup_description"]
                });
            }

            return messages;
        }

        private void SetupSortModels()
        {
            // Descending by UpdateDate is the default, so the newest changes come first.
            var defaultModel = new SortModel(new SortCriteria
            {
                Title = Translator[$"{GetLocalizationCommonKeyStart()}_LastUpdatedSortCriteria_title"],
                Value = "UpdateDate",
            }, SortDirection.Descending);

            SortModels = new List<SortModel>
            {
                new SortModel(new SortCriteria
                {
                    Title = Translator[$"{GetLocalizationCommonKeyStart()}_LastUpdatedSortCriteria_title"],
                    Value = "UpdateDate",
                }, SortDirection.Ascending),
                defaultModel,
            };

            // The same defaultModel instance is both in SortModels and selected, so the selection
            // points to an entry of the list.
            SortModel = defaultModel;
        }

        private FilterConfig CreateFilterConfig(PaymentMethodsFilterState state, List<FilterFolder> filterFolders)
        {
            // The reducer captures the state given here, so incoming actions are matched against
            // that state's folder keys.
            return new FilterConfig(state)
            {
                Folders = filterFolders,
                Reducer = (filterState, filterAction) => BasePaymentMethodsFilterReducer(filterState, filterAction, state),
                ApplyFilterCommand = ApplyFilterCommand,
                ResetFilter = ResetFilter,
            };
        }

        #region Filters

        /// <summary>
        /// Lists Active and Expired status options, plus Invalid on company pages, each marked
        /// selected when the state already holds it; any other state type throws.
        /// </summary>
        private IEnumerable<FilterItem> GetFilterFolderItemSource(FilterState state)
        {
            if (state is not PaymentMethodsFilterState filterState)
            {
                throw new ArgumentException("BasePaymentMethodsFilterState expected");
            }

            var items = new List<FilterItem>
            {
                new FilterItem
                {
                    Title = Translator[$"{GetLocalizationCommonKeyStart()}_FilterFolderPaymentMethodsType_active_label"],
                    Item = PaymentMethodStatus.Active,
                    IsSelected = filterState.Statuses.Contains(PaymentMethodStatus.Active),
                },
                new FilterItem
                {
                    Title = Translator[$"{GetLocalizationCommonKeyStart()}_FilterFolderPaymentMethodsType_expired_label"],
                    Item = PaymentMethodStatus.Expired,
                    IsSelected = filterState.Statuses.Contains(PaymentMethodStatus.Expired),
                }
            };

            if (_isCompanyPayments)
            {
                items.Add(new FilterItem
                {
                    Title = Translator["BillingPayment_FilterFolderPaymentMethodsType_invalid_label"],
                    Item = PaymentMethodStatus.Invalid,
                    IsSelected = filterState.Statuses.Contains(PaymentMethodStatus.Invalid),
                });
            }

            return items;
        }
        /// <summary>
        /// Lists the Card and Invoice options for the company-only type folder, marked from the
        /// state's current Types.
        /// </summary>
        private IEnumerable<FilterItem> GetTypeFilterFolderItemSource(FilterState state)
        {
            if (state is not PaymentMethodsFilterState filterState)
            {
                throw new ArgumentException("BasePaymentMethodsFilterState expected");
            }

            return new List<FilterItem>
            {
                new FilterItem
                {
                    Title = Translator["BillingPayment_FilterFolderPaymentMethodsType_card_label"],
                    Item = PaymentMethodType.Card,
                    IsSelected = filterState.Types.Contains(PaymentMethodType.Card),
                },
                new FilterItem
                {
                    Title = Translator["BillingPayment_FilterFolderPaymentMethodsType_invoice_label"],
                    Item = PaymentMethodType.Invoice,
                    IsSelected = filterState.Types.Contains(PaymentMethodType.Invoice),
                }
            };
        }

        /// <summary>
        /// Builds the next filter state from a folder action. A copy is changed, so the incoming
        /// state stays as it was.
        /// </summary>
        private FilterState BasePaymentMethodsFilterReducer(FilterState state, FilterAction filterAction, PaymentMethodsFilterState configState)
        {
            if (state is not PaymentMethodsFilterState) throw new ArgumentException("BasePaymentMethodsFilterState expected");

            var basePaymentMethodsFilterState = state.Copy() as PaymentMethodsFilterState;

            // Type actions are honoured only on company pages, matching the folder that only they
            // show.
            if (_isCompanyPayments && filterAction.Key == configState.FoldersKeys[0])
            {
                var action = filterAction as MultiSelectFilterAction;
                // The folder's whole selection replaces Types, so an empty selection clears the
                // type filter.
                basePaymentMethodsFilterState.Types = action.SelectedItems.Select(x => x.Item).Cast<PaymentMethodType>().ToList();
            }

            // Status selections replace Statuses the same way, on both company and personal pages.
            if (filterAction.Key == configState.FoldersKeys[1])
            {
                var action = filterAction as MultiSelectFilterAction;
                basePaymentMethodsFilterState.Statuses = action.SelectedItems.Select(x => x.Item).Cast<PaymentMethodStatus>().ToList();
            }

            return basePaymentMethodsFilterState;
        }

        #endregion
    }
}
