/*
 * Lets the user pick a replacement payment method from a paged list. The pick is either saved as a
 * location's default through the payment remote service, or, in personal-card and change-booking
 * modes, handed back to the previous page. On a push navigation, OnNavigatedToAsync reads the
 * default item, location number, list type and any supplied methods from the navigation
 * parameters. It then loads stored methods and available method types together, marks the default
 * as selected, clears Items and adds the first page. ExecuteLoadMoreCommand appends pages of ten
 * from _paymentMethods, counted by _index, and IsPrimary keeps one item chosen, which also drives
 * whether ConfirmCommand can run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using GalroNex.Pantheon.Core.Abstractions.Application;
using GalroNex.Pantheon.Core.Abstractions.Base;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Common.ViewModels;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.Components;
using GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments;
using GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments.DirectDebit;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Forms.Internals;

namespace GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments
{
    public sealed class ReplacePaymentPageViewModel : BaseListViewModel<PaymentItemViewModel>
    {
        private readonly IPaymentRemoteService _paymentRemoteService;
        private readonly bool _enablePersonalPaymentCards;
        /// <summary>
        /// Page size for ExecuteLoadMoreCommand; with _index at 2 the next page skips 20 methods
        /// and takes 10.
        /// </summary>
        private readonly int _remainingItemThreshold = 10;

        private bool _isDefaultCardAvailable;
        private bool _initialLoadComplete;
        private bool _isPersonalPaymentCardSelected;
        private bool _includePersonalPaymentConfirmation;
        private bool _isChangeBookingPayment;
        private bool _isClweInvoice;
        private bool _showDefaultMethodLabel;
        /// <summary>
        /// Set by UpdateIsPrimary to the id of the loaded method matching DefaultPaymentItem, or
        /// null when none matches; IsPaymentMethodSelected and ToggleSelectedDefaultPaymentLabel
        /// read it.
        /// </summary>
        private string _defaultPaymentItemId;
        /// <summary>
        /// Number of pages already appended to Items; reset to 0 before each full reload.
        /// </summary>
        private int _index;
        /// <summary>
        /// When null, LoadPaymentMethods falls back to the default item's SubLocationNumber for the
        /// request.
        /// </summary>
        private int? _subLocationNumber;
        private PaymentItemViewModel _defaultPaymentItem;
        private PaymentMethodsListType _paymentMethodType;
        /// <summary>
        /// Filtered and ordered by PopulatePaymentMethodsList, either from navigation parameters or
        /// from LoadPaymentMethods; paging and UpdateIsPrimary both enumerate it.
        /// </summary>
        private IEnumerable<GetPaymentMethodResponse> _paymentMethods;
        /// <summary>
        /// Loaded once; LoadAvailableMethods returns early while it is non-null.
        /// </summary>
        private List<PaymentMethodType> _availablePaymentMethods;

        private readonly IAsyncCommand _confirmCommand;
        private readonly IAsyncCommand _addPaymentMethodCommand;
        private readonly IAsyncCommand<PaymentItemViewModel> _paymentItemSelectedCommand;

        public ReplacePaymentPageViewModel(IBaseService baseService, IPaymentRemoteService paymentRemoteService, IUiConfigurationRemoteService uiConfigurationRemoteService) : base(baseService)
        {
            _paymentRemoteService = paymentRemoteService;
            _enablePersonalPaymentCards = uiConfigurationRemoteService.UiConfiguration?.IsPersonalPaymentCardsEnabled ?? false;
            _showDefaultMethodLabel = true;
            _index = 0;
            _paymentMethodType = PaymentMethodsListType.AllPaymentMethods;
            _paymentItemSelectedCommand = new CustomAsyncCommand<PaymentItemViewModel>(OnItemSelected);
            // CanExecute is re-read whenever OnItemSelected calls RaiseCanExecuteChanged after
            // changing the primary item.
            _confirmCommand = new CustomAsyncCommand(OnConfirm, CanExecuteConfirm);
            _addPaymentMethodCommand = new CustomAsyncCommand(OnAddPaymentMethod);
        }

        #region public properties

        public IAsyncCommand ConfirmCommand => _confirmCommand;

        public IAsyncCommand AddPaymentMethodCommand => _addPaymentMethodCommand;

        public IAsyncCommand<PaymentItemViewModel> PaymentItemSelectedCommand => _paymentItemSelectedCommand;

        /// <summary>
        /// True only with at least one item and a primary item that is not the current default (see
        /// IsPaymentMethodSelected).
        /// </summary>
        public bool CanExecuteConfirmCommand =>
            HasItems && IsPaymentMethodSelected();

        public bool ShowPlaceholder => InitialLoadComplete && !HasItems;

        /// <summary>
        /// False in personal-card or change-booking mode, and while the available types are not yet
        /// loaded; otherwise true when card or direct debit is offered.
        /// </summary>
        public bool HasAvailablePaymentMethods =>
            !_isPersonalPaymentCardSelected && !_isChangeBookingPayment &&
            _availablePaymentMethods is not null && (_availablePaymentMethods.Contains(PaymentMethodType.PaymentCard) ||
                                                     _availablePaymentMethods.Contains(PaymentMethodType.DirectDebit));

        public bool CanAddNewPaymentMethod =>
            _enablePersonalPaymentCards && HasAvailablePaymentMethods;

        public bool InitialLoadComplete
        {
            get => _initialLoadComplete;
            set
            {
                SetProperty(ref _initialLoadComplete, value);
                // ShowPlaceholder is derived from this flag, so its change must be raised by hand.
                OnPropertyChanged(nameof(ShowPlaceholder));
            }
        }

        public bool IsDefaultCardAvailable
        {
            get => _isDefaultCardAvailable;
            set => SetProperty(ref _isDefaultCardAvailable, value);
        }

        public bool IsChangeBookingPayment
        {
            get => _isChangeBookingPayment;
            set => SetProperty(ref _isChangeBookingPayment, value);
        }

        public bool ShowDefaultMethodLabel
        {
            get => _showDefaultMethodLabel;
            set => SetProperty(ref _showDefaultMethodLabel, value);
        }

        // Indicates centre's selected/primary payment type
        public PaymentItemViewModel DefaultPaymentItem
        {
            get => _defaultPaymentItem;
            set => SetProperty(ref _defaultPaymentItem, value);
        }
        #endregion

        #region public methods
        /// <summary>
        /// Reads the mode flags before the title is chosen; IsChangeBookingPayment goes through its
        /// setter so bindings are notified.
        /// </summary>
        public override async Task InitializeAwareAsync(INavigationParameters navigationParameters)
        {
            ShowLoader(false);
            await base.InitializeAwareAsync(navigationParameters);

            navigationParameters.TryGetValue(Constants.PersonalPaymentCardParameter, out _isPersonalPaymentCardSelected);
            navigationParameters.TryGetValue(Constants.IncludePersonalPaymentConfirmation, out _includePersonalPaymentConfirmation);

            if (navigationParameters.TryGetValue(Constants.ChangeBookingPaymentParameter, out bool changeBookingPayment))
            {
                IsChangeBookingPayment = changeBookingPayment;
            }

            // Either mode shows the personal caption; all other cases show the company caption.
            Title = _isChangeBookingPayment || _isPersonalPaymentCardSelected
                ? Translator.Translate(LanguageKeys.ReplacePersonalPaymentMethodCaption, letterCase: LetterCase.Title)
                : Translator.Translate(LanguageKeys.ReplaceCompanyPaymentMethodCaption, letterCase: LetterCase.Title);
        }

        /// <summary>
        /// Push navigations read the page's inputs; back navigations reload only when flagged; any
        /// other mode falls straight through to the reload.
        /// </summary>
        public override async Task OnNavigatedToAsync(INavigationParameters navigationParameters,
            CancellationToken cancellationToken)
        {
            ShowLoader(false);

            await base.OnNavigatedToAsync(navigationParameters, cancellationToken);

            if (navigationParameters.NavigationMode is NavigationMode.Push)
            {
                navigationParameters.TryGetValue(Constants.IsClweInvoice, out _isClweInvoice);
                // Change-booking mode starts without the default card; SetDefaultPaymentItem can
                // turn it off as well.
                IsDefaultCardAvailable = !_isChangeBookingPayment;

                BasePaymentItemViewModel basicPaymentItem = null;
                // When the full default item is found, the short-circuit skips the base item
                // lookup, so basicPaymentItem stays null; with neither parameter the page stops
                // here and loads nothing.
                if (!navigationParameters.TryGetValue(Constants.DefaultPaymentMethodParameter,
                        out _defaultPaymentItem) && !navigationParameters.TryGetValue(Constants.DefaultPaymentMethodBaseItemParameter, out basicPaymentItem))
                {
                    HideLoader(false);

                    return;
                }

                if (navigationParameters.TryGetValue(Constants.ShowChosenMethodLabel, out bool showChosenMethodLabel))
                {
                    ShowDefaultMethodLabel = showChosenMethodLabel;
                }

                // With a base item this builds DefaultPaymentItem; otherwise it only raises the
                // change for the field the out argument wrote directly.
                SetDefaultPaymentItem(basicPaymentItem);

                if (navigationParameters.TryGetValue(Constants.AvailablePaymentMethodsParameter,
                        out IEnumerable<GetPaymentMethodResponse> paymentMethods))
                {
                    // Supplied methods let LoadPaymentMethods skip its request when personal cards
                    // are disabled.
                    PopulatePaymentMethodsList(paymentMethods);
                }

                if (navigationParameters.TryGetValue(Constants.SubLocationNumberParameter, out int locationNumber))
                {
                    _subLocationNumber = locationNumber;
                }

                if (navigationParameters.TryGetValue(Constants.ReplacePaymentMethodsListTypeParameter, out PaymentMethodsListType listType))
                {
                    _paymentMethodType = listType;
                }
            }

            if (navigationParameters.NavigationMode is NavigationMode.Back)
            {
                // Returning from another page keeps the existing list unless IsReplaceOnBoarding
                // is true.
                navigationParameters.TryGetValue(Constants.IsReplaceOnBoarding, out bool backNavigation);
                if (!backNavigation)
                {
                    HideLoader(false);

                    return;
                }
            }

            // Both loads run together; each writes a different field, so neither depends on the
            // other finishing first. LoadPaymentMethods fills _paymentMethods and
            // LoadAvailableMethods fills _availablePaymentMethods.
            await Task.WhenAll(LoadPaymentMethods(cancellationToken), LoadAvailableMethods(cancellationToken));

            // Needs both loads finished, since it reads _paymentMethods and compares ids against
            // DefaultPaymentItem.
            UpdateIsPrimary();

            _index = 0;
            // Paging restarts from zero; Items must be cleared before the first page because
            // CanLoadMore is computed from Items.Count.
            CanLoadMore = true;
            await DeviceExtensions.InvokeOnMainThreadAsync(() => Items.Clear());

            await ExecuteLoadMoreCommand();

            // Runs after the first page so Items holds entries to mark.
            ToggleSelectedDefaultPaymentLabel();

            HideLoader(false);
        }

        /// <summary>
        /// Worked example with 23 methods: page 0 adds 10 (0+10&lt;23, more to load), page 1 adds
        /// 10 (10+10&lt;23), page 2 adds 3 (20+3 is not below 23), so CanLoadMore becomes false.
        /// </summary>
        public override async Task ExecuteLoadMoreCommand()
        {
            // Prevents overlapping loads while busy and stops once the last page is in.
            if (IsBusy || !CanLoadMore)
            {
                return;
            }

            using (Busy())
            {
                List<PaymentItemViewModel> loadMoreItems = _paymentMethods.Skip(_index * _remainingItemThreshold).Take(_remainingItemThreshold)
                    .Select(itemSource => GetPaymentMethodItemViewModel(itemSource)).ToList();

                // Items.Count is read before this page is added on the main thread, so the sum is
                // the count after the add.
                CanLoadMore = Items.Count + loadMoreItems.Count < _paymentMethods.Count();

                _index = _index + 1;

                await DeviceExtensions.InvokeOnMainThreadAsync(() =>
                {
                    // After the last page in personal-card or change-booking mode, one
                    // payment-confirmation entry is appended unless the include parameter was set.
                    if (!CanLoadMore && (_isPersonalPaymentCardSelected || _isChangeBookingPayment) && !_includePersonalPaymentConfirmation)
                    {
                        PaymentItemViewModel paymentConfirmationItem =
                            new PaymentItemViewModel(PaymentMethodType.PaymentConfirmation, Translator);

                        // When the default is a payment confirmation, that entry becomes the only
                        // primary item in this page.
                        if (_defaultPaymentItem is not null &&
                            _defaultPaymentItem.PaymentType == PaymentMethodType.PaymentConfirmation)
                        {
                            loadMoreItems.ForEach(x => x.IsPrimary = false);

                            paymentConfirmationItem.IsPrimary = true;
                        }

                        loadMoreItems.Add(paymentConfirmationItem);
                    }

                    Items.AddRange(loadMoreItems);

                    // Set after every page; the first time makes ShowPlaceholder meaningful.
                    InitialLoadComplete = true;
                });
            }
        }

        /// <summary>
        /// Keeps exactly one primary item: the tapped one.
        /// </summary>
        private async Task OnItemSelected(PaymentItemViewModel args)
        {
            await DeviceExtensions.InvokeOnMainThreadAsync(() =>
            {
                Items
                    .Where(x => x != args)
                    .ToList()
                    .ForEach(x => x.IsPrimary = false);

                args.IsPrimary = true;

                ConfirmCommand?.RaiseCanExecuteChanged();
            });

            // In personal-card or change-booking mode a valid pick returns at once under the key
            // for that mode, with no server call; other modes wait for ConfirmCommand.
            if (((ICommand)ConfirmCommand).CanExecute(null) && (_isPersonalPaymentCardSelected || _isChangeBookingPayment))
            {
                NavigationParameters navigationParameters = new NavigationParameters
                {
                    {_isPersonalPaymentCardSelected ? Constants.PersonalPaymentCardParameter : Constants.ChangeBookingPaymentParameter, args}
                };

                await NavigationService.NavigateBackAsync(navigationParameters);
            }
        }
        #endregion

        #region private methods

        /// <summary>
        /// Change-booking mode asks for personal methods across all locations for
        /// _subLocationNumber; other modes ask for company methods with no location number.
        /// </summary>
        private async Task LoadAvailableMethods(CancellationToken cancellationToken = default)
        {
            if (_availablePaymentMethods is not null)
            {
                return;
            }

            if (IsChangeBookingPayment)
            {
                ResponseData<IEnumerable<PaymentMethodType>> responsePersonalMethods =
                    await ProcessRequest(() => _paymentRemoteService.GetAvailablePersonalPaymentMethods(
                            PaymentMethodsLocationType.AllLocations, _subLocationNumber, cancellationToken));

                if (responsePersonalMethods.IsSuccessful)
                {
                    _availablePaymentMethods = responsePersonalMethods.Data.ToList();


                    // Bindings on the derived properties are refreshed only when the personal list
                    // has entries.
                    if (_availablePaymentMethods.Count > 0)
                    {
                        await DeviceExtensions.InvokeOnMainThreadAsync(() =>
                        {
                            OnPropertyChanged(nameof(CanAddNewPaymentMethod));
                            OnPropertyChanged(nameof(HasAvailablePaymentMethods));
                        });
                    }
                }
            }
            else
            {
                ResponseData<IEnumerable<PaymentMethodType>> responseMethods =
                    await ProcessRequest(() => _paymentRemoteService.GetAvailableCompanyPaymentMethods(
                            PaymentMethodsLocationType.SubLocationNumber, null,
                            cancellationToken));

                if (responseMethods.IsSuccessful && responseMethods.Data is not null)
                {
                    _availablePaymentMethods = responseMethods.Data.ToList();

                    // Property changes are raised on the main thread because UI bindings listen to
                    // them.
                    await DeviceExtensions.InvokeOnMainThreadAsync(() =>
                    {
                        OnPropertyChanged(nameof(CanAddNewPaymentMethod));
                        OnPropertyChanged(nameof(HasAvailablePaymentMethods));
                    });
                }
            }
        }

        private async Task LoadPaymentMethods(CancellationToken cancellationToken = default)
        {
            // Skipped in change-booking mode, and when personal cards are disabled and a list was
            // already supplied; with personal cards enabled the list is always fetched again,
            // replacing any supplied one.
            if (_isChangeBookingPayment || (!_enablePersonalPaymentCards &&
                                            _paymentMethods is not null))
            {
                return;
            }

            ResponseData<IEnumerable<GetPaymentMethodResponse>> response = await ProcessRequest(
                () => _paymentRemoteService.GetPaymentMethods(new GetPaymentMethodsRequest
                {
                    ListType = _paymentMethodType,
                    CentreNumbers = new List<int>
                    {
                        _subLocationNumber ?? _defaultPaymentItem.SubLocationNumber
                    }
                }, cancellationToken));

            if (response is not null && response.IsSuccessful && response.Data is not null)
            {
                PopulatePaymentMethodsList(response.Data);

                if (_isPersonalPaymentCardSelected)
                {
                    // In personal-card mode payment cards are removed from the choices.
                    _paymentMethods = _paymentMethods.Where(x => x.PaymentMethodType is not PaymentMethodType.PaymentCard).ToList();
                }
            }
        }


        /// <summary>
        /// A base item yields a new default that carries only its location and account fields, so
        /// its Id stays unset; ToggleSelectedDefaultPaymentLabel then matches by payment type.
        /// </summary>
        private void SetDefaultPaymentItem(BasePaymentItemViewModel basicPaymentItem)
        {
            if (basicPaymentItem is not null)
            {
                DefaultPaymentItem = new PaymentItemViewModel(Translator)
                {
                    SubLocationName = basicPaymentItem.SubLocationName,
                    SubLocationNumber = basicPaymentItem.SubLocationNumber,
                    PaymentProviderId = basicPaymentItem.PaymentProviderId,
                    AccountId = basicPaymentItem.AccountId,
                };

                IsDefaultCardAvailable = false;
            }
            else
            {
                OnPropertyChanged(nameof(DefaultPaymentItem));
            }
        }

        /// <summary>
        /// Keeps entries without a card and cards that are not expired, ordered by method type; the
        /// result is a deferred LINQ query until a later step turns it into a list.
        /// </summary>
        private void PopulatePaymentMethodsList(IEnumerable<GetPaymentMethodResponse> paymentMethodsResponse)
        {
            _paymentMethods = paymentMethodsResponse.Where(x => x.PaymentCard is null || !x.PaymentCard.IsExpired)
                .OrderBy(x => x.PaymentMethodType);
        }

        private void ToggleSelectedDefaultPaymentLabel()
        {
            // Only when no loaded method matched the default by id and the default has no id; the
            // first item of the default's payment type becomes the single primary item.
            if (_defaultPaymentItemId is null && DefaultPaymentItem?.Id is null && Items is not null)
            {
                PaymentItemViewModel selectedPersonalPaymentCard = Items.FirstOrDefault(x => x.PaymentType == DefaultPaymentItem?.PaymentType);

                if (selectedPersonalPaymentCard is not null)
                {
                    Items.ForEach(x => x.IsPrimary = false);

                    selectedPersonalPaymentCard.IsPrimary = true;
                }
            }
        }

        /// <summary>
        /// Saves the primary item as the default for the default item's location under its account,
        /// passing the personal-cards setting along.
        /// </summary>
        private async Task OnConfirm()
        {
            PaymentItemViewModel paymentItemViewModel = GetSelectedPaymentMethod();

            ShowLoader();

            SetDefaultCentresPaymentMethodRequest request = new SetDefaultCentresPaymentMethodRequest
            {
                CentreNumber = new List<string> {DefaultPaymentItem.SubLocationNumber.ToString()},
                DefaultPaymentMethod = new PaymentMethod
                {
                    PaymentMethodId = paymentItemViewModel.Id,
                    PaymentMethodType = paymentItemViewModel.PaymentType
                }
            };

            ResponseData result =
                await _paymentRemoteService.SetDefaultCentresPaymentMethods(DefaultPaymentItem.AccountId, request, _enablePersonalPaymentCards);

            // The loader is hidden before either navigation or a toast.
            HideLoader(false);

            if (result.IsSuccessful)
            {
                PaymentMethodType prevPaymentMethodType =
                    DefaultPaymentItem.PaymentType;

                // The message starts from the new type, then the transition checks override it;
                // e.g. direct debit to card picks the direct-debit-to-card text, while card to
                // card keeps the card text.
                string successMessage = paymentItemViewModel.PaymentType == PaymentMethodType.PaymentCard
                    ? Translator[LanguageKeys.AddPaymentCardDefaultTitle]
                    : Translator[LanguageKeys.ChangeDirectDebitDefaultTitle];

                if (prevPaymentMethodType == PaymentMethodType.PaymentCard && paymentItemViewModel.PaymentType == PaymentMethodType.DirectDebit)
                {
                    successMessage = Translator[LanguageKeys.ChangePaymentCardTodirectDebitDefaultTitle];
                }
                if (prevPaymentMethodType == PaymentMethodType.DirectDebit && paymentItemViewModel.PaymentType == PaymentMethodType.PaymentCard)
                {
                    successMessage = Translator[LanguageKeys.ChangeDirectDebitToPaymentCardDefaultTitle];
                }
                if (prevPaymentMethodType == PaymentMethodType.DirectDebit && paymentItemViewModel.PaymentType == PaymentMethodType.DirectDebit)
                {
                    successMessage = Translator[LanguageKeys.ChangeDirectDebitToDirectDebitDefaultTitle];
                }

                // The returned item gets the location and primary financial account of the old
                // default so the previous page can place it.
                paymentItemViewModel.SubLocationNumber = DefaultPaymentItem.SubLocationNumber;
                paymentItemViewModel.PrimaryFinancialAccountId = DefaultPaymentItem.PrimaryFinancialAccountId;

                NavigationParameters navigationParameters =
                    new NavigationParameters {{Constants.DefaultPaymentMethodParameter, paymentItemViewModel}};

                await NavigationService.NavigateBackAsync(navigationParameters);

                ToastService.Success(null, successMessage);
            }
            else if (result.Status is not ResponseStatus.Unauthorized)
            {
                ToastService.Error(null, Translator[LanguageKeys.AddPaymentCardDefaultErrorMessage]);
            }
        }

        private bool CanExecuteConfirm() => CanExecuteConfirmCommand;

        /// <summary>
        /// The primary item is the selection; null when nothing is primary.
        /// </summary>
        private PaymentItemViewModel GetSelectedPaymentMethod() => Items?.FirstOrDefault(x => x.IsPrimary);

        /// <summary>
        /// Entries without an id become type-only items; the rest are built from their available
        /// payment item.
        /// </summary>
        private PaymentItemViewModel GetPaymentMethodItemViewModel(GetPaymentMethodResponse paymentMethodResponse) => paymentMethodResponse.GetId() == null ? new PaymentItemViewModel(paymentMethodResponse.PaymentMethodType, Translator) : new PaymentItemViewModel(paymentMethodResponse.GetAvailablePaymentItem(), Translator);

        private async Task OnAddPaymentMethod()
        {
            // The add page receives the available method types and the invoice flag read on push.
            NavigationParameters parameters = new NavigationParameters
            {
                {Constants.AvailablePaymentMethodsParameter, _availablePaymentMethods},

                {Constants.IsClweInvoice, _isClweInvoice}
            };

            await NavigationService.NavigateAsync<AddPaymentMethodPageViewModel>(parameters);
        }

        /// <summary>
        /// Without a default, every method's selection flag is cleared. With one, each entry is
        /// rebuilt with IsSelected set on its direct debit or card when its id equals the
        /// default's, and the matching id is then stored.
        /// </summary>
        private void UpdateIsPrimary()
        {
            if (DefaultPaymentItem is null)
            {
                foreach (GetPaymentMethodResponse response in _paymentMethods)
                {
                    response.GetAvailablePaymentItem().IsSelected = false;
                }
            }
            else
            {
                _paymentMethods = _paymentMethods.Select(paymentMethodResponse =>
                {
                    DirectDebitModel directDebit = paymentMethodResponse.DirectDebit;
                    PaymentCard paymentCard = paymentMethodResponse.PaymentCard;

                    if (directDebit is not null)
                    {
                        directDebit.IsSelected =
                            paymentMethodResponse.GetId() == DefaultPaymentItem.Id;
                    }

                    if (paymentCard is not null)
                    {
                        paymentCard.IsSelected =
                            paymentMethodResponse.GetId() == DefaultPaymentItem.Id;
                    }

                    return new GetPaymentMethodResponse
                        {DirectDebit = directDebit, PaymentCard = paymentCard, PaymentMethodType = paymentMethodResponse.PaymentMethodType};
                }).ToList();

                _defaultPaymentItemId = _paymentMethods.FirstOrDefault(result => result.GetId() == DefaultPaymentItem.Id)?.GetId();
            }
        }

        /// <summary>
        /// True when an item is primary and it is not the current default, meaning same id and same
        /// payment type; with no default item any primary item counts.
        /// </summary>
        private bool IsPaymentMethodSelected()
        {
            PaymentItemViewModel paymentItemViewModel = GetSelectedPaymentMethod();

            return paymentItemViewModel is not null && (
                !(_defaultPaymentItemId == paymentItemViewModel.Id && _defaultPaymentItem is not null) ||
                _defaultPaymentItem.PaymentType != paymentItemViewModel.PaymentType);
        }
        #endregion
    }
}
