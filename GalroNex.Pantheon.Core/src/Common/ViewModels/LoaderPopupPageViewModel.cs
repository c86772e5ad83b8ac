/*
 * Declares a sealed popup view model with no members of its own; all its behaviour comes from
 * BasePopupViewModel.
 */
using GalroNex.Pantheon.Core.Abstractions;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.ViewModels;

namespace GalroNex.Pantheon.Core.Common.ViewModels
{
    public sealed class LoaderPopupPageViewModel: BasePopupViewModel
    {
        /// <summary>
        /// Passes the service bundle to the base constructor unchanged.
        /// </summary>
        public LoaderPopupPageViewModel(IBaseService baseService) : base(baseService) { }
    }
}
