using GalroNex.Pantheon.Models.Models.ServiceSettings;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Accounts.ServiceSettings.ItemTemplates
{
    [XamlFilePath("Accounts\\ServiceSettings\\ItemTemplates\\ServiceSettingsItemTemplate.xaml")]
    public sealed partial class ServiceSettingsItemTemplate : Grid
    {
    }
}
