/*
 * Backs a page that shows a contact configuration received through navigation parameters, and
 * offers a command that navigates back.
 */
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Models.Models.ServiceSettings;
using Xamarin.CommunityToolkit.ObjectModel;
using GalroNex.Pantheon.Core.Common.ViewModels;

namespace GalroNex.Pantheon.Core.ViewModels.Accounts.ServiceSettings
{
  public class ViewContactDetailsPageViewModel : BaseViewModel
  {
    private CcaContactConfiguration contactConfiguration;
    private readonly IAsyncCommand closeCommand;
    
    public ViewContactDetailsPageViewModel(IBaseService baseService) : base(baseService)
    {
      // The close command is created once and reused for every binding, and it runs CloseAsync.
      closeCommand = new CustomAsyncCommand(CloseAsync);
    }

    public CcaContactConfiguration ContactConfiguration
    {
      get => contactConfiguration;
      // SetProperty raises change notification, so bound views refresh when a configuration
      // arrives.
      set => SetProperty(ref contactConfiguration, value);
    }

    public IAsyncCommand CloseCommand => closeCommand;

    public override async Task OnNavigatedToAsync(INavigationParameters navigationParameters,
      CancellationToken cancellationToken)
    {
      // The base navigation handling runs before the parameters are read.
      await base.OnNavigatedToAsync(navigationParameters, cancellationToken);
      
      // The key is the type's name. A missing or null entry leaves the current configuration as it
      // is, which is null on the first visit.
      if(navigationParameters.TryGetValue(nameof(CcaContactConfiguration), out CcaContactConfiguration configuration) && configuration != null)
      {
        ContactConfiguration = configuration;
      }
    }

    private async Task CloseAsync() => await NavigationService.NavigateBackAsync();
  }
}
