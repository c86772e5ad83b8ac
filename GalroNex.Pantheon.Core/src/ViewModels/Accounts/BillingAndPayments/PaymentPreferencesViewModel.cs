/*
 * Shows each centre's default payment method, grouped by country, and lets the user tap an entry
 * to replace it. A full load fetches the centre defaults and the user's added payment methods in
 * parallel. It caches each successful result in a field, then builds DefaultPaymentLocations from
 * those caches. A default method missing from the added-methods cache is fetched on its own by id.
 * Coming back from the replace page with an updated item patches the cached centre list in place,
 * clears the view and rebuilds it, instead of fetching the centre defaults again.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.CommunityToolkit.ObjectModel;
using GalroNex.Pantheon.Core.Abstractions.Application;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Constants;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Common.ViewModels;
using GalroNex.Pantheon.Core.Extensions.Extensions;
using GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.Components;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments;

namespace GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments
{
    public class PaymentPreferencesViewModel : BaseViewModel, ITabSwitchedToAware
    {
        private readonly IPaymentRemoteService _paymentRemoteService;
        private ObservableCollection<PaymentsLocationGroupItem> _defaultPaymentLocations = new();
        /// <summary>
        /// Last successful centre-defaults response, read by PopulateLocationList and patched on
        /// back navigation. A failed fetch leaves the previous value, which is null before any
        /// success.
        /// </summary>
        private IEnumerable<CentreDefaultPaymentMethods> _defaultCentersResponse;
        /// <summary>
        /// Last successful added-methods response; GetPaymentMethods searches it first and reads it
        /// null-conditionally, so a failed fetch only forces per-id lookups.
        /// </summary>
        private IEnumerable<GetPaymentMethodResponse> _getPaymentMethodResponse;

        #region Commands

        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private IAsyncCommand<BasePaymentItemViewModel> _paymentItemTappedCommand;

        public IAsyncCommand<BasePaymentItemViewModel> PaymentItemTappedCommand
        {
            get => _paymentItemTappedCommand;
            set => _paymentItemTappedCommand = value;
        }

        #endregion

        #region Public properties

        public ObservableCollection<PaymentsLocationGroupItem> DefaultPaymentLocations
        {
            get { return _defaultPaymentLocations; }
            set { SetProperty(ref _defaultPaymentLocations, value); }
        }

        #endregion

        #region Ctor

        public PaymentPreferencesViewModel(IBaseService baseService, IPaymentRemoteService paymentRemoteService) :
            base(baseService)
        {
            _paymentRemoteService = paymentRemoteService;
            PaymentItemTappedCommand = new CustomAsyncCommand<BasePaymentItemViewModel>(PaymentItemTappedAsync);
        }

        #endregion

        #region Overriden methods

        /// <summary>
        /// Every branch ends in HideLoader(false), pairing with the ShowLoader call made before the
        /// base navigation logic runs.
        /// </summary>
        public override async Task OnNavigatedToAsync(INavigationParameters navigationParameters,
            CancellationToken cancellationToken)
        {
            ShowLoader();
            await base.OnNavigatedToAsync(navigationParameters, cancellationToken);
            if (navigationParameters.NavigationMode == NavigationMode.Back)
            {
                // When we return from the edit of a location we need to show only the loader without calling any requests.
                navigationParameters.TryGetValue(NavigationParameterKeys.ParameterKeyBacsPaymentItemViewModel,
                    out PaymentItemViewModel paymentItem);
                // The replace page hands back a PaymentItemViewModel under the BACS key, the same
                // key PaymentItemTappedAsync uses for that item type.
                if (paymentItem != null)
                {
                    var paymentList = new List<CentreDefaultPaymentMethods>();
                    // Update the default payment type of each location. 
                    foreach (var paymentMethod in _defaultCentersResponse)
                    {
                        // A centre matches when its first CentreNumber parses to the item's
                        // SubLocationNumber; for example ["12"] matches 12, while an empty or
                        // non-numeric first entry never matches.
                        if (paymentMethod.CentreNumber.FirstOrDefault() != null &&
                            int.TryParse(paymentMethod.CentreNumber.FirstOrDefault(), out var centreNumber) &&
                            centreNumber == paymentItem.SubLocationNumber)
                            paymentMethod.DefaultPaymentMethod = new PaymentMethodValue
                            {
                                PaymentMethodId = paymentItem.Id,
                                PaymentMethodType = paymentItem.PaymentType
                            };
                        
                        // Every centre is kept, matched or not, so the rebuilt list holds the same
                        // centres with at most the matching ones' defaults replaced.
                        paymentList.Add(paymentMethod);
                    }

                    _defaultCentersResponse = paymentList;

                    // PopulateLocationList only appends groups, so the collection must be emptied
                    // first or every group would appear twice.
                    await DeviceExtensions.InvokeOnMainThreadAsync(ClearView);
                    await PopulateLocationList(cancellationToken);
                    HideLoader(false);
                }
                else
                {
                    // Without an updated item, only an IsOpsCentre flag triggers a full reload;
                    // otherwise the existing list is left as it is.
                    navigationParameters.TryGetValue(NavigationParameterKeys.IsOpsCentre, out bool isOpsCentre);
                    if (isOpsCentre)
                    {
                        await InitializeAsync(cancellationToken);
                        HideLoader(false);
                    }
                    else
                        HideLoader(false);
                }
            }
            else
            {
                await InitializeAsync(cancellationToken);
                HideLoader(false);
            }
        }

        #endregion

        #region ITabSwitchToAware implementation

        public async Task OnSwitchedTo(CancellationToken cancellationToken = default)
        {
            ShowLoader();
            // The loader is hidden here only when a load actually ran; a false result from the
            // IsBusy guard skips HideLoader.
            if (await InitializeAsync(cancellationToken))
            {
                HideLoader(false);
            }
        }

        #endregion

        #region Private methods

        private async Task PaymentItemTappedAsync(BasePaymentItemViewModel viewSource)
        {
            // Card is the default key, so placeholder items with no method are also sent under the
            // card key.
            var replaceParameterKey = NavigationParameterKeys.ParameterKeyCardPaymentItemViewModel;
            if (viewSource is PaymentItemViewModel)
            {
                // The user has selected BACS,
                replaceParameterKey = NavigationParameterKeys.ParameterKeyBacsPaymentItemViewModel;
            }

            var navigationParams =
                new NavigationParameters
                {
                    {replaceParameterKey, viewSource},
                    {NavigationParameterKeys.ParameterMakeDefaultNavigation, true}
                };
            await NavigationService.NavigateAsync<ReplacePaymentPageViewModel>(navigationParams);
        }

        private async Task<bool> InitializeAsync(CancellationToken cancellationToken = default)
        { 
            // Returns false without touching the list when the view model is busy, so callers can
            // tell a skipped load apart from a finished one.
            if (IsBusy)
                return false;

            await DeviceExtensions.InvokeOnMainThreadAsync(() =>
                DefaultPaymentLocations = new ObservableCollection<PaymentsLocationGroupItem>());
            // Each request writes only its own cache field, so running them concurrently needs no
            // coordination before PopulateLocationList reads both.
            await Task.WhenAll(GetDefaultCentresInformation(cancellationToken), GetPaymentMethodInformation(cancellationToken));
            await PopulateLocationList(cancellationToken);
            return true;
        }

        private async Task GetDefaultCentresInformation(CancellationToken cancellationToken = default)
        {
            var resultDefaultCentresInformation = await ProcessRequest(
                () => _paymentRemoteService.GetDefaultCentresPaymentMethods(cancellationToken));

            // Only a non-null, successful result overwrites the cache; failures fall through
            // silently.
            if (resultDefaultCentresInformation?.IsSuccessful is true)
                _defaultCentersResponse = resultDefaultCentresInformation.Data;
        }

        private async Task GetPaymentMethodInformation(CancellationToken cancellationToken = default)
        {
            var resultGetPaymentMethodInformation = await ProcessRequest(
                () => _paymentRemoteService.GetPaymentMethods(new GetPaymentMethodsRequest()
                {
                    ListType = PaymentMethodsListType.AddedPayments
                }, cancellationToken));

            if (resultGetPaymentMethodInformation?.IsSuccessful is true)
                _getPaymentMethodResponse = resultGetPaymentMethodInformation.Data;
        }

        /// <summary>
        /// Walks every centre's default method in group order and resolves each to a response,
        /// first from the cached added methods by GetId, else by a single request. Centres sharing
        /// an id that isn't cached cause one request each. A failed lookup adds null, which
        /// PopulateLocationList filters out.
        /// </summary>
        private async Task<IEnumerable<GetPaymentMethodResponse>> GetPaymentMethods(
            IOrderedEnumerable<IGrouping<string, CentreDefaultPaymentMethods>> centersGroupedByLocation, CancellationToken cancellationToken = default)
        {
            var paymentList = new List<GetPaymentMethodResponse>();
            foreach (var center in centersGroupedByLocation)
            {
                foreach (var paymentMethod in center.Select(x => x.DefaultPaymentMethod))
                {
                    // Centres with no default method, or one without an id, contribute nothing to
                    // the list.
                    if (paymentMethod is null || paymentMethod.PaymentMethodId is null)
                        continue;

                    var getPaymentMethodResponse = _getPaymentMethodResponse
                        ?.FirstOrDefault(x => x.GetId() == paymentMethod.PaymentMethodId);
                    var paymentItem = getPaymentMethodResponse ??
                                      await GetPaymentMethodInformationById(paymentMethod.PaymentMethodType,
                                          paymentMethod.PaymentMethodId, cancellationToken);
                    paymentList.Add(paymentItem);
                }
            }

            return paymentList;
        }

        private async Task<GetPaymentMethodResponse> GetPaymentMethodInformationById(PaymentMethodType paymentMethodType,
            string paymentMethodId, CancellationToken cancellationToken = default)
        {
            var resultGetPaymentMethodInformationById = await ProcessRequest(
                () => _paymentRemoteService.GetPaymentMethod(paymentMethodType, paymentMethodId, cancellationToken));
            

            // Returns null on any failure, so the caller's list can hold null entries.
            if (resultGetPaymentMethodInformationById?.IsSuccessful is true)
                return resultGetPaymentMethodInformationById.Data;

            return null;
        }

        private async Task PopulateLocationList(CancellationToken cancellationToken = default)
        {
            // With no centre data the collection stays as the caller left it, typically empty.
            if (_defaultCentersResponse.IsNullOrEmpty())
                return;
            
            // Ordering by a bool descending puts countries with any ops centre first; for example
            // UK, which has an ops centre, comes before France, which has none. The grouping is
            // deferred, so it runs twice: once inside GetPaymentMethods and once in the loop
            // below.
            var centersGroupedByLocation = _defaultCentersResponse.GroupBy(x => x.CountryName)
                .OrderByDescending(x => x.Any(y => y.IsOpsCentre.GetValueOrDefault()));

            var paymentMethods = await GetPaymentMethods(centersGroupedByLocation, cancellationToken);

            foreach (var center in centersGroupedByLocation)
            {
                var locationItem = new PaymentsLocationGroupItem
                {
                    LocationName = center.Key,
                    NestedPaymentItems = center.Select(centre =>
                    {
                        int int_centreNumber;
                        // An unparsable or missing centre number leaves int_centreNumber at 0.
                        int.TryParse(centre.CentreNumber.FirstOrDefault(), out int_centreNumber);

                        if (centre.DefaultPaymentMethod is null || centre.DefaultPaymentMethod.PaymentMethodId is null)
                        {
                            return new BasePaymentItemViewModel
                            {
                                SubLocationName = GetSubLocation(centre.CentreName),
                                SubLocationNumber = int_centreNumber,
                                PlaceHolderText = Translator[StringConstants.DefaultPaymentNoDetails]
                            };
                        }

                        // Matches by id against the resolved list; null entries from failed
                        // lookups are skipped, so a failed lookup ends in the placeholder below.
                        var selectedPaymentMethod = paymentMethods.FirstOrDefault(x =>
                            x is not null && centre.DefaultPaymentMethod.PaymentMethodId == x.GetId());
                        if (selectedPaymentMethod is null)
                        {
                            return new BasePaymentItemViewModel
                            {
                                SubLocationName = GetSubLocation(centre.CentreName),
                                SubLocationNumber = int_centreNumber,
                                PlaceHolderText = Translator[StringConstants.DefaultPaymentNoDetails]
                            };
                        }

                        return new PaymentItemViewModel(selectedPaymentMethod.GetAvailablePaymentItem(), Translator)
                        {
                            SubLocationName = GetSubLocation(centre.CentreName),
                            SubLocationNumber = int_centreNumber
                        };

                    }).ToList()
                };
                // Groups are queued to the main thread without waiting, so this method can return
                // before every group appears in the collection.
                DeviceExtensions.InvokeOnMainThreadAndForget(() => DefaultPaymentLocations.Add(locationItem));
            }
        }

        private string GetSubLocation(string subLocation)
        {
            // A centre without a name is shown under the translated "General" label.
            if (subLocation.IsNullOrEmpty())
                return Translator[StringConstants.LabelGeneral];

            return subLocation;
        }
        
        private void ClearView()
        {
            // Assigning a new collection through the property raises a change notification, so
            // bound views drop the old groups at once.
            DefaultPaymentLocations = new ObservableCollection<PaymentsLocationGroupItem>();
        }
        
        #endregion
    }
}
