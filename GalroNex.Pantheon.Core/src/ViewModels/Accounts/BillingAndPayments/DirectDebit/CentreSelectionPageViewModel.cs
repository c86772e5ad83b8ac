/*
 * Lets the user pick a direct-debit centre from a list fetched from the remote service, then opens
 * the next page according to that centre's type. The list is fetched on the first navigation to
 * the page while a loader shows, and later visits reuse it once it has loaded. Tapping a centre
 * clears the other selections on the main thread, and Next stays disabled until some centre is
 * selected and the page is neither busy nor loading. The page type read at initialisation is
 * passed on as NAV_FROM to whichever page Next opens.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Abstractions;
using GalroNex.Pantheon.Core.Abstractions.Application;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.ViewModels;
using GalroNex.Pantheon.Core.Extensions.Extensions;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments.DirectDebit;
using Xamarin.CommunityToolkit.ObjectModel;
using System.Linq;
using GalroNex.Pantheon.Core.Common.Utils;

namespace GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.DirectDebit
{
    public sealed class CentreSelectionPageViewModel : BaseViewModel
    {
        private readonly IDirectDebitRemoteService _directDebitRemoteService;
        private ObservableCollection<DirectDebitAccountCentre> _centres;
        private bool _hasCentres;
        private readonly IAsyncCommand<DirectDebitAccountCentre> _itemSelectedCommand;
        private readonly IAsyncCommand _nextCommand;
        /// <summary>
        /// Set in InitializeAwareAsync and forwarded unchanged by OnNext, so later pages know where
        /// the flow started.
        /// </summary>
        private Type _navigationFromType;


        public CentreSelectionPageViewModel(IBaseService baseService, IDirectDebitRemoteService directDebitRemoteService) : base(baseService)
        {
            _directDebitRemoteService = directDebitRemoteService;
            _itemSelectedCommand = new CustomAsyncCommand<DirectDebitAccountCentre>(OnItemSelected);
            _nextCommand = new CustomAsyncCommand(OnNext, CanNext);
        }

        /// <summary>
        /// Before the first successful load Centres is null, so the collection check comes before
        /// Any and Next stays disabled.
        /// </summary>
        private bool CanNext() => !IsBusy && !IsLoading && !Centres.IsNullOrEmpty() && Centres.Any(e => e.IsSelected);

        public IAsyncCommand<DirectDebitAccountCentre> ItemSelectedCommand => _itemSelectedCommand;

        public IAsyncCommand NextCommand => _nextCommand;
        public ObservableCollection<DirectDebitAccountCentre> Centres
        {
            get => _centres;
            set => SetProperty(ref _centres, value);
        }

        public bool HasCentres
        {
            get => _hasCentres;
            set => SetProperty(ref _hasCentres, value);
        }

        public override async Task InitializeAwareAsync(INavigationParameters navigationParameters)
        {
            await base.InitializeAwareAsync(navigationParameters);
            navigationParameters.TryGetValue(Parameters.NAV_FROM, out _navigationFromType);
        }

        public override async Task OnNavigatedToAsync(INavigationParameters navigationParameters, CancellationToken cancellationToken)
        {
            await base.OnNavigatedToAsync(navigationParameters, cancellationToken);

            await LoadCentres(cancellationToken);
        }

        private async Task LoadCentres(CancellationToken cancellationToken = default)
        {
            // Only a null list triggers a fetch, so a loaded list is kept across visits; a failed
            // or empty result leaves it null and the next navigation tries again.
            if (Centres is null)
            {
                try
                {
                    ShowLoader(false);

                    Task<ResponseData<IEnumerable<DirectDebitAccountCentre>>> Func() => _directDebitRemoteService.GetCentres(cancellationToken);

                    var result = await ProcessRequest(Func);

                    if (result.IsSuccessful && !result.Data.IsNullOrEmpty())
                    {
                        // The bound collection is replaced on the main thread without waiting, so
                        // it may appear after the loader hides and after this method returns.
                        DeviceExtensions.InvokeOnMainThreadAndForget(() =>
                        {
                            Centres = new ObservableCollection<DirectDebitAccountCentre>(result.Data);
                            HasCentres = true;
                        });
                    }
                }
                finally
                {
                    HideLoader(false);
                }
            }
        }

        /// <summary>
        /// Busy state is part of CanNext, so each change re-evaluates whether Next is enabled.
        /// </summary>
        protected override void OnIsBusyChanged()
        {
            base.OnIsBusyChanged();
            OnNextCanExecuteChanged();
        }

        private Task OnItemSelected(DirectDebitAccountCentre centre)
        {
            if (centre is null)
            {
                return Task.CompletedTask;
            }

            // The handler returns at once; clearing all selections before setting this one keeps a
            // single centre marked after the tap.
            DeviceExtensions.InvokeOnMainThreadAndForget(() =>
            {
                UnselectAllCentres();
                centre.IsSelected = true;
                OnNextCanExecuteChanged();
            });

            return Task.CompletedTask;
        }

        private async Task OnNext()
        {
            // Routing goes by the selected centre's type: CustType opens account selection, Direct
            // opens the simple page, and any other type, or no selection, opens the full
            // direct-debit page as a New account.
            var centre = Centres.FirstOrDefault(e => e.IsSelected);

            if (centre?.DirectDebitType is DirectDebitType.CustType)
            {
                await NavigationService.NavigateAsync<AccountSelectionPageViewModel>(
                    new NavigationParameters
                        { { Parameters.SELECTED_ITEM, centre }, { Parameters.NAV_FROM, _navigationFromType } }
                );
                return;
            }

            if (centre?.DirectDebitType is DirectDebitType.Direct)
            {
                await NavigationService.NavigateAsync<SimpleDirectDebitPageViewModel>(
                    new NavigationParameters
                        { { Parameters.SELECTED_ITEM, centre }, { Parameters.NAV_FROM, _navigationFromType } }
                );
                return;
            }

            await NavigationService.NavigateAsync<DirectDebitPageViewModel>(new NavigationParameters
            {
                { Parameters.SELECTED_ITEM, centre },
                { Parameters.DYNAMIC_TYPE, DirectDebitAccountType.New },
                { Parameters.NAV_FROM, _navigationFromType }
            });
        }

        private void UnselectAllCentres()
        {
            foreach (var item in Centres)
            {
                item.IsSelected = false;
            }
        }

        /// <summary>
        /// Raised on the main thread so bound controls re-query CanNext from the UI thread.
        /// </summary>
        private void OnNextCanExecuteChanged() => 
            DeviceExtensions.InvokeOnMainThreadAndForget(() => 
                ((AsyncCommand) NextCommand)?.RaiseCanExecuteChanged());
    }
}
