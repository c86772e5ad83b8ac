using GalroNex.Pantheon.Common.Features.Accounts;
using GalroNex.Pantheon.Common.Features.Accounts.ServiceSettings;
using GalroNex.Pantheon.Common.Messages.Messages;
using GalroNex.Pantheon.Common.Messages.Messages.CallAnsweringSettings;
using GalroNex.Pantheon.Common.MessagingCenters;
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core;
using GalroNex.Pantheon.Core.ViewModels.Accounts.ServiceSettings;
using GalroNex.Pantheon.Models.Models.ServiceSettings;
using Rg.Plugins.Popup.Extensions;
using Xamarin.CommunityToolkit.Extensions;
using Xamarin.Essentials;
using Xamarin.Forms.Xaml;
using Xamarin.Forms;
using GalroNex.Pantheon.Accounts.ServiceSettings.ItemTemplates;
using Xamarin.CommunityToolkit.Effects;

namespace GalroNex.Pantheon.Accounts.ServiceSettings
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public sealed partial class CallAnsweringSettingsPage : BaseContentPage<CallAnsweringSettingsPageViewModel>
    {
    }
}
