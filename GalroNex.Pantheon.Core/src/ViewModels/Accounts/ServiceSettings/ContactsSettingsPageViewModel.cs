using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Common.ViewModels;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Models.Models.ServiceSettings;
using Xamarin.CommunityToolkit.ObjectModel;

namespace GalroNex.Pantheon.Core.ViewModels.Accounts.ServiceSettings
{
    /// <summary>
    /// The contacts of one call-answering configuration, as the call-answering settings page
    /// passes it; each contact opens its details for editing. After a saved edit the contacts are
    /// read again from the backend, and the settings page is told to reload on the way back.
    /// </summary>
    public sealed class ContactsSettingsPageViewModel : BaseViewModel
    {
        private readonly IServiceSettingsRemoteService _serviceSettingsRemoteService;
        private CcaConfiguration _configuration;
        private int _centreNumber;
        private bool _isSaved;
        private ObservableCollection<CcaContactConfiguration> _contacts = new ObservableCollection<CcaContactConfiguration>();

        public ContactsSettingsPageViewModel(IBaseService baseService, IServiceSettingsRemoteService serviceSettingsRemoteService)
            : base(baseService)
        {
            _serviceSettingsRemoteService = serviceSettingsRemoteService;
            EditContactCommand = new CustomAsyncCommand<CcaContactConfiguration>(EditContactAsync);
        }

        public IAsyncCommand<CcaContactConfiguration> EditContactCommand { get; }

        public ObservableCollection<CcaContactConfiguration> Contacts
        {
            get => _contacts;
            set => SetProperty(ref _contacts, value);
        }

        public override async Task InitializeAwareAsync(INavigationParameters navigationParameters)
        {
            await base.InitializeAwareAsync(navigationParameters);

            navigationParameters.TryGetValue(Parameters.Account.UserId, out _centreNumber);
            if (navigationParameters.TryGetValue(Parameters.Account.CurrentCcaConfiguration, out CcaConfiguration configuration))
            {
                SetConfiguration(configuration);
            }
        }

        public override async Task OnNavigatedToAsync(INavigationParameters navigationParameters, CancellationToken cancellationToken)
        {
            await base.OnNavigatedToAsync(navigationParameters, cancellationToken);

            // The contact page hands back the saved flag: the configurations are read again.
            if (navigationParameters.NavigationMode == NavigationMode.Back && navigationParameters.ContainsKey(Parameters.Common.UpdateList))
            {
                _isSaved = true;
                var response = await ProcessRequest(() => _serviceSettingsRemoteService.GetCcaConfigurations(_centreNumber, cancellationToken));
                var configuration = response.IsSuccessful ? response.Data?.FirstOrDefault(c => c.Id == _configuration?.Id) : null;
                if (configuration != null)
                {
                    SetConfiguration(configuration);
                }
            }
        }

        public override Task OnNavigatedFromAsync(INavigationParameters navigationParameters)
        {
            if (navigationParameters.NavigationMode == NavigationMode.Back && _isSaved)
            {
                navigationParameters.Add(Parameters.Common.UpdateList, true);
            }

            return base.OnNavigatedFromAsync(navigationParameters);
        }

        private void SetConfiguration(CcaConfiguration configuration)
        {
            _configuration = configuration;
            // Ordered by name, as on the call-answering settings page.
            Contacts = new ObservableCollection<CcaContactConfiguration>(
                (configuration.CcaContactConfigurations ?? Enumerable.Empty<CcaContactConfiguration>()).OrderBy(c => c.PersonalName?.ToString()));
        }

        private async Task EditContactAsync(CcaContactConfiguration contact)
        {
            if (contact == null)
            {
                return;
            }

            await NavigationService.NavigateAsync<EditContactDetailsPageViewModel>(new NavigationParameters
            {
                [Parameters.Account.CurrentCcaConfiguration] = _configuration,
                [Parameters.Account.ContactConfigurationId] = contact.Id
            });
        }
    }
}
