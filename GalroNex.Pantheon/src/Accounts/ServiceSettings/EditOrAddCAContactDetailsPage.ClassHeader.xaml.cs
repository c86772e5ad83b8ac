using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.Abstractions.Contracts.Managers;

using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Accounts.ServiceSettings
{
    [XamlFilePath("Accounts/ServiceSettings/EditOrAddCAContactDetailsPage.xaml")]
    public partial class EditOrAddCAContactDetailsPage : BaseContentPage<Core.ViewModels.Accounts.ServiceSettings.EditOrAddCAContactDetailsPageViewModel>
    {
    }
}
