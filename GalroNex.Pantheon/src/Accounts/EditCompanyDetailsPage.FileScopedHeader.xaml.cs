namespace GalroNex.Pantheon.Accounts;

using Common.Pages;
using Core.ViewModels.Accounts;
using Xamarin.Forms;

public sealed partial class EditCompanyDetailsPage : BaseContentPage<EditCompanyDetailsPageViewModel>
{
}
