/*
 * A view model that adds no members of its own to FormViewModel.
 */
using GalroNex.Pantheon.Core.ViewModels.Main;
namespace GalroNex.Pantheon.Core.ViewModels.Accounts.Agreement
{
    public class AgreementPageViewModel: FormViewModel
    { }
}
