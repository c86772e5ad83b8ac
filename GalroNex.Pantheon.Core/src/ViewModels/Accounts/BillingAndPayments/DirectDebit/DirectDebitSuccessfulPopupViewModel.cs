using System;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Common.ViewModels;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments.DirectDebit;
using Xamarin.CommunityToolkit.ObjectModel;

namespace GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.DirectDebit
{
    /// <summary>
    /// Shown once a mandate is in place: the customer may put the same mandate on their other
    /// accounts of the same country and scheme, then goes back to the page the flow started from.
    /// </summary>
    public sealed class DirectDebitSuccessfulPopupViewModel : BasePopupViewModel
    {
        private readonly IDirectDebitRemoteService _directDebitRemoteService;

        private DirectDebitAccountCentre _centre;
        private DirectDebitMandateRequest _mandateRequest;
        private Type _pushPage;
        private ObservableCollection<DirectDebitAccountCentre> _ddCentres = new ObservableCollection<DirectDebitAccountCentre>();
        private bool _allCentresSelected;

        public DirectDebitSuccessfulPopupViewModel(IBaseService baseService, IDirectDebitRemoteService directDebitRemoteService)
            : base(baseService)
        {
            _directDebitRemoteService = directDebitRemoteService;

            SelectAllCommand = new Xamarin.Forms.Command(SelectAll);
            CentreSelectedCommand = new Xamarin.Forms.Command<DirectDebitAccountCentre>(OnCentreSelected);
            DoneCommand = new CustomAsyncCommand(DoneAsync, () => !IsBusy);
        }

        public Xamarin.Forms.Command SelectAllCommand { get; }

        public Xamarin.Forms.Command<DirectDebitAccountCentre> CentreSelectedCommand { get; }

        public IAsyncCommand DoneCommand { get; }

        public ObservableCollection<DirectDebitAccountCentre> DdCentres
        {
            get => _ddCentres;
            set
            {
                SetProperty(ref _ddCentres, value);
                OnPropertyChanged(nameof(HasAdditionalCentres));
            }
        }

        public bool HasAdditionalCentres => DdCentres?.Count > 0;

        public bool AllCentresSelected
        {
            get => _allCentresSelected;
            set => SetProperty(ref _allCentresSelected, value);
        }

        public override async Task InitializeAwareAsync(INavigationParameters navigationParameters)
        {
            await base.InitializeAwareAsync(navigationParameters);

            navigationParameters.TryGetValue(NavigationParameterConstants.DirectDebitCentre, out _centre);
            navigationParameters.TryGetValue(NavigationParameterConstants.DirectDebitMandateRequest, out _mandateRequest);
            navigationParameters.TryGetValue(NavigationParameterConstants.PushPage, out _pushPage);
        }

        public override async Task OnNavigatedToAsync(INavigationParameters navigationParameters, CancellationToken cancellationToken)
        {
            await base.OnNavigatedToAsync(navigationParameters, cancellationToken);

            // Only a mandate made in the app (not an uploaded simple template) can be copied.
            if (_centre?.Address == null || _mandateRequest == null)
            {
                return;
            }

            var response = await ProcessRequest(() => _directDebitRemoteService.GetCentres(_centre.Address.CountryIsoCode, cancellationToken));
            if (response.IsSuccessful && response.Data != null)
            {
                DdCentres = new ObservableCollection<DirectDebitAccountCentre>(response.Data.Where(c =>
                    c.DirectDebitType == _centre.DirectDebitType
                    && !(c.CentreNumber == _centre.CentreNumber && c.AccountId == _centre.AccountId)));
            }
        }

        private void SelectAll()
        {
            AllCentresSelected = !AllCentresSelected;
            foreach (var centre in DdCentres)
            {
                centre.IsSelected = AllCentresSelected;
            }
        }

        private void OnCentreSelected(DirectDebitAccountCentre centre)
        {
            if (centre == null)
            {
                return;
            }

            centre.IsSelected = !centre.IsSelected;
            AllCentresSelected = DdCentres.All(c => c.IsSelected);
        }

        private async Task DoneAsync()
        {
            var selected = DdCentres.Where(c => c.IsSelected).ToList();
            if (selected.Any())
            {
                using (BusyLoading(true))
                {
                    var response = await ProcessRequest(() => _directDebitRemoteService.CreateMandate(new DirectDebitMandateMultipleRequest
                    {
                        Accounts = selected.Select(c => new DirectDebitMultipleAccount
                        {
                            CentreNumber = c.CentreNumber,
                            PrimaryFinancialAccountId = int.TryParse(c.FinancialAccountId, NumberStyles.Integer, CultureInfo.InvariantCulture, out var id) ? id : 0,
                            AccountId = c.AccountId,
                            ContactId = c.ContactId
                        }).ToList(),
                        CountryIsoCode = _mandateRequest.CountryIsoCode,
                        DirectDebitType = _centre.DirectDebitType,
                        DirectDebit = _mandateRequest.DirectDebit
                    }));

                    // A failure was shown by ProcessRequest; the popup stays so the customer can retry or deselect.
                    if (!response.IsSuccessful)
                    {
                        return;
                    }
                }
            }

            await Dismiss();

            // Back to the page the direct debit flow was opened from, or to the tab root without one.
            if (_pushPage != null && typeof(BaseViewModel).IsAssignableFrom(_pushPage))
            {
                typeof(INavigationService).GetMethod(nameof(INavigationService.RemoveFromStackTill))
                    .MakeGenericMethod(_pushPage)
                    .Invoke(NavigationService, null);
                await NavigationService.NavigateBackAsync();
            }
            else
            {
                await NavigationService.NavigateBackToRootAsync();
            }
        }
    }
}
