// ContactsSettingsPage: the contacts of a call-answering configuration (registered in AppSetup.ViewModels with ContactsSettingsPageViewModel).
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.ViewModels.Accounts.ServiceSettings;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Accounts.ServiceSettings
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public sealed partial class ContactsSettingsPage : BaseContentPage<ContactsSettingsPageViewModel>
    {
        public ContactsSettingsPage()
        {
            InitializeComponent();
        }
    }
}
