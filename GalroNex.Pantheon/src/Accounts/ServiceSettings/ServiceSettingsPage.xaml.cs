/*
 * Code-behind for a XAML page compiled at build time, whose base class is typed to the service
 * settings view model.
 */
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Forms.Xaml;

using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.ViewModels.Accounts.ServiceSettings;

namespace GalroNex.Pantheon.Accounts.ServiceSettings;

[XamlCompilation(XamlCompilationOptions.Compile)]
public sealed partial class ServiceSettingsPage : BaseContentPage<ServiceSettingsPageViewModel>
{
    public ServiceSettingsPage()
    {
        // Builds the controls declared in the page's XAML markup.
        InitializeComponent();
    }
}
