using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.ViewModels.Accounts;
using GalroNex.Pantheon.Models.Models.Common;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Accounts
{
    public sealed partial class EditCompanyDetailsPage : BaseContentPage<EditCompanyDetailsPageViewModel>
    {
    }
}
