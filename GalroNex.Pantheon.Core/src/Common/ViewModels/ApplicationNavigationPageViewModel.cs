/*
 * Sealed view model whose only member is an empty parameterless constructor, so it holds no state.
 */
namespace GalroNex.Pantheon.Core.Common.ViewModels
{
    public sealed class ApplicationNavigationPageViewModel
    {
        public ApplicationNavigationPageViewModel()
        {
        }
    }
}
