/*
 * Backs a popup that stays up while the site is in maintenance mode. It blocks ordinary navigation
 * away. The same refresh runs from the bound command and on every app resume: it reloads the
 * shared configuration and closes the popup only once that configuration reports maintenance mode
 * is off.
 */
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Navigation;
using Xamarin.CommunityToolkit.ObjectModel;

namespace GalroNex.Pantheon.Core.Common.ViewModels.Popups;

public sealed class SiteMaintenancePopupPageViewModel : BasePopupViewModel
{
    private readonly IUiConfigurationRemoteService _uiConfigurationRemoteService;
    private bool _isRefreshing;

    public SiteMaintenancePopupPageViewModel(
        IBaseService baseService,
        IUiConfigurationRemoteService uiConfigurationRemoteService)
        : base(baseService)
    {
        _uiConfigurationRemoteService = uiConfigurationRemoteService;
        RefreshCommand = new CustomAsyncCommand(ExecuteRefreshCommand);
    }

    public IAsyncCommand RefreshCommand { get; }

    public bool IsRefreshing
    {
        get => _isRefreshing;
        set => SetProperty(ref _isRefreshing, value);
    }

    /// <summary>
    /// Returning false refuses every navigation away, so dismissal through the popup service in the
    /// refresh is the only way this popup closes.
    /// </summary>
    public override Task<bool> CanNavigateFromAsync(INavigationParameters navigationParameters) => Task.FromResult(false);

    public override async Task OnAppResume()
    {
        await base.OnAppResume();
        await ExecuteRefreshCommand();
    }

    private async Task ExecuteRefreshCommand()
    {
        await _uiConfigurationRemoteService.UpdateSharedConfiguration();

        // Reset after the update call returns, so a bound refresh indicator stops whether or not
        // maintenance has ended.
        IsRefreshing = false;

        // A null configuration keeps the popup open, the same as maintenance still being on.
        if (_uiConfigurationRemoteService.UiConfiguration is not null &&
            !_uiConfigurationRemoteService.UiConfiguration.MaintenanceMode)
        {
            await PopupService.DismissActivePresenterPopup();
        }
    }
}
