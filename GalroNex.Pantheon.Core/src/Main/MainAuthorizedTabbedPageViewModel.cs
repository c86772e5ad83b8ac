/*
 * Declares a view model that adds no members and only hands the given service to BaseViewModel,
 * with null as the second argument.
 */
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.ViewModels;

namespace GalroNex.Pantheon.Core.Main
{
    public class MainAuthorizedTabbedPageViewModel : BaseViewModel
    {
        public MainAuthorizedTabbedPageViewModel(IBaseService baseService) : base(baseService, null) { }
    }
}
