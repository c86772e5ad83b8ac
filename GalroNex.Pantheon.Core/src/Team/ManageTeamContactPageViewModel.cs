/*
 * A view model with no state or commands of its own; everything it does comes from BaseViewModel.
 */
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.ViewModels;

namespace GalroNex.Pantheon.Core.Team
{
    public class ManageTeamContactPageViewModel : BaseViewModel
    {
        public ManageTeamContactPageViewModel(IBaseService baseService) : base(baseService)
        {
        }
    }
}
