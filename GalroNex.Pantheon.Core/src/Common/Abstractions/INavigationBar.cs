/*
 * Navigation bar commands for the logo, the profile and the picker, all settable.
 */
namespace GalroNex.Pantheon.Core.Common.Abstractions
{
    using Xamarin.CommunityToolkit.ObjectModel;

    public interface INavigationBar
    {
        IAsyncCommand LogoCommand { get; set; }
        IAsyncCommand OpenProfileCommand { get; set; }
        IAsyncCommand PickerCommand { get; set; }
    }
}
