/*
 * Gives a navigation bar two bindable async commands: one opens the help centre landing page and
 * the other goes back. Both hand the work to the injected navigation service. Each command is
 * built once in the constructor and wraps a private method that awaits a single service call.
 */
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.ViewModels.Help;

using System.Diagnostics;
using System.Threading.Tasks;

using Xamarin.CommunityToolkit.ObjectModel;

namespace GalroNex.Pantheon.Core.Common.ViewModels;

public sealed class NavigationBarViewModel
{
    private readonly INavigationService _navigationService;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private IAsyncCommand _openHelpSectionCommand;
    /// <summary>
    /// The setter is public, so a consumer can replace this command; doing so drops the help
    /// navigation wired in the constructor.
    /// </summary>
    public IAsyncCommand OpenHelpSectionCommand
    {
        get { return _openHelpSectionCommand; }
        set { _openHelpSectionCommand = value; }
    }

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private IAsyncCommand _backCommand;
    public IAsyncCommand BackCommand
    {
        get { return _backCommand; }
        set { _backCommand = value; }
    }

    #region Constructors

    public NavigationBarViewModel(INavigationService navigationService)
    {
        _navigationService = navigationService;

        OpenHelpSectionCommand = new CustomAsyncCommand
        (
            execute: async () => await NavigateToHelpSectionAsync()
        );
        BackCommand = new CustomAsyncCommand
        (
            execute: async () => await NavigateBackAsync()
        );
    }

    #endregion Constructors

    #region Methods

    /// <summary>
    /// The target is chosen by view model type, and no navigation parameters are passed to the help
    /// landing page.
    /// </summary>
    private async Task NavigateToHelpSectionAsync()
    {
        await _navigationService.NavigateAsync<HelpCentreLandingPageViewModel>();
    }

    private async Task NavigateBackAsync()
    {
        await _navigationService.NavigateBackAsync();
    }

    #endregion Methods
}
