using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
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
    /// passes it; each contact opens its details for editing.
    /// </summary>
    public sealed class ContactsSettingsPageViewModel : BaseViewModel
    {
        private CcaConfiguration _configuration;
        private ObservableCollection<CcaContactConfiguration> _contacts = new ObservableCollection<CcaContactConfiguration>();

        public ContactsSettingsPageViewModel(IBaseService baseService)
            : base(baseService)
        {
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

            if (navigationParameters.TryGetValue(Parameters.Account.CurrentCcaConfiguration, out CcaConfiguration configuration))
            {
                _configuration = configuration;
                // Ordered by name, as on the call-answering settings page.
                Contacts = new ObservableCollection<CcaContactConfiguration>(
                    (configuration.CcaContactConfigurations ?? Enumerable.Empty<CcaContactConfiguration>()).OrderBy(c => c.PersonalName?.ToString()));
            }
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
